/*
 * Builds edit widgets for entity attributes: grid columns and report filter editors. Each widget
 * is chosen by the attribute's control id from the application's shared edit creators, and virtual
 * hooks let a subclass supply its own. Instances come from Create, which can pick a subclass named
 * in entity metadata and then calls Init to bind the entity usage, frame and app context. Static
 * helpers map filter operations to display text and to the number of values each needs.
 */
namespace Framework.Silverlight.Client {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// Controls the process of creation edit controls and control the GUI
    /// </summary>
    /* ======================================================================== */
    public class CxEditController : IDisposable {

        #region Construction ...................................................
        private CxEntityUsage m_entityUsage;
        private CxBaseFrame m_frame;
        private CxAppContext m_context;
        #endregion
        public event EventHandler CurrentEntityChanged;

        /// <summary>
        /// Clears the frame and context only on the first call; the disposed flag is set on every
        /// call, so later calls change nothing.
        /// </summary>
        public virtual void Dispose() {
            if (!m_IsDisposed) {
                m_frame = null;
                m_context = null;
            }
            this.m_IsDisposed = true;
        }

        /// <summary>
        /// Factory method
        /// </summary>
        /* -------------------------------------------------------------------- */
        public static CxEditController Create(CxEntityUsage entityUsage, CxBaseFrame frame) {
            CxEditController controller;
            // A null or empty EditControllerClassId gives the base controller. Otherwise the type
            // activator builds the named class, and the cast throws InvalidCastException if that
            // object is not a CxEditController.
            if(string.IsNullOrEmpty(entityUsage.EntityMetadata.EditControllerClassId)) {
                controller = new CxEditController();
            } else {
                controller = (CxEditController)CxTypeActivator.CreateInstance(
                    entityUsage.EntityMetadata.EditControllerClassId
                );
            }
            // Every controller returned by Create is initialised here; one made with new alone has
            // no frame or context.
            controller.Init(entityUsage, frame);
            return controller;
        }

        /// <summary>
        /// Looks very simmiliar to constructor, but we probably would not 
        /// want to obligate derivatives implementing base type constructor, 
        /// so we may don't determine any constructor
        /// </summary>
        /* -------------------------------------------------------------------- */
        protected virtual void Init(CxEntityUsage entityUsage, CxBaseFrame frame) {
            m_entityUsage = entityUsage;
            m_frame = frame;
            this.m_context = CxAppContext.Instance;
        }

        #region Events .........................................................

        protected virtual void OnCurrentEntityChanged() {
            if(null != CurrentEntityChanged) {
                CurrentEntityChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region .Creation. Grid column/Filter editor ...... 

        public CxBaseFrame Frame { get { return m_frame;} }

        private bool m_IsDisposed;

        /// <summary>
        /// A subclass returns a column here to bypass the built-in control-id mapping; null means
        /// use that mapping.
        /// </summary>
        protected virtual CxGridBoundColumn CreateCustomGridColumn(CxAttribute attribute) {
            return null;
        }

        /// <summary>
        /// Creates grid column for usage in ONFLY/Abstract metadata editing.
        /// </summary>
        public virtual CxGridBoundColumn CreateGridColumn(CxAttribute attribute) {
            CxGridBoundColumn column;
            column = CreateCustomGridColumn(attribute);
            if(null == column) {
                // The context is re-read from the singleton, so this method still works after
                // Dispose has cleared the field.
                m_context = CxAppContext.Instance;

                Dictionary<string, CxEditCreator> creators = m_context.EditCreators;
                string xControlId = CxAttributeUtils.GetControl(attribute);
                // Each known control id uses the creator of the same name; memo_buttonlabel shares
                // the memo creator and any unknown id falls back to text. A key missing from
                // EditCreators throws KeyNotFoundException.
                switch(xControlId) {
                    case "text": column = new CxGridBoundColumn(attribute, creators["text"]); break;
                    case "checkbox": column = new CxGridBoundColumn(attribute, creators["checkbox"]); break;
                    case "spin": column = new CxGridBoundColumn(attribute, creators["spin"]); break;
                    case "calc": column = new CxGridBoundColumn(attribute, creators["calc"]); break;
                    case "date": column = new CxGridBoundColumn(attribute, creators["date"]); break;
                    case "memo": 
                    case "memo_buttonlabel": column = new CxGridBoundColumn(attribute, creators["memo"]); break;
                    case "dropdown": column = new CxGridBoundColumn(attribute, creators["dropdown"]); break;
                    // The creator object stays in the shared dictionary, so setting EditController
                    // here also affects later users of that creator until another controller sets
                    // it.
                    case "file": CxFileEdit fileEdit = (CxFileEdit)creators["file"];
                                 fileEdit.EditController = this;
                                 column = new CxGridBoundColumn(attribute, fileEdit);
                                 break;
                    default: column = new CxGridBoundColumn(attribute, creators["text"]); break;
                }

                return column;
            }
            return column;
        }

        /// <summary>
        /// A subclass returns an element here to bypass the built-in filter mapping; null means use
        /// that mapping.
        /// </summary>
        protected virtual FrameworkElement CreateCustomFilterEditor(CxAttribute attribute, Binding binding) {
            return null;
        }
        
        /// <summary>
        /// Creates filter editor for usage in reports
        /// </summary>
        /* -------------------------------------------------------------------- */
        public virtual FrameworkElement CreateFilterEditor(string attributeId, Binding binding) {

            // The attribute is looked up in the frame's entity usage. If no attribute has this id,
            // indexing the first item throws ArgumentOutOfRangeException; if several match, the
            // first one wins.
            List<CxAttribute> attributes = 
                m_frame.EntityUsage.AllAttributes.Where(attr => attr.AttributeMetadata.Id == attributeId).ToList();
            CxAttribute attribute = attributes[0];

            FrameworkElement element = CreateCustomFilterEditor(attribute, binding);
            if (null == element) {

                // This uses the stored context, not the singleton, so the controller must be
                // initialised and not yet disposed.
                Dictionary<string, CxEditCreator> creators = m_context.EditCreators;
                string xControlId = CxAttributeUtils.GetControl(attribute);
                // All text-like ids, including the memo, hyperlink, email and html variants, share
                // the text creator's filter control; unknown ids also use text.
                switch (xControlId) {
                    case "text":
                    case "memo":
                    case "memopopup":
                    case "memo_buttonlabel":
                    case "hyperlink":
                    case "hyperlinkedit":
                    case "hyperlinkeditfile":
                    case "email":
                    case "html": return creators["text"].GetFilterControl(attribute, binding);
                    case "checkbox": return creators["checkbox"].GetFilterControl(attribute, binding);
                    case "spin": return creators["spin"].GetFilterControl(attribute, binding);
                    case "calc": return creators["calc"].GetFilterControl(attribute, binding);
                    case "date": return creators["date"].GetFilterControl(attribute, binding);
                    case "dropdown": return creators["dropdown"].GetFilterControl(attribute, binding);
                    case "file": return creators["file"].GetFilterControl(attribute, binding);
                    default: return creators["text"].GetFilterControl(attribute, binding);
                }

            }
            return element;
        }

        #endregion

        #region Operation supporting methods ...................

        /// <summary>
        /// Gives the operator label shown in filter UI: None gives an empty string, and any value
        /// not listed throws.
        /// </summary>
        public static string GetFilterOperationText (NxFilterOperation operation) {
            switch(operation) {
                case NxFilterOperation.None: return "";
                case NxFilterOperation.Equal: return "=";
                case NxFilterOperation.NotEqual: return "<>";
                case NxFilterOperation.Less: return "<";
                case NxFilterOperation.Greater: return ">";
                case NxFilterOperation.LessEqual: return "<=";
                case NxFilterOperation.GreaterEqual: return ">=";
                case NxFilterOperation.Between: return "Between";
                case NxFilterOperation.Like: return "Like";
                case NxFilterOperation.NotLike: return "Not Like";
                case NxFilterOperation.StartsWith: return "Starts With";
                case NxFilterOperation.IsNull: return "Is Null";
                case NxFilterOperation.IsNotNull: return "Is Not Null";
                case NxFilterOperation.Today: return "Today";
                case NxFilterOperation.Yesterday: return "Yesterday";
                case NxFilterOperation.ThisWeek: return "This Week";
                case NxFilterOperation.PrevWeek: return "Prev Week";
                case NxFilterOperation.ThisMonth: return "This Month";
                case NxFilterOperation.PrevMonth: return "Prev Month";
                case NxFilterOperation.ThisYear: return "This Year";
                case NxFilterOperation.PrevYear: return "Prev Year";
                case NxFilterOperation.InThePast: return "In the Past";
                case NxFilterOperation.TodayOrLater: return "Today or Later";
                case NxFilterOperation.Tomorrow: return "Tomorrow";
                case NxFilterOperation.NotExists: return "Not Exists";
                case NxFilterOperation.Myself: return "Myself"; 
                default: throw new ExApplicationException (string.Format ("Did not manage to recognize the filter operator: {0}", operation.ToString ()));
            }
        }

        /// <summary>
        /// Gives how many operand values the user must enter. Between takes two; NotExists and the
        /// comparison and like operators take one. The null checks, the date-relative operations
        /// and Myself take none, as do None and any value not listed.
        /// </summary>
        public static int GetFilterOperationValueCount (NxFilterOperation operation) {
            switch(operation) {
                case NxFilterOperation.Equal: return 1;
                case NxFilterOperation.NotEqual: return 1;
                case NxFilterOperation.Less: return 1;
                case NxFilterOperation.Greater: return 1;
                case NxFilterOperation.LessEqual: return 1;
                case NxFilterOperation.GreaterEqual: return 1;
                case NxFilterOperation.Between: return 2;
                case NxFilterOperation.Like: return 1;
                case NxFilterOperation.NotLike: return 1;
                case NxFilterOperation.StartsWith: return 1;
                case NxFilterOperation.IsNull: return 0;
                case NxFilterOperation.IsNotNull: return 0;
                case NxFilterOperation.Today: return 0;
                case NxFilterOperation.ThisWeek: return 0;
                case NxFilterOperation.ThisMonth: return 0;
                case NxFilterOperation.ThisYear: return 0;
                case NxFilterOperation.Yesterday: return 0;
                case NxFilterOperation.PrevWeek: return 0;
                case NxFilterOperation.PrevMonth: return 0;
                case NxFilterOperation.PrevYear: return 0;
                case NxFilterOperation.InThePast: return 0;
                case NxFilterOperation.TodayOrLater: return 0;
                case NxFilterOperation.Myself: return 0;
                case NxFilterOperation.NotExists: return 1;  
                default: return 0;
            }
        }

        #endregion
    }
}

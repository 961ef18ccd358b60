/*
 * Base for view-state items that save state from one object and restore it onto another. The cast
 * helper turns a wrong-type argument into an error naming both types.
 */
namespace Framework.Silverlight.Client {
    public abstract class CxViewStateItem {
        public abstract void Save(CxBaseFrame frame, object toSave);
        public abstract void Restore(CxBaseFrame frame, object toRestore);

        protected virtual ObjectToManage TryToCast<ObjectToManage>(object toManage) {
            try {
                return (ObjectToManage)toManage;
            } catch (System.Exception ex) {
                throw new ExApplicationException(ex, "Unable to cast '{0}' to '{1}'.", toManage.GetType().Name, typeof(ObjectToManage).Name);
            }
        }
    }
}

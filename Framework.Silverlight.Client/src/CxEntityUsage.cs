/*
 * Builds, from one entity's client metadata, a runtime-emitted subclass that has one
 * CxAttributeValue property per attribute, and turns flat value lists into lists of instances of
 * that subclass. The constructor runs three steps in order: it wraps each attribute and gathers
 * dependency ids, it builds the details-view and grid orderings with their visibility flags, and
 * it emits the type, which also fills AttributeIdToPropertyMap. CreateEntityList checks that the
 * model matches, cuts model.Data into rows of one cell per attribute, and fills each new instance
 * through SetDynamicProperty in the chosen order. Other members resolve row sources, fill caption
 * placeholders and answer dependency queries.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;
using System.Windows;
using System.Linq;

#endregion

namespace Framework.Silverlight.Client {
	public class CxEntityUsage {
		#region BLOB constants
		public const string BLOB_PRESENT_IN_DB = "BLOB_PRESENT_IN_DB";
		public const string REMOVE_BLOB_FROM_DB = "REMOVE_BLOB_FROM_DB";
		#endregion

		#region Public properties

		/// <summary>
		/// Order follows entityMetadata.Attributes.Values; CreateDataTable relies on index j here
		/// matching the j-th value of every row in the flat data list.
		/// </summary>
		private IList<CxAttribute> m_allAttributes;
		public IList<CxAttribute> AllAttributes { get { return m_allAttributes; } private set { m_allAttributes = value; } }

		/// <summary>
		/// Filled in grid display order and then enumerated by CreateGridOrderList, so its
		/// insertion order decides the order of SetDynamicProperty calls.
		/// </summary>
		private IDictionary<string, CxAttribute> m_gridOrderedAttributes;
		public IDictionary<string, CxAttribute> GridOrderedAttributes { get { return m_gridOrderedAttributes; } private set { m_gridOrderedAttributes = value; } }

		private IDictionary<string, CxAttribute> m_editableAttributes;
		public IDictionary<string, CxAttribute> EditableAttributes { get { return m_editableAttributes; } private set { m_editableAttributes = value; } }

		private CxClientEntityMetadata m_entityMetadata;
		public CxClientEntityMetadata EntityMetadata { get { return m_entityMetadata; } private set { m_entityMetadata = value; } }

		private Type m_dynamicType;
		public Type DynamicType { get { return m_dynamicType; } private set { m_dynamicType = value; } }
		#endregion

		#region Property-attribute mapping

		/// <summary>
		/// Gets the name of the dynamic property.
		/// </summary>
		/// <param name="attributeId">The attribute id.</param>
		public string GetDynamicPropertyName(string attributeId) {
			// An empty id is rejected the same way as null.
			if (string.IsNullOrEmpty(attributeId))
				throw new ArgumentNullException("attributeId");

			if (AttributeIdToPropertyMap.ContainsKey(attributeId))
				return AttributeIdToPropertyMap[attributeId];

			// Unknown ids, including any lookup before CreatePropertyMap has run, give null rather
			// than throwing.
			return null;
		}

		/// <summary>
		/// Gets the name of the attribute id by property.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		public string GetAttributeIdByPropertyName(string propertyName) {
			if (string.IsNullOrEmpty(propertyName))
				throw new ArgumentNullException("propertyName");

			// Linear scan that matches binding paths rather than bare names: with an entry X
			// mapped to Prop3, "Prop3.Value" returns X but "Prop3" returns null.
			foreach (var item in AttributeIdToPropertyMap) {
				if (item.Value + ".Value" == propertyName)
					return item.Key;
			}

			return null;
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Initialize attribute collection
		/// </summary>
		private void InitAttributesCollection(CxClientEntityMetadata entityMetadata) {
			AllAttributes = new List<CxAttribute>(entityMetadata.Attributes.Count);

			// These lists hold the union of ids from all three dependency lists of every
			// attribute, each id once, in first-seen order.
			this.AllDependAttributes = new List<string>();
			this.AllRowSourceFilterableAttributes = new List<string>();
			 
			foreach (var attrMetadata in entityMetadata.Attributes.Values)
			{
				AllAttributes.Add(new CxAttribute(attrMetadata));
				foreach (var id in attrMetadata.DependentAttributesIds)
				{
					if (!this.AllDependAttributes.Contains(id))
					{
						this.AllDependAttributes.Add(id);
					}
				}
				foreach (var id in attrMetadata.DependentMandatoryAttributesIds)
				{
					if (!this.AllDependAttributes.Contains(id))
					{
						this.AllDependAttributes.Add(id);
					}
				}
				foreach (var id in attrMetadata.DependentStateIds)
				{
					if (!this.AllDependAttributes.Contains(id))
					{
						this.AllDependAttributes.Add(id);
					}
				}
				// Only attributes whose metadata has a row-source filter are collected, each once.
				if (attrMetadata.HasRowSourceFilter && !this.AllRowSourceFilterableAttributes.Contains(attrMetadata.Id))
				{
					this.AllRowSourceFilterableAttributes.Add(attrMetadata.Id);
				}
			}

		}

		/// <summary>
		/// Init client atribute collection, that match UsageAttributes order
		/// </summary>
		private void InitOrderedAttributesList(CxClientEntityMetadata entityMetadata) {
			// Keyed by attribute id; Add throws if two attributes share an id, so ids must be
			// unique.
			var attrDict = new Dictionary<string, CxAttribute>(AllAttributes.Count);
			foreach (var attr in AllAttributes) {
				attrDict.Add(attr.AttributeMetadata.Id, attr);
			}

			EditableAttributes = new Dictionary<string, CxAttribute>(AllAttributes.Count);
			// EntityMetadata is read here instead of the parameter, so the constructor must assign
			// it before this call. With an explicit list, listed ids come first and are shown, and
			// the rest are appended hidden: attributes A, B, C with list [C, A] give order C, A, B
			// with B hidden. An id in the list that is not an attribute throws
			// KeyNotFoundException, and a repeated id throws on Add.
			if (EntityMetadata.EditableAttributes.Count > 0) {
				foreach (var id in this.EntityMetadata.EditableAttributes) {
					attrDict[id].VisibleInDetailsView = true;
					EditableAttributes.Add(id, attrDict[id]);
				}
				foreach (var pair in attrDict) {
					if (!EditableAttributes.ContainsKey(pair.Key)) {
						pair.Value.VisibleInDetailsView = false;
						EditableAttributes.Add(pair.Key, pair.Value);
					}
				}
			}
			else {
				// Without an explicit list, metadata order is kept and visibility comes from each
				// attribute's Editable flag.
				foreach (var pair in attrDict) {
					pair.Value.VisibleInDetailsView = pair.Value.AttributeMetadata.Editable;
					EditableAttributes.Add(pair.Key, pair.Value);
				}
			}


			GridOrderedAttributes = new Dictionary<string, CxAttribute>(AllAttributes.Count);
			// Same scheme as the details view, but visibility falls back to the attribute's
			// Visible flag.
			if (EntityMetadata.GridOrderedAttributes.Count > 0) {
				foreach (var id in this.EntityMetadata.GridOrderedAttributes) {
					attrDict[id].VisibleInGrid = true;
					GridOrderedAttributes.Add(id, attrDict[id]);
				}
				foreach (var pair in attrDict) {
					if (!GridOrderedAttributes.ContainsKey(pair.Key)) {
						pair.Value.VisibleInGrid = false;
						GridOrderedAttributes.Add(pair.Key, pair.Value);
					}
				}
			}
			else {
				foreach (var pair in attrDict) {
					pair.Value.VisibleInGrid = pair.Value.AttributeMetadata.Visible;
					GridOrderedAttributes.Add(pair.Key, pair.Value);
				}
			}
		}


		public CxEntityUsage(CxClientEntityMetadata entityMetadata) {

			// The map must exist before CreateDynamicType, which fills it through
			// CreatePropertyMap.
			AttributeIdToPropertyMap = new Dictionary<string, string>();
			EntityMetadata = entityMetadata;
			
			InitAttributesCollection(entityMetadata);
			InitOrderedAttributesList(entityMetadata);
			CreateDynamicType(entityMetadata);
		}

		/// <summary>
		/// Creates the property map.
		/// </summary>
		private void CreatePropertyMap() {
			int attrCounter = 0;
			foreach (var attr in AllAttributes) {
				// Names follow position in AllAttributes, so the first attribute gets Prop0 and
				// the third gets Prop2. Add throws on a second call because the ids are already
				// present.
				var propName = "Prop" + attrCounter++;
				AttributeIdToPropertyMap.Add(attr.AttributeMetadata.Id, propName);
				attr.DynamicPropertyName = propName;
			}
		}

		/// <summary>
		/// Creates the dynamic type.
		/// </summary>
		/// <param name="metadata">The metadata.</param>
		private void CreateDynamicType(CxClientEntityMetadata metadata) {
			Type baseType = null;
			// Without a client class the base is CxBaseEntity; otherwise it is the runtime type of
			// an instance created from ClientClassId. Instances are later cast to CxBaseEntity, so
			// that class must derive from it.
			if (string.IsNullOrEmpty(metadata.ClientClassId)) {
				baseType = typeof(CxBaseEntity);
			}
			else {
				var classObj = CxTypeActivator.CreateInstance(metadata.ClientClassId);
				baseType = classObj.GetType();
			}

			try {
				// Fresh GUID names for the assembly and the type keep each usage's emitted type
				// distinct.
				var assemblyName =new AssemblyName(Guid.NewGuid().ToString()); 
				var assemblyBuilder = AppDomain.CurrentDomain.
					DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
				var moduleBuilder = assemblyBuilder.DefineDynamicModule(assemblyName.Name);
				var myType = moduleBuilder.
					DefineType(Guid.NewGuid().ToString(), TypeAttributes.Public, baseType);

				// A public parameterless constructor is what lets Activator.CreateInstance build
				// rows later.
				var ctorBuilder = myType.DefineDefaultConstructor(
								  MethodAttributes.Public |
								  MethodAttributes.SpecialName |
								  MethodAttributes.RTSpecialName);

				// Built inside the try so that a failure while mapping, such as a duplicate id, is
				// wrapped with the usage id like any emit failure.
				CreatePropertyMap();
				foreach (KeyValuePair<string, string> item in AttributeIdToPropertyMap) {
					CreateDynamicProperty(myType, item.Value);
				}

				DynamicType = myType.CreateType();

			}
			catch (Exception ex) {
				throw new ExApplicationException(
					ex, "Dynamic type generation for entity usage Id '{0}' is failed.", metadata.Id);
			}
		}

		/// <summary>
		/// Creates the dynamic property.
		/// </summary>
		/// <param name="typeBuilder">The type builder.</param>
		/// <param name="propertyName">Name of the property.</param>
		private void CreateDynamicProperty(TypeBuilder typeBuilder, string propertyName) {
			// Each property gets a private backing field named m_ plus the property name.
			FieldBuilder fieldBuilder = typeBuilder.DefineField(
				"m_" + propertyName, typeof(CxAttributeValue), FieldAttributes.Private);
			PropertyBuilder propertyBuilder = typeBuilder.DefineProperty(
				propertyName, PropertyAttributes.HasDefault, typeof(CxAttributeValue), null);
			MethodAttributes getSetAttr = MethodAttributes.Public
				| MethodAttributes.HideBySig
				| MethodAttributes.SpecialName;
			MethodBuilder getMethodBuilder = typeBuilder.DefineMethod(
				"get_" + propertyName, getSetAttr, typeof(CxAttributeValue), Type.EmptyTypes);
			ILGenerator getIl = getMethodBuilder.GetILGenerator();
			// The getter loads this, reads the backing field and returns it.
			getIl.Emit(OpCodes.Ldarg_0);
			getIl.Emit(OpCodes.Ldfld, fieldBuilder);
			getIl.Emit(OpCodes.Ret);

			MethodBuilder setMethodBuilder = typeBuilder.DefineMethod(
				"set_" + propertyName, getSetAttr, null, new Type[] { typeof(CxAttributeValue) });
			ILGenerator setIl = setMethodBuilder.GetILGenerator();
			// The setter loads this and the incoming value, then stores the value into the backing
			// field.
			setIl.Emit(OpCodes.Ldarg_0);
			setIl.Emit(OpCodes.Ldarg_1);
			setIl.Emit(OpCodes.Stfld, fieldBuilder);
			setIl.Emit(OpCodes.Ret);

			// Without attaching the accessors the property would exist in metadata but could not
			// be read or written.
			propertyBuilder.SetGetMethod(getMethodBuilder);
			propertyBuilder.SetSetMethod(setMethodBuilder);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Creates list of client entities by model
		/// </summary>
		public CxEntityList CreateEntityList(CxModel model, NxAttributesOrder attributesOrder) {
			// Data is laid out per this usage's attribute list, so a model from another usage
			// would be split into wrong cells.
			if (EntityMetadata.Id != model.EntityUsageId) {
				throw new ExApplicationException(
                    "Inconsistency between EntityMetadata and Model. EntityMetadata Id - '{0}', but Model EntityUsageId - '{1}'.",
					EntityMetadata.Id, model.EntityUsageId);
			}

			CxEntityList result;

			// Each branch copies IsNewEntity onto the list; any value other than grid or
			// details-view order uses metadata order.
			switch (attributesOrder) {
				case NxAttributesOrder.GridOrder:
					result = CreateGridOrderList(model.Data);
					result.IsNewEntity = model.IsNewEntity;
					return result;
				case NxAttributesOrder.DetailsViewOrder:
					result = CreateDetailsViewOrderList(model.Data);
					result.IsNewEntity = model.IsNewEntity;
					return result;
				default:
					result = CreateDefaultList(model.Data);
					result.IsNewEntity = model.IsNewEntity;
					return result;
			}
		}

		private CxEntityList CreateDetailsViewOrderList(IList<object> data) {
			var result = new CxEntityList();

			var dataSet = CreateDataTable(data);

			foreach (var row in dataSet) {

				CxBaseEntity newEntity;
				try {
					// Relies on the default constructor defined during emission; a failure is
					// rethrown with the usage id.
					newEntity = (CxBaseEntity)Activator.CreateInstance(this.DynamicType);
				}
				catch (Exception ex) {
					throw new ExApplicationException(ex, "Creating dynamic class instance for entity usage Id '{0}' is failed.",
					                                 EntityMetadata.Id);
				}
				// Values are pushed in details-view order, hidden attributes included. row is
				// keyed by the same CxAttribute objects, because attrDict was built from
				// AllAttributes.
				foreach (var item in EditableAttributes) {
					var attrValue = new CxAttributeValue(
						item.Value.AttributeMetadata, AttributeIdToPropertyMap[item.Value.AttributeMetadata.Id],
						row[item.Value]);

					newEntity.SetDynamicProperty(attrValue);
				}
				newEntity.EntityUsage = this;
				result.Entities.Add(newEntity);
			}

			return result;
		}


		private CxEntityList CreateGridOrderList(IList<object> data) {
			var result = new CxEntityList();

			var dataSet = CreateDataTable(data);

			foreach (var row in dataSet) {

				CxBaseEntity newEntity;
				try {
					newEntity = (CxBaseEntity)Activator.CreateInstance(this.DynamicType);
				}
				catch (Exception ex) {
					throw new ExApplicationException(ex, "Creating dynamic class instance for entity usage Id '{0}' is failed.",
													 EntityMetadata.Id);
				}

				// Same filling as the details-view list but in grid order, hidden grid attributes
				// included.
				foreach (var attrPair in GridOrderedAttributes) {
					var attr = attrPair.Value;
					var attrId = attr.AttributeMetadata.Id;
					var attrValue = new CxAttributeValue(
						attr.AttributeMetadata, AttributeIdToPropertyMap[attrId], row[attr]);

					newEntity.SetDynamicProperty(attrValue);
				}
				newEntity.EntityUsage = this;
				result.Entities.Add(newEntity);
			}

			return result;
		}


		private CxEntityList CreateDefaultList(IList<object> data) {
			var result = new CxEntityList();

			var dataSet = CreateDataTable(data);

			foreach (var row in dataSet) {

				CxBaseEntity newEntity;
				try {
					newEntity = (CxBaseEntity)Activator.CreateInstance(this.DynamicType);
				}
				catch (Exception ex) {
					throw new ExApplicationException(ex, "Creating dynamic class instance for entity usage Id '{0}' is failed.",
													 EntityMetadata.Id);
				}
				// Values are pushed in AllAttributes order, the order in which CreateDataTable
				// built the row.
				foreach (var attrPair in row) {
					var attr = attrPair.Key;
					var attrId = attr.AttributeMetadata.Id;
					var attrValue = new CxAttributeValue(
						attr.AttributeMetadata, AttributeIdToPropertyMap[attrId], attrPair.Value);

					newEntity.SetDynamicProperty(attrValue);
				}
				newEntity.EntityUsage = this;
				result.Entities.Add(newEntity);
			}
			return result;
		}

		private List<Dictionary<CxAttribute, object>> CreateDataTable(IList<object> data) {
			// Integer division drops a trailing partial row: 7 values with 3 attributes give 2
			// rows and the last value is ignored. With zero attributes this divides by zero.
			int rows = data.Count()/EntityMetadata.Attributes.Count;
			var table = new List<Dictionary<CxAttribute, object>>(rows);

			int k = 0;
			for (int i = 0; i < rows; i++) {

				table.Add(new Dictionary<CxAttribute, object>(EntityMetadata.Attributes.Count));

				for (int j = 0; j < EntityMetadata.Attributes.Count; j++) {
					// The flat list is read row by row, so cell (i, j) is data[i * attributeCount
					// + j]; with 3 attributes, row 1 column 2 is data[5].
					table[i].Add(AllAttributes[j], data[k]);
					k++;
				}
			}
			return table;
		}

		/// <summary>
		/// Sets the static row sourse.
		/// </summary>
		/// <param name="unfilteredRowSourse">The unfiltered row sources.</param>
		public void SetConstantRowSourses(Dictionary<string, CxClientRowSource> unfilteredRowSourse) {
			// For each attribute with a RowSourceId, the last static row source with that id is
			// applied, and then a matching entry in the passed dictionary overrides it. Attributes
			// with no match keep whatever RowSource they had.
			var appcontext = CxAppContext.Instance;
			foreach (CxAttribute cxAttribute in AllAttributes)
			{
				if (string.IsNullOrEmpty(cxAttribute.AttributeMetadata.RowSourceId))
					continue;

				foreach (var rowSource in appcontext.StaticRowSources)
				{
					if (rowSource.RowSourceId == cxAttribute.AttributeMetadata.RowSourceId)
					{
						cxAttribute.RowSource = rowSource;
					}
				}
				if (unfilteredRowSourse.ContainsKey(cxAttribute.AttributeMetadata.RowSourceId))
				{
					cxAttribute.RowSource = unfilteredRowSourse[cxAttribute.AttributeMetadata.RowSourceId];
				}
			}
		}

		/// <summary>
		/// Creates the filter entity.
		/// </summary>
		public CxFilterEntity CreateFilterEntity() {
			return new CxFilterEntity(EntityMetadata);
		}


		/// <summary>
		/// The text between the first and the last '%' must as a whole be a known name: "New
		/// %single_caption%" with SingleCaption "Order" gives "New Order", while "%a% %b%" yields
		/// inner "a% %b" and is returned unchanged.
		/// </summary>
		public string ReplacePlaceholders(string text) {
			if (!string.IsNullOrEmpty(text) && text.Contains("%")) {
				var startInd = text.IndexOf("%") + 1;
				var lastInd = text.LastIndexOf("%");
				// With a single '%' the last index is one below the start index, so the text is
				// returned as is.
				if (lastInd < startInd) { return text; }
				var inner = text.Substring(startInd, lastInd - startInd);
				string placeholder, placeholderValue;
				switch (inner) {
					case "single_caption":
						placeholderValue = EntityMetadata.SingleCaption;
						break;
					case "plural_caption":
						placeholderValue = EntityMetadata.PluralCaption;
						break;
					default:
						return text;
				}
				// A missing caption leaves the placeholder in place rather than erasing it.
				if (placeholderValue == null) { return text; }

				placeholder = "%" + inner + "%";
                return text.Replace(placeholder, placeholderValue);
			} 
            return text;
		}


		#endregion

		/// <summary>
		/// True if any attribute lists attrId in any of its three dependency lists. This is the
		/// same union gathered into AllDependAttributes, recomputed from the current metadata.
		/// </summary>
		public bool IsHasDependensies(string attrId)
		{
            foreach (CxClientAttributeMetadata cxAttribute in EntityMetadata.Attributes.Values)
			{
				foreach (var id in cxAttribute.DependentAttributesIds)
				{
					if (id == attrId)
					{
						return true;
					}
				}
				foreach (var id in cxAttribute.DependentMandatoryAttributesIds)
				{
					if (id == attrId)
					{
						return true;
					}
				}
				foreach (var id in cxAttribute.DependentStateIds)
				{
					if (id == attrId)
					{
						return true;
					}
				}
			}
			return false;
		}
		#region Overriden methods

		/// <summary>
		/// Falls back to the default type name when no metadata is set.
		/// </summary>
		public override string ToString() {
			if (EntityMetadata != null)
				return EntityMetadata.Id;
			return base.ToString();
		}

		#endregion

		#region Static methods
		public static string GetBlobStateAttributeId(string blobAttributeId) {
			// Plain suffixing: "PHOTO" gives "PHOTOSTATE"; a null id gives just "STATE".
			return blobAttributeId + "STATE";
		}
		#endregion


        public IList<string> AllDependAttributes {get; private set;}

		public IList<string> AllRowSourceFilterableAttributes {get; private set;}

		public Dictionary<string, CxClientRowSource> UnfilteredRowSources {get; private set;}

		/// <summary>
		/// Maps each attribute id to its emitted property name (Prop0, Prop1, …); it is filled once
		/// during type emission.
		/// </summary>
		public Dictionary<string, string> AttributeIdToPropertyMap {get; private set;}

	}
}



namespace Framework.Silverlight.Client {
	public class ExAttributeValidationException : ExApplicationException {

		public ExAttributeValidationException(){}

		/// <summary>
		/// The message is formatted here, so the base receives finished text.
		/// </summary>
		public ExAttributeValidationException(string message, params object[] args)
			: base(string.Format(message, args)){}

		/// <summary>
		/// Unlike the overload above, the arguments are passed to the base unformatted together
		/// with the inner exception.
		/// </summary>
		public ExAttributeValidationException(Exception innerException, string message, params object[] args)
			: base(innerException, message, args){}
	}
}

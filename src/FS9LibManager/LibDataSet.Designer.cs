using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using System.Data;
using System.Xml;
using System.Xml.Schema;

namespace FS9LibManager {
		using System;
		using System.Runtime.Serialization;

		///<summary>
		/// Represents the strongly named DataSet class.
		///</summary>
		[Serializable]
		[XmlRoot("LibDataSet")]
		[XmlSchemaProvider("GetTypedDataSetSchema")]
		[System.ComponentModel.Design.HelpKeyword("vs.data.DataSet")]
		[System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		[DesignerCategory("code")]
		[ToolboxItem(true)]
		public class LibDataSet : DataSet {

				private fs9_library_objectsDataTable tablefs9_library_objects;

				private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

				[DebuggerNonUserCode]
				public LibDataSet() {
						BeginInit();
						InitClass();
						CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
						base.Tables.CollectionChanged += schemaChangedHandler;
						base.Relations.CollectionChanged += schemaChangedHandler;
						EndInit();
				}

				[DebuggerNonUserCode]
				protected LibDataSet(SerializationInfo info, StreamingContext context) : base(info, context, false) {
						if (IsBinarySerialized(info, context)) {
								InitVars(false);
								CollectionChangeEventHandler binaryChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
								Tables.CollectionChanged += binaryChangedHandler;
								Relations.CollectionChanged += binaryChangedHandler;
								return;
						}
						string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
						if (DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema) {
								DataSet ds = new DataSet();
								ds.ReadXmlSchema(CreateSchemaReader(strSchema));
								if (ds.Tables["fs9_library_objects"] != null) {
										base.Tables.Add(new fs9_library_objectsDataTable(ds.Tables["fs9_library_objects"]));
								}
								DataSetName = ds.DataSetName;
								Prefix = ds.Prefix;
								Namespace = ds.Namespace;
								Locale = ds.Locale;
								CaseSensitive = ds.CaseSensitive;
								EnforceConstraints = ds.EnforceConstraints;
								Merge(ds, false, MissingSchemaAction.Add);
								InitVars();
						}
						else {
								ReadXmlSchema(CreateSchemaReader(strSchema));
						}
						GetSerializationData(info, context);
						CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
						base.Tables.CollectionChanged += schemaChangedHandler;
						Relations.CollectionChanged += schemaChangedHandler;
				}

				[Browsable(false)]
				[DebuggerNonUserCode]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
				public fs9_library_objectsDataTable fs9_library_objects {
						get {
								return tablefs9_library_objects;
						}
				}

				[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
				[DebuggerNonUserCode]
				[Browsable(true)]
				public override System.Data.SchemaSerializationMode SchemaSerializationMode {
						get {
								return _schemaSerializationMode;
						}
						set {
								_schemaSerializationMode = value;
						}
				}

				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				[DebuggerNonUserCode]
				public new DataTableCollection Tables {
						get {
								return base.Tables;
						}
				}

				[DebuggerNonUserCode]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public new DataRelationCollection Relations {
						get {
								return base.Relations;
						}
				}

				[DebuggerNonUserCode]
				protected override void InitializeDerivedDataSet() {
						BeginInit();
						InitClass();
						EndInit();
				}

				[DebuggerNonUserCode]
				public override DataSet Clone() {
						LibDataSet cln = (LibDataSet)base.Clone();
						cln.InitVars();
						cln.SchemaSerializationMode = SchemaSerializationMode;
						return cln;
				}

				[DebuggerNonUserCode]
				protected override bool ShouldSerializeTables() {
						return false;
				}

				[DebuggerNonUserCode]
				protected override bool ShouldSerializeRelations() {
						return false;
				}

				[DebuggerNonUserCode]
				protected override void ReadXmlSerializable(XmlReader reader) {
						if (DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema) {
								Reset();
								DataSet ds = new DataSet();
								ds.ReadXml(reader);
								if (ds.Tables["fs9_library_objects"] != null) {
										base.Tables.Add(new fs9_library_objectsDataTable(ds.Tables["fs9_library_objects"]));
								}
								DataSetName = ds.DataSetName;
								Prefix = ds.Prefix;
								Namespace = ds.Namespace;
								Locale = ds.Locale;
								CaseSensitive = ds.CaseSensitive;
								EnforceConstraints = ds.EnforceConstraints;
								Merge(ds, false, MissingSchemaAction.Add);
								InitVars();
								return;
						}
						ReadXml(reader);
						InitVars();
				}

				[DebuggerNonUserCode]
				protected override XmlSchema GetSchemaSerializable() {
						MemoryStream stream = new MemoryStream();
						WriteXmlSchema(new XmlTextWriter(stream, null));
						stream.Position = 0;
						return XmlSchema.Read(new XmlTextReader(stream), null);
				}

				[DebuggerNonUserCode]
				private static XmlTextReader CreateSchemaReader(string schema) {
						XmlTextReader reader = new XmlTextReader(new StringReader(schema));
						reader.DtdProcessing = DtdProcessing.Prohibit;
						reader.XmlResolver = null;
						return reader;
				}

				[DebuggerNonUserCode]
				internal void InitVars() {
						InitVars(true);
				}

				[DebuggerNonUserCode]
				internal void InitVars(bool initTable) {
						tablefs9_library_objects = (fs9_library_objectsDataTable)base.Tables["fs9_library_objects"];
						if (initTable && tablefs9_library_objects != null) {
								tablefs9_library_objects.InitVars();
						}
				}

				[DebuggerNonUserCode]
				private void InitClass() {
						DataSetName = "LibDataSet";
						Prefix = "";
						Namespace = "http://www.tempuri.org/LibDataSet.xsd";
						EnforceConstraints = true;
						SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
						tablefs9_library_objects = new fs9_library_objectsDataTable();
						base.Tables.Add(tablefs9_library_objects);
				}

				[DebuggerNonUserCode]
				private bool ShouldSerializefs9_library_objects() {
						return false;
				}

				[DebuggerNonUserCode]
				private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
						if (e.Action == CollectionChangeAction.Remove) {
								InitVars();
						}
				}

				[DebuggerNonUserCode]
				public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
						LibDataSet ds = new LibDataSet();
						XmlSchemaComplexType type = new XmlSchemaComplexType();
						XmlSchemaSequence sequence = new XmlSchemaSequence();
						xs.Add(ds.GetSchemaSerializable());
						XmlSchemaAny any = new XmlSchemaAny();
						any.Namespace = ds.Namespace;
						sequence.Items.Add(any);
						type.Particle = sequence;
						return type;
				}

				public delegate void fs9_library_objectsRowChangeEventHandler(object sender, fs9_library_objectsRowChangeEvent e);

				///<summary>
				/// Represents the strongly named DataTable class.
				///</summary>
				[Serializable]
				[System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
				[XmlSchemaProvider("GetTypedTableSchema")]
				public class fs9_library_objectsDataTable : DataTable, System.Collections.IEnumerable {

						private DataColumn columnobjectID;
						private DataColumn columnobjectName;
						private DataColumn columnauthor;
						private DataColumn columnbglBits;
						private DataColumn columnbglFile;
						private DataColumn columnbmpBits;
						private DataColumn columnbmpFile;
						private DataColumn columnguid;
						private DataColumn columnlifeScale;
						private DataColumn columnmdlBits;
						private DataColumn columnmdlFile;
						private DataColumn columnmodified;
						private DataColumn columnoglBits;
						private DataColumn columnoglFile;
						private DataColumn columnzipBits;
						private DataColumn columnzipFile;

						[DebuggerNonUserCode]
						public fs9_library_objectsDataTable() {
								TableName = "fs9_library_objects";
								BeginInit();
								InitClass();
								EndInit();
						}

						[DebuggerNonUserCode]
						internal fs9_library_objectsDataTable(DataTable table) {
								TableName = table.TableName;
								if (table.CaseSensitive != table.DataSet.CaseSensitive) {
										CaseSensitive = table.CaseSensitive;
								}
								if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
										Locale = table.Locale;
								}
								if (table.Namespace != table.DataSet.Namespace) {
										Namespace = table.Namespace;
								}
								Prefix = table.Prefix;
								MinimumCapacity = table.MinimumCapacity;
						}

						[DebuggerNonUserCode]
						protected fs9_library_objectsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
								InitVars();
						}

						[DebuggerNonUserCode]
						public DataColumn objectIDColumn {
								get { return columnobjectID; }
						}

						[DebuggerNonUserCode]
						public DataColumn objectNameColumn {
								get { return columnobjectName; }
						}

						[DebuggerNonUserCode]
						public DataColumn authorColumn {
								get { return columnauthor; }
						}

						[DebuggerNonUserCode]
						public DataColumn bglBitsColumn {
								get { return columnbglBits; }
						}

						[DebuggerNonUserCode]
						public DataColumn bglFileColumn {
								get { return columnbglFile; }
						}

						[DebuggerNonUserCode]
						public DataColumn bmpBitsColumn {
								get { return columnbmpBits; }
						}

						[DebuggerNonUserCode]
						public DataColumn bmpFileColumn {
								get { return columnbmpFile; }
						}

						[DebuggerNonUserCode]
						public DataColumn guidColumn {
								get { return columnguid; }
						}

						[DebuggerNonUserCode]
						public DataColumn lifeScaleColumn {
								get { return columnlifeScale; }
						}

						[DebuggerNonUserCode]
						public DataColumn mdlBitsColumn {
								get { return columnmdlBits; }
						}

						[DebuggerNonUserCode]
						public DataColumn mdlFileColumn {
								get { return columnmdlFile; }
						}

						[DebuggerNonUserCode]
						public DataColumn modifiedColumn {
								get { return columnmodified; }
						}

						[DebuggerNonUserCode]
						public DataColumn oglBitsColumn {
								get { return columnoglBits; }
						}

						[DebuggerNonUserCode]
						public DataColumn oglFileColumn {
								get { return columnoglFile; }
						}

						[DebuggerNonUserCode]
						public DataColumn zipBitsColumn {
								get { return columnzipBits; }
						}

						[DebuggerNonUserCode]
						public DataColumn zipFileColumn {
								get { return columnzipFile; }
						}

						[DebuggerNonUserCode]
						[Browsable(false)]
						public int Count {
								get { return Rows.Count; }
						}

						[DebuggerNonUserCode]
						public fs9_library_objectsRow this[int index] {
								get { return (fs9_library_objectsRow)Rows[index]; }
						}

						public event fs9_library_objectsRowChangeEventHandler fs9_library_objectsRowChanging;

						public event fs9_library_objectsRowChangeEventHandler fs9_library_objectsRowChanged;

						public event fs9_library_objectsRowChangeEventHandler fs9_library_objectsRowDeleting;

						public event fs9_library_objectsRowChangeEventHandler fs9_library_objectsRowDeleted;

						[DebuggerNonUserCode]
						public void Addfs9_library_objectsRow(fs9_library_objectsRow row) {
								Rows.Add(row);
						}

						[DebuggerNonUserCode]
						public fs9_library_objectsRow Addfs9_library_objectsRow(string objectName, string author, byte[] bglBits, string bglFile, byte[] bmpBits, string bmpFile, string guid, float lifeScale, byte[] mdlBits, string mdlFile, DateTime modified, byte[] oglBits, string oglFile, byte[] zipBits, string zipFile) {
								fs9_library_objectsRow newRow = (fs9_library_objectsRow)NewRow();
								newRow.ItemArray = new object[] {
										null,
										objectName,
										author,
										bglBits,
										bglFile,
										bmpBits,
										bmpFile,
										guid,
										lifeScale,
										mdlBits,
										mdlFile,
										modified,
										oglBits,
										oglFile,
										zipBits,
										zipFile};
								Rows.Add(newRow);
								return newRow;
						}

						[DebuggerNonUserCode]
						public fs9_library_objectsRow FindByobjectID(int objectID) {
								return (fs9_library_objectsRow)Rows.Find(new object[] { objectID });
						}

						[DebuggerNonUserCode]
						public virtual System.Collections.IEnumerator GetEnumerator() {
								return Rows.GetEnumerator();
						}

						[DebuggerNonUserCode]
						public override DataTable Clone() {
								fs9_library_objectsDataTable cln = (fs9_library_objectsDataTable)base.Clone();
								cln.InitVars();
								return cln;
						}

						[DebuggerNonUserCode]
						protected override DataTable CreateInstance() {
								return new fs9_library_objectsDataTable();
						}

						[DebuggerNonUserCode]
						internal void InitVars() {
								columnobjectID = Columns["objectID"];
								columnobjectName = Columns["objectName"];
								columnauthor = Columns["author"];
								columnbglBits = Columns["bglBits"];
								columnbglFile = Columns["bglFile"];
								columnbmpBits = Columns["bmpBits"];
								columnbmpFile = Columns["bmpFile"];
								columnguid = Columns["guid"];
								columnlifeScale = Columns["lifeScale"];
								columnmdlBits = Columns["mdlBits"];
								columnmdlFile = Columns["mdlFile"];
								columnmodified = Columns["modified"];
								columnoglBits = Columns["oglBits"];
								columnoglFile = Columns["oglFile"];
								columnzipBits = Columns["zipBits"];
								columnzipFile = Columns["zipFile"];
						}

						[DebuggerNonUserCode]
						private void InitClass() {
								columnobjectID = new DataColumn("objectID", typeof(int), null, MappingType.Element);
								Columns.Add(columnobjectID);
								columnobjectName = new DataColumn("objectName", typeof(string), null, MappingType.Element);
								Columns.Add(columnobjectName);
								columnauthor = new DataColumn("author", typeof(string), null, MappingType.Element);
								Columns.Add(columnauthor);
								columnbglBits = new DataColumn("bglBits", typeof(byte[]), null, MappingType.Element);
								Columns.Add(columnbglBits);
								columnbglFile = new DataColumn("bglFile", typeof(string), null, MappingType.Element);
								Columns.Add(columnbglFile);
								columnbmpBits = new DataColumn("bmpBits", typeof(byte[]), null, MappingType.Element);
								Columns.Add(columnbmpBits);
								columnbmpFile = new DataColumn("bmpFile", typeof(string), null, MappingType.Element);
								Columns.Add(columnbmpFile);
								columnguid = new DataColumn("guid", typeof(string), null, MappingType.Element);
								Columns.Add(columnguid);
								columnlifeScale = new DataColumn("lifeScale", typeof(float), null, MappingType.Element);
								Columns.Add(columnlifeScale);
								columnmdlBits = new DataColumn("mdlBits", typeof(byte[]), null, MappingType.Element);
								Columns.Add(columnmdlBits);
								columnmdlFile = new DataColumn("mdlFile", typeof(string), null, MappingType.Element);
								Columns.Add(columnmdlFile);
								columnmodified = new DataColumn("modified", typeof(DateTime), null, MappingType.Element);
								Columns.Add(columnmodified);
								columnoglBits = new DataColumn("oglBits", typeof(byte[]), null, MappingType.Element);
								Columns.Add(columnoglBits);
								columnoglFile = new DataColumn("oglFile", typeof(string), null, MappingType.Element);
								Columns.Add(columnoglFile);
								columnzipBits = new DataColumn("zipBits", typeof(byte[]), null, MappingType.Element);
								Columns.Add(columnzipBits);
								columnzipFile = new DataColumn("zipFile", typeof(string), null, MappingType.Element);
								Columns.Add(columnzipFile);
								Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnobjectID }, true));
								columnobjectID.AutoIncrement = true;
								columnobjectID.AllowDBNull = false;
								columnobjectID.Unique = true;
						}

						[DebuggerNonUserCode]
						public fs9_library_objectsRow Newfs9_library_objectsRow() {
								return (fs9_library_objectsRow)NewRow();
						}

						[DebuggerNonUserCode]
						protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
								return new fs9_library_objectsRow(builder);
						}

						[DebuggerNonUserCode]
						protected override Type GetRowType() {
								return typeof(fs9_library_objectsRow);
						}

						[DebuggerNonUserCode]
						protected override void OnRowChanged(DataRowChangeEventArgs e) {
								base.OnRowChanged(e);
								if (fs9_library_objectsRowChanged != null) {
										fs9_library_objectsRowChanged(this, new fs9_library_objectsRowChangeEvent((fs9_library_objectsRow)e.Row, e.Action));
								}
						}

						[DebuggerNonUserCode]
						protected override void OnRowChanging(DataRowChangeEventArgs e) {
								base.OnRowChanging(e);
								if (fs9_library_objectsRowChanging != null) {
										fs9_library_objectsRowChanging(this, new fs9_library_objectsRowChangeEvent((fs9_library_objectsRow)e.Row, e.Action));
								}
						}

						[DebuggerNonUserCode]
						protected override void OnRowDeleted(DataRowChangeEventArgs e) {
								base.OnRowDeleted(e);
								if (fs9_library_objectsRowDeleted != null) {
										fs9_library_objectsRowDeleted(this, new fs9_library_objectsRowChangeEvent((fs9_library_objectsRow)e.Row, e.Action));
								}
						}

						[DebuggerNonUserCode]
						protected override void OnRowDeleting(DataRowChangeEventArgs e) {
								base.OnRowDeleting(e);
								if (fs9_library_objectsRowDeleting != null) {
										fs9_library_objectsRowDeleting(this, new fs9_library_objectsRowChangeEvent((fs9_library_objectsRow)e.Row, e.Action));
								}
						}

						[DebuggerNonUserCode]
						public void Removefs9_library_objectsRow(fs9_library_objectsRow row) {
								Rows.Remove(row);
						}

						[DebuggerNonUserCode]
						public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
								XmlSchemaComplexType type = new XmlSchemaComplexType();
								XmlSchemaSequence sequence = new XmlSchemaSequence();
								LibDataSet ds = new LibDataSet();
								xs.Add(ds.GetSchemaSerializable());
								XmlSchemaAny any1 = new XmlSchemaAny();
								any1.Namespace = "http://www.w3.org/2001/XMLSchema";
								any1.MinOccurs = new decimal(0);
								any1.MaxOccurs = decimal.MaxValue;
								any1.ProcessContents = XmlSchemaContentProcessing.Lax;
								sequence.Items.Add(any1);
								XmlSchemaAny any2 = new XmlSchemaAny();
								any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
								any2.MinOccurs = new decimal(1);
								any2.ProcessContents = XmlSchemaContentProcessing.Lax;
								sequence.Items.Add(any2);
								XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
								attribute1.Name = "namespace";
								attribute1.FixedValue = ds.Namespace;
								type.Attributes.Add(attribute1);
								XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
								attribute2.Name = "tableTypeName";
								attribute2.FixedValue = "fs9_library_objectsDataTable";
								type.Attributes.Add(attribute2);
								type.Particle = sequence;
								return type;
						}
				}

				///<summary>
				/// Represents strongly named DataRow class.
				///</summary>
				[System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
				public class fs9_library_objectsRow : DataRow {

						private fs9_library_objectsDataTable tablefs9_library_objects;

						[DebuggerNonUserCode]
						internal fs9_library_objectsRow(DataRowBuilder rb) : base(rb) {
								tablefs9_library_objects = (fs9_library_objectsDataTable)Table;
						}

						[DebuggerNonUserCode]
						public int objectID {
								get {
										return (int)this[tablefs9_library_objects.objectIDColumn];
								}
								set {
										this[tablefs9_library_objects.objectIDColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public string objectName {
								get {
										try {
												return (string)this[tablefs9_library_objects.objectNameColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'objectName' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.objectNameColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public string author {
								get {
										try {
												return (string)this[tablefs9_library_objects.authorColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'author' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.authorColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public byte[] bglBits {
								get {
										try {
												return (byte[])this[tablefs9_library_objects.bglBitsColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'bglBits' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.bglBitsColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public string bglFile {
								get {
										try {
												return (string)this[tablefs9_library_objects.bglFileColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'bglFile' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.bglFileColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public byte[] bmpBits {
								get {
										try {
												return (byte[])this[tablefs9_library_objects.bmpBitsColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'bmpBits' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.bmpBitsColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public string bmpFile {
								get {
										try {
												return (string)this[tablefs9_library_objects.bmpFileColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'bmpFile' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.bmpFileColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public string guid {
								get {
										try {
												return (string)this[tablefs9_library_objects.guidColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'guid' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.guidColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public float lifeScale {
								get {
										try {
												return (float)this[tablefs9_library_objects.lifeScaleColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'lifeScale' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.lifeScaleColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public byte[] mdlBits {
								get {
										try {
												return (byte[])this[tablefs9_library_objects.mdlBitsColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'mdlBits' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.mdlBitsColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public string mdlFile {
								get {
										try {
												return (string)this[tablefs9_library_objects.mdlFileColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'mdlFile' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.mdlFileColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public DateTime modified {
								get {
										try {
												return (DateTime)this[tablefs9_library_objects.modifiedColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'modified' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.modifiedColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public byte[] oglBits {
								get {
										try {
												return (byte[])this[tablefs9_library_objects.oglBitsColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'oglBits' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.oglBitsColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public string oglFile {
								get {
										try {
												return (string)this[tablefs9_library_objects.oglFileColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'oglFile' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.oglFileColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public byte[] zipBits {
								get {
										try {
												return (byte[])this[tablefs9_library_objects.zipBitsColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'zipBits' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.zipBitsColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public string zipFile {
								get {
										try {
												return (string)this[tablefs9_library_objects.zipFileColumn];
										}
										catch (InvalidCastException e) {
												throw new StrongTypingException("The value for column 'zipFile' in table 'fs9_library_objects' is DBNull.", e);
										}
								}
								set {
										this[tablefs9_library_objects.zipFileColumn] = value;
								}
						}

						[DebuggerNonUserCode]
						public bool IsobjectNameNull() {
								return IsNull(tablefs9_library_objects.objectNameColumn);
						}

						[DebuggerNonUserCode]
						public void SetobjectNameNull() {
								this[tablefs9_library_objects.objectNameColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsauthorNull() {
								return IsNull(tablefs9_library_objects.authorColumn);
						}

						[DebuggerNonUserCode]
						public void SetauthorNull() {
								this[tablefs9_library_objects.authorColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsbglBitsNull() {
								return IsNull(tablefs9_library_objects.bglBitsColumn);
						}

						[DebuggerNonUserCode]
						public void SetbglBitsNull() {
								this[tablefs9_library_objects.bglBitsColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsbglFileNull() {
								return IsNull(tablefs9_library_objects.bglFileColumn);
						}

						[DebuggerNonUserCode]
						public void SetbglFileNull() {
								this[tablefs9_library_objects.bglFileColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsbmpBitsNull() {
								return IsNull(tablefs9_library_objects.bmpBitsColumn);
						}

						[DebuggerNonUserCode]
						public void SetbmpBitsNull() {
								this[tablefs9_library_objects.bmpBitsColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsbmpFileNull() {
								return IsNull(tablefs9_library_objects.bmpFileColumn);
						}

						[DebuggerNonUserCode]
						public void SetbmpFileNull() {
								this[tablefs9_library_objects.bmpFileColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsguidNull() {
								return IsNull(tablefs9_library_objects.guidColumn);
						}

						[DebuggerNonUserCode]
						public void SetguidNull() {
								this[tablefs9_library_objects.guidColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IslifeScaleNull() {
								return IsNull(tablefs9_library_objects.lifeScaleColumn);
						}

						[DebuggerNonUserCode]
						public void SetlifeScaleNull() {
								this[tablefs9_library_objects.lifeScaleColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsmdlBitsNull() {
								return IsNull(tablefs9_library_objects.mdlBitsColumn);
						}

						[DebuggerNonUserCode]
						public void SetmdlBitsNull() {
								this[tablefs9_library_objects.mdlBitsColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsmdlFileNull() {
								return IsNull(tablefs9_library_objects.mdlFileColumn);
						}

						[DebuggerNonUserCode]
						public void SetmdlFileNull() {
								this[tablefs9_library_objects.mdlFileColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsmodifiedNull() {
								return IsNull(tablefs9_library_objects.modifiedColumn);
						}

						[DebuggerNonUserCode]
						public void SetmodifiedNull() {
								this[tablefs9_library_objects.modifiedColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsoglBitsNull() {
								return IsNull(tablefs9_library_objects.oglBitsColumn);
						}

						[DebuggerNonUserCode]
						public void SetoglBitsNull() {
								this[tablefs9_library_objects.oglBitsColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IsoglFileNull() {
								return IsNull(tablefs9_library_objects.oglFileColumn);
						}

						[DebuggerNonUserCode]
						public void SetoglFileNull() {
								this[tablefs9_library_objects.oglFileColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IszipBitsNull() {
								return IsNull(tablefs9_library_objects.zipBitsColumn);
						}

						[DebuggerNonUserCode]
						public void SetzipBitsNull() {
								this[tablefs9_library_objects.zipBitsColumn] = Convert.DBNull;
						}

						[DebuggerNonUserCode]
						public bool IszipFileNull() {
								return IsNull(tablefs9_library_objects.zipFileColumn);
						}

						[DebuggerNonUserCode]
						public void SetzipFileNull() {
								this[tablefs9_library_objects.zipFileColumn] = Convert.DBNull;
						}
				}

				///<summary>
				/// Row event argument class
				///</summary>
				[System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
				public class fs9_library_objectsRowChangeEvent : EventArgs {

						private fs9_library_objectsRow eventRow;

						private DataRowAction eventAction;

						[DebuggerNonUserCode]
						public fs9_library_objectsRowChangeEvent(fs9_library_objectsRow row, DataRowAction action) {
								eventRow = row;
								eventAction = action;
						}

						[DebuggerNonUserCode]
						public fs9_library_objectsRow Row {
								get { return eventRow; }
						}

						[DebuggerNonUserCode]
						public DataRowAction Action {
								get { return eventAction; }
						}
				}
		}
}

/*
 * A Windows Forms dialog, also exposed to COM through IFS9LibManager, that browses and edits a
 * table of library objects whose rows hold file names together with the files' bytes (MDL, BMP,
 * ZIP, BGL, OGL). Two adapters fill the same typed dataset: an OleDb adapter on a local Jet
 * database and a SqlClient adapter on a remote server. _currentDbDataAdapter holds whichever one
 * the data-source combo last chose, and search, commit, delete and closing all go through it. The
 * public lookup and extract methods read only rows already loaded into the dataset, so they see
 * just what the last Fill brought in.
 */
namespace FS9LibManager {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.OleDb;
	using System.Data.SqlClient;

	using System.Data;
	using System.Data.Common;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Resources;

	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM clients reach the form
	/// only through IFS9LibManager.
	/// </summary>
	[ProgId("ElriTro.FS9LibManager")]
	[ClassInterface(ClassInterfaceType.None)]
	public class FS9LibManagerForm : System.Windows.Forms.Form, IFS9LibManager
	{
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapter1;
		/// <summary>
		/// The one dataset shared by both adapters; every reload clears it first, because Fill
		/// would otherwise merge the new rows into the old ones.
		/// </summary>
		private LibDataSet libDataSet1;
		private DataGridExt dataGrid1;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
		private System.Windows.Forms.ContextMenu gridMenu;
		private System.Windows.Forms.MenuItem mnuInstall;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set only by DataGridSelectEntry and read through SelectedObjectID; it stays 0 until a
		/// row is selected.
		/// </summary>
		private int		_selectedObjectID;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;
		string	_mdlFolder;
		private System.Windows.Forms.ComboBox comboDataSource;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ToolBarButton tbBtnCommit;
		private System.Windows.Forms.ToolBarButton tbBtnSelectEntry;
		private System.Windows.Forms.ToolBarButton tbBtnDeleteEntry;
		private System.Windows.Forms.ToolBarButton tbBtnExtractEntry;
		private System.Windows.Forms.ToolBarButton tbBtnClearBits;
		private System.Windows.Forms.ToolBarButton tbBtnInstallLocal;
		private System.Windows.Forms.ToolBar gridToolbar;
		private System.Windows.Forms.ImageList gridTbImageList;
		/// <summary>
		/// Its AllowEdit and AllowDelete flags are the permission switch that the delete,
		/// clear-data and cell-import code checks.
		/// </summary>
		private System.Data.DataView gridDataView;
		private System.Windows.Forms.Button btnSearchLibrary;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Assigned only by InitializeDataSource; search, commit, delete and closing all assume a
		/// data source was chosen before they run.
		/// </summary>
		private System.Data.Common.DataAdapter _currentDbDataAdapter;
		private System.Data.SqlClient.SqlConnection evneviaConnection;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Starts false and is flipped by Ctrl+Alt+A; in server mode it decides whether the Save,
		/// Delete and Clear buttons show and whether the view can be edited.
		/// </summary>
		private bool		_bAdmin;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuFileImportXML;
		private System.Windows.Forms.MenuItem mnuFileExportXML;
		private System.Windows.Forms.MenuItem mnuFileExit;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.OleDb.OleDbConnection oleDbConnection3;
		private System.Windows.Forms.MenuItem mnuFileImport;
		private System.Windows.Forms.MenuItem mnuImportRwy12Xml;

		/// <summary>
		/// The patch call runs before InitializeComponent, so it finishes before any adapter or
		/// connection object exists.
		/// </summary>
		public FS9LibManagerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			DravatecDatabasePatch.PatchToLatestVersion("dravatec.mdb");
			InitializeComponent();
		}


		/// <summary>
		/// Only the components container is disposed here; the base Form disposes its child
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FS9LibManagerForm));
            this.libDataSet1 = new FS9LibManager.LibDataSet();
            this.btnSearchLibrary = new System.Windows.Forms.Button();
            this.sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.evneviaConnection = new System.Data.SqlClient.SqlConnection();
            this.dataGrid1 = new FS9LibManager.DataGridExt();
            this.gridMenu = new System.Windows.Forms.ContextMenu();
            this.mnuInstall = new System.Windows.Forms.MenuItem();
            this.gridDataView = new System.Data.DataView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.comboDataSource = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gridToolbar = new System.Windows.Forms.ToolBar();
            this.tbBtnSelectEntry = new System.Windows.Forms.ToolBarButton();
            this.tbBtnCommit = new System.Windows.Forms.ToolBarButton();
            this.tbBtnDeleteEntry = new System.Windows.Forms.ToolBarButton();
            this.tbBtnInstallLocal = new System.Windows.Forms.ToolBarButton();
            this.tbBtnExtractEntry = new System.Windows.Forms.ToolBarButton();
            this.tbBtnClearBits = new System.Windows.Forms.ToolBarButton();
            this.gridTbImageList = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuFileImport = new System.Windows.Forms.MenuItem();
            this.mnuFileImportXML = new System.Windows.Forms.MenuItem();
            this.mnuImportRwy12Xml = new System.Windows.Forms.MenuItem();
            this.mnuFileExit = new System.Windows.Forms.MenuItem();
            this.mnuFileExportXML = new System.Windows.Forms.MenuItem();
            this.oleDbConnection3 = new System.Data.OleDb.OleDbConnection();
            ((System.ComponentModel.ISupportInitialize)(this.libDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataView)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // libDataSet1
            // 
            this.libDataSet1.DataSetName = "LibDataSet";
            this.libDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // btnSearchLibrary
            // 
            this.btnSearchLibrary.Location = new System.Drawing.Point(248, 8);
            this.btnSearchLibrary.Name = "btnSearchLibrary";
            this.btnSearchLibrary.Size = new System.Drawing.Size(112, 24);
            this.btnSearchLibrary.TabIndex = 2;
            this.btnSearchLibrary.Text = "Search Library";
            this.btnSearchLibrary.Click += new System.EventHandler(this.btnSearchLibrary_Click);
            // 
            // sqlDataAdapter1
            // 
            this.sqlDataAdapter1.DeleteCommand = this.sqlDeleteCommand1;
            this.sqlDataAdapter1.InsertCommand = this.sqlInsertCommand1;
            this.sqlDataAdapter1.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "fs9_library_objects", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("objectID", "objectID"),
                        new System.Data.Common.DataColumnMapping("objectName", "objectName"),
                        new System.Data.Common.DataColumnMapping("guid", "guid"),
                        new System.Data.Common.DataColumnMapping("mdlFile", "mdlFile"),
                        new System.Data.Common.DataColumnMapping("bmpFile", "bmpFile"),
                        new System.Data.Common.DataColumnMapping("mdlBits", "mdlBits"),
                        new System.Data.Common.DataColumnMapping("bmpBits", "bmpBits"),
                        new System.Data.Common.DataColumnMapping("zipFile", "zipFile"),
                        new System.Data.Common.DataColumnMapping("zipBits", "zipBits"),
                        new System.Data.Common.DataColumnMapping("author", "author"),
                        new System.Data.Common.DataColumnMapping("modified", "modified"),
                        new System.Data.Common.DataColumnMapping("bglFile", "bglFile"),
                        new System.Data.Common.DataColumnMapping("bglBits", "bglBits")})});
            this.sqlDataAdapter1.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM dbo.fs9_library_objects WHERE (objectID = @Original_objectID) AND (gu" +
    "id = @Original_guid OR @Original_guid IS NULL AND guid IS NULL) AND (modified = " +
    "@Original_modified OR @Original_modified IS NULL AND modified IS NULL)";
            this.sqlDeleteCommand1.Connection = this.evneviaConnection;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_objectID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "objectID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_guid", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "guid", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_modified", System.Data.SqlDbType.DateTime, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "modified", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO dbo.fs9_library_objects(objectName, guid, mdlFile, bmpFile, mdlBits, " +
    "bmpBits, zipFile, zipBits, author, modified, bglFile, bglBits) VALUES (@objectNa" +
    "me, @guid, @mdlFile, @bmpFile, @mdlBits, @bmpBits, @zipFile, @zipBits, @author, " +
    "@modified, @bglFile, @bglBits); SELECT objectID, objectName, guid, mdlFile, bmpF" +
    "ile, mdlBits, bmpBits, zipFile, zipBits, author, modified, bglFile, bglBits FROM" +
    " dbo.fs9_library_objects WHERE (objectID = @@IDENTITY)";
            this.sqlInsertCommand1.Connection = this.evneviaConnection;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@objectName", System.Data.SqlDbType.VarChar, 2147483647, "objectName"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@guid", System.Data.SqlDbType.VarChar, 32, "guid"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@mdlFile", System.Data.SqlDbType.VarChar, 2147483647, "mdlFile"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bmpFile", System.Data.SqlDbType.VarChar, 2147483647, "bmpFile"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@mdlBits", System.Data.SqlDbType.VarBinary, 2147483647, "mdlBits"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bmpBits", System.Data.SqlDbType.VarBinary, 2147483647, "bmpBits"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@zipFile", System.Data.SqlDbType.VarChar, 2147483647, "zipFile"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@zipBits", System.Data.SqlDbType.VarBinary, 2147483647, "zipBits"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@author", System.Data.SqlDbType.VarChar, 2147483647, "author"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@modified", System.Data.SqlDbType.DateTime, 4, "modified"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bglFile", System.Data.SqlDbType.VarChar, 2147483647, "bglFile"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bglBits", System.Data.SqlDbType.VarBinary, 2147483647, "bglBits"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT objectID, objectName, guid, mdlFile, bmpFile, mdlBits, bmpBits, zipFile, " +
    "zipBits, author, modified, bglFile, bglBits FROM dbo.fs9_library_objects WHERE (" +
    "objectName LIKE @filter)";
            this.sqlSelectCommand1.Connection = this.evneviaConnection;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@filter", System.Data.SqlDbType.VarChar, 2147483647, "objectName"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE dbo.fs9_library_objects SET objectName = @objectName, guid = @guid, mdlFile = @mdlFile, bmpFile = @bmpFile, mdlBits = @mdlBits, bmpBits = @bmpBits, zipFile = @zipFile, zipBits = @zipBits, author = @author, modified = @modified, bglFile = @bglFile, bglBits = @bglBits WHERE (objectID = @Original_objectID) AND (guid = @Original_guid OR @Original_guid IS NULL AND guid IS NULL) AND (modified = @Original_modified OR @Original_modified IS NULL AND modified IS NULL); SELECT objectID, objectName, guid, mdlFile, bmpFile, mdlBits, bmpBits, zipFile, zipBits, author, modified, bglFile, bglBits FROM dbo.fs9_library_objects WHERE (objectID = @objectID)";
            this.sqlUpdateCommand1.Connection = this.evneviaConnection;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@objectName", System.Data.SqlDbType.VarChar, 2147483647, "objectName"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@guid", System.Data.SqlDbType.VarChar, 32, "guid"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@mdlFile", System.Data.SqlDbType.VarChar, 2147483647, "mdlFile"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bmpFile", System.Data.SqlDbType.VarChar, 2147483647, "bmpFile"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@mdlBits", System.Data.SqlDbType.VarBinary, 2147483647, "mdlBits"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bmpBits", System.Data.SqlDbType.VarBinary, 2147483647, "bmpBits"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@zipFile", System.Data.SqlDbType.VarChar, 2147483647, "zipFile"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@zipBits", System.Data.SqlDbType.VarBinary, 2147483647, "zipBits"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@author", System.Data.SqlDbType.VarChar, 2147483647, "author"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@modified", System.Data.SqlDbType.DateTime, 4, "modified"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bglFile", System.Data.SqlDbType.VarChar, 2147483647, "bglFile"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bglBits", System.Data.SqlDbType.VarBinary, 2147483647, "bglBits"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_objectID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "objectID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_guid", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "guid", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_modified", System.Data.SqlDbType.DateTime, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "modified", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@objectID", System.Data.SqlDbType.Int, 4, "objectID"));
            // 
            // evneviaConnection
            // 
            this.evneviaConnection.ConnectionString = "packet size=4096;user id=<db-user>;data source=\"sql.objectlibrary.example\";persis" +
    "t security info=True;initial catalog=dravatec;password=<db-password>";
            // 
            // dataGrid1
            // 
            this.dataGrid1.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(255)), ((System.Byte)(232)));
            this.dataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dataGrid1.CaptionText = "Library Database (www.objectlibrary.example)";
            this.dataGrid1.ContextMenu = this.gridMenu;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.DataSource = this.gridDataView;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(0, 184);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(712, 200);
            this.dataGrid1.TabIndex = 3;
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.dataGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGrid1_KeyDown);
            this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
            // 
            // gridMenu
            // 
            this.gridMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuInstall});
            // 
            // mnuInstall
            // 
            this.mnuInstall.DefaultItem = true;
            this.mnuInstall.Index = 0;
            this.mnuInstall.Text = "install";
            // 
            // gridDataView
            // 
            this.gridDataView.Table = this.libDataSet1.fs9_library_objects;
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridTableStyle1.DataGrid = this.dataGrid1;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn2,
            this.dataGridTextBoxColumn3,
            this.dataGridTextBoxColumn4,
            this.dataGridTextBoxColumn5,
            this.dataGridTextBoxColumn6,
            this.dataGridTextBoxColumn7});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "";
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.MappingName = "objectID";
            this.dataGridTextBoxColumn1.ReadOnly = true;
            this.dataGridTextBoxColumn1.Width = 75;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.MappingName = "objectName";
            this.dataGridTextBoxColumn2.Width = 175;
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.Format = "";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.MappingName = "";
            this.dataGridTextBoxColumn3.Width = 75;
            // 
            // dataGridTextBoxColumn4
            // 
            this.dataGridTextBoxColumn4.Format = "";
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.MappingName = "";
            this.dataGridTextBoxColumn4.Width = 75;
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.Format = "";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.MappingName = "";
            this.dataGridTextBoxColumn5.Width = 75;
            // 
            // dataGridTextBoxColumn6
            // 
            this.dataGridTextBoxColumn6.Format = "";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            this.dataGridTextBoxColumn6.MappingName = "";
            this.dataGridTextBoxColumn6.Width = 75;
            // 
            // dataGridTextBoxColumn7
            // 
            this.dataGridTextBoxColumn7.Format = "";
            this.dataGridTextBoxColumn7.FormatInfo = null;
            this.dataGridTextBoxColumn7.MappingName = "";
            this.dataGridTextBoxColumn7.Width = 75;
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(128, 8);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(112, 20);
            this.txtFilter.TabIndex = 4;
            this.txtFilter.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 8);
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            this.label5.Text = "search filter";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(3, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(178, 149);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(528, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(184, 168);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // oleDbDataAdapter1
            // 
            this.oleDbDataAdapter1.DeleteCommand = this.oleDbDeleteCommand1;
            this.oleDbDataAdapter1.InsertCommand = this.oleDbInsertCommand1;
            this.oleDbDataAdapter1.SelectCommand = this.oleDbSelectCommand1;
            this.oleDbDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "fs9_library_objects", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("author", "author"),
                        new System.Data.Common.DataColumnMapping("bglBits", "bglBits"),
                        new System.Data.Common.DataColumnMapping("bglFile", "bglFile"),
                        new System.Data.Common.DataColumnMapping("bmpBits", "bmpBits"),
                        new System.Data.Common.DataColumnMapping("bmpFile", "bmpFile"),
                        new System.Data.Common.DataColumnMapping("guid", "guid"),
                        new System.Data.Common.DataColumnMapping("lifeScale", "lifeScale"),
                        new System.Data.Common.DataColumnMapping("mdlBits", "mdlBits"),
                        new System.Data.Common.DataColumnMapping("mdlFile", "mdlFile"),
                        new System.Data.Common.DataColumnMapping("modified", "modified"),
                        new System.Data.Common.DataColumnMapping("objectID", "objectID"),
                        new System.Data.Common.DataColumnMapping("objectName", "objectName"),
                        new System.Data.Common.DataColumnMapping("oglBits", "oglBits"),
                        new System.Data.Common.DataColumnMapping("oglFile", "oglFile"),
                        new System.Data.Common.DataColumnMapping("zipBits", "zipBits"),
                        new System.Data.Common.DataColumnMapping("zipFile", "zipFile")})});
            this.oleDbDataAdapter1.UpdateCommand = this.oleDbUpdateCommand1;
            // 
            // oleDbDeleteCommand1
            // 
            this.oleDbDeleteCommand1.CommandText = @"DELETE FROM fs9_library_objects WHERE (objectID = ?) AND (author = ? OR ? IS NULL AND author IS NULL) AND ([guid] = ? OR ? IS NULL AND [guid] IS NULL) AND (lifeScale = ? OR ? IS NULL AND lifeScale IS NULL) AND (modified = ? OR ? IS NULL AND modified IS NULL) AND (objectName = ? OR ? IS NULL AND objectName IS NULL)";
            this.oleDbDeleteCommand1.Connection = this.oleDbConnection1;
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_objectID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "objectID", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_author", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "author", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_author1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "author", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_guid", System.Data.OleDb.OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "guid", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_guid1", System.Data.OleDb.OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "guid", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_lifeScale", System.Data.OleDb.OleDbType.Single, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "lifeScale", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_lifeScale1", System.Data.OleDb.OleDbType.Single, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "lifeScale", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_modified", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "modified", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_modified1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "modified", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_objectName", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "objectName", System.Data.DataRowVersion.Original, null));
            this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_objectName1", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "objectName", System.Data.DataRowVersion.Original, null));
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database " +
    "Locking Mode=1;Jet OLEDB:Database Password=;Data Source=\"dravatec.mdb\";Passwor" +
    "d=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Micros" +
    "oft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Prope" +
    "rties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create Sys" +
    "tem Database=False;Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:Compac" +
    "t Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
            // 
            // oleDbInsertCommand1
            // 
            this.oleDbInsertCommand1.CommandText = "INSERT INTO fs9_library_objects(author, bglBits, bglFile, bmpBits, bmpFile, [gui" +
    "d], lifeScale, mdlBits, mdlFile, modified, objectName, oglBits, oglFile, zipBits" +
    ", zipFile) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this.oleDbInsertCommand1.Connection = this.oleDbConnection1;
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("author", System.Data.OleDb.OleDbType.VarWChar, 50, "author"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("bglBits", System.Data.OleDb.OleDbType.VarBinary, 0, "bglBits"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("bglFile", System.Data.OleDb.OleDbType.VarWChar, 0, "bglFile"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("bmpBits", System.Data.OleDb.OleDbType.VarBinary, 0, "bmpBits"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("bmpFile", System.Data.OleDb.OleDbType.VarWChar, 0, "bmpFile"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("guid", System.Data.OleDb.OleDbType.VarWChar, 32, "guid"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("lifeScale", System.Data.OleDb.OleDbType.Single, 0, "lifeScale"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("mdlBits", System.Data.OleDb.OleDbType.VarBinary, 0, "mdlBits"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("mdlFile", System.Data.OleDb.OleDbType.VarWChar, 0, "mdlFile"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("modified", System.Data.OleDb.OleDbType.DBDate, 0, "modified"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("objectName", System.Data.OleDb.OleDbType.VarWChar, 64, "objectName"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("oglBits", System.Data.OleDb.OleDbType.VarBinary, 0, "oglBits"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("oglFile", System.Data.OleDb.OleDbType.VarWChar, 0, "oglFile"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("zipBits", System.Data.OleDb.OleDbType.VarBinary, 0, "zipBits"));
            this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("zipFile", System.Data.OleDb.OleDbType.VarWChar, 0, "zipFile"));
            // 
            // oleDbSelectCommand1
            // 
            this.oleDbSelectCommand1.CommandText = "SELECT author, bglBits, bglFile, bmpBits, bmpFile, [guid], lifeScale, mdlBits, md" +
    "lFile, modified, objectID, objectName, oglBits, oglFile, zipBits, zipFile FROM f" +
    "s9_library_objects WHERE (objectName LIKE ?)";
            this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
            this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("objectName", System.Data.OleDb.OleDbType.VarWChar, 64, "objectName"));
            // 
            // oleDbUpdateCommand1
            // 
            this.oleDbUpdateCommand1.CommandText = @"UPDATE fs9_library_objects SET author = ?, bglBits = ?, bglFile = ?, bmpBits = ?, bmpFile = ?, [guid] = ?, lifeScale = ?, mdlBits = ?, mdlFile = ?, modified = ?, objectName = ?, oglBits = ?, oglFile = ?, zipBits = ?, zipFile = ? WHERE (objectID = ?) AND (author = ? OR ? IS NULL AND author IS NULL) AND ([guid] = ? OR ? IS NULL AND [guid] IS NULL) AND (lifeScale = ? OR ? IS NULL AND lifeScale IS NULL) AND (modified = ? OR ? IS NULL AND modified IS NULL) AND (objectName = ? OR ? IS NULL AND objectName IS NULL)";
            this.oleDbUpdateCommand1.Connection = this.oleDbConnection1;
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("author", System.Data.OleDb.OleDbType.VarWChar, 50, "author"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("bglBits", System.Data.OleDb.OleDbType.VarBinary, 0, "bglBits"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("bglFile", System.Data.OleDb.OleDbType.VarWChar, 0, "bglFile"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("bmpBits", System.Data.OleDb.OleDbType.VarBinary, 0, "bmpBits"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("bmpFile", System.Data.OleDb.OleDbType.VarWChar, 0, "bmpFile"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("guid", System.Data.OleDb.OleDbType.VarWChar, 32, "guid"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("lifeScale", System.Data.OleDb.OleDbType.Single, 0, "lifeScale"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("mdlBits", System.Data.OleDb.OleDbType.VarBinary, 0, "mdlBits"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("mdlFile", System.Data.OleDb.OleDbType.VarWChar, 0, "mdlFile"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("modified", System.Data.OleDb.OleDbType.DBDate, 0, "modified"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("objectName", System.Data.OleDb.OleDbType.VarWChar, 64, "objectName"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("oglBits", System.Data.OleDb.OleDbType.VarBinary, 0, "oglBits"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("oglFile", System.Data.OleDb.OleDbType.VarWChar, 0, "oglFile"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("zipBits", System.Data.OleDb.OleDbType.VarBinary, 0, "zipBits"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("zipFile", System.Data.OleDb.OleDbType.VarWChar, 0, "zipFile"));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_objectID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "objectID", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_author", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "author", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_author1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "author", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_guid", System.Data.OleDb.OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "guid", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_guid1", System.Data.OleDb.OleDbType.VarWChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "guid", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_lifeScale", System.Data.OleDb.OleDbType.Single, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "lifeScale", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_lifeScale1", System.Data.OleDb.OleDbType.Single, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "lifeScale", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_modified", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "modified", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_modified1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "modified", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_objectName", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "objectName", System.Data.DataRowVersion.Original, null));
            this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_objectName1", System.Data.OleDb.OleDbType.VarWChar, 64, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "objectName", System.Data.DataRowVersion.Original, null));
            // 
            // comboDataSource
            // 
            this.comboDataSource.BackColor = System.Drawing.SystemColors.Window;
            this.comboDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataSource.Items.AddRange(new object[] {
            "local database",
            "www.objectlibrary.example server"});
            this.comboDataSource.Location = new System.Drawing.Point(3, 16);
            this.comboDataSource.Name = "comboDataSource";
            this.comboDataSource.Size = new System.Drawing.Size(266, 21);
            this.comboDataSource.TabIndex = 9;
            this.comboDataSource.SelectedIndexChanged += new System.EventHandler(this.comboDataSource_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboDataSource);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(8, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 112);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "data source";
            this.groupBox2.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 48);
            this.label1.TabIndex = 13;
            this.label1.Text = "Note:  Objects can only be selected from the Local Library Database.  Use the Inst" +
    "all button to install objects to your local computer.";
            // 
            // gridToolbar
            // 
            this.gridToolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.gridToolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbBtnSelectEntry,
            this.tbBtnCommit,
            this.tbBtnDeleteEntry,
            this.tbBtnInstallLocal,
            this.tbBtnExtractEntry,
            this.tbBtnClearBits});
            this.gridToolbar.ButtonSize = new System.Drawing.Size(16, 16);
            this.gridToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridToolbar.DropDownArrows = true;
            this.gridToolbar.ImageList = this.gridTbImageList;
            this.gridToolbar.Location = new System.Drawing.Point(0, 391);
            this.gridToolbar.Name = "gridToolbar";
            this.gridToolbar.ShowToolTips = true;
            this.gridToolbar.Size = new System.Drawing.Size(712, 28);
            this.gridToolbar.TabIndex = 12;
            this.gridToolbar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.gridToolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.gridToolbar_ButtonClick);
            // 
            // tbBtnSelectEntry
            // 
            this.tbBtnSelectEntry.ImageIndex = 2;
            this.tbBtnSelectEntry.Text = "Select";
            this.tbBtnSelectEntry.ToolTipText = "Closes the form, selecting the current row in the Library Database.";
            // 
            // tbBtnCommit
            // 
            this.tbBtnCommit.ImageIndex = 0;
            this.tbBtnCommit.Text = "Save";
            this.tbBtnCommit.ToolTipText = "Commit the modifications to the database.";
            // 
            // tbBtnDeleteEntry
            // 
            this.tbBtnDeleteEntry.ImageIndex = 1;
            this.tbBtnDeleteEntry.Text = "Delete";
            this.tbBtnDeleteEntry.ToolTipText = "Deletes the selected entry from the database.  The delete is permanent after the" +
    " \"Save\" button is pressed.";
            // 
            // tbBtnInstallLocal
            // 
            this.tbBtnInstallLocal.ImageIndex = 3;
            this.tbBtnInstallLocal.Text = "Install";
            this.tbBtnInstallLocal.ToolTipText = "Installs a copy of the selected entry to the local library. ";
            // 
            // tbBtnExtractEntry
            // 
            this.tbBtnExtractEntry.ImageIndex = 4;
            this.tbBtnExtractEntry.Text = "Extract MDL";
            this.tbBtnExtractEntry.ToolTipText = "Extract the MDL file to a folder on the local filesystem. ";
            // 
            // tbBtnClearBits
            // 
            this.tbBtnClearBits.ImageIndex = 1;
            this.tbBtnClearBits.Text = "Clear Data";
            this.tbBtnClearBits.ToolTipText = "Clears the saved MDL, BMP, and ZIP data from the entry, leaving the name and GUID" +
    " intact. ";
            // 
            // gridTbImageList
            // 
            this.gridTbImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.gridTbImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.gridTbImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("gridTbImageList.ImageStream")));
            this.gridTbImageList.TransparentColor = System.Drawing.Color.White;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(288, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 104);
            this.label2.TabIndex = 13;
            this.label2.Text = "Select the library object from the table below.  You can create new entries, assi" +
    "gn an objectName, MDL file, and textures.  To assign the preview image, press CT" +
    "RL-V with an image on the clipboard.";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileImport,
            this.mnuFileExit,
            this.mnuFileExportXML});
            this.menuItem1.Text = "&File";
            // 
            // mnuFileImport
            // 
            this.mnuFileImport.Index = 0;
            this.mnuFileImport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileImportXML,
            this.mnuImportRwy12Xml});
            this.mnuFileImport.Text = "&Import";
            // 
            // mnuFileImportXML
            // 
            this.mnuFileImportXML.Index = 0;
            this.mnuFileImportXML.Text = "&Import XML";
            this.mnuFileImportXML.Visible = false;
            this.mnuFileImportXML.Click += new System.EventHandler(this.mnuFileImportXML_Click);
            // 
            // mnuImportRwy12Xml
            // 
            this.mnuImportRwy12Xml.Index = 1;
            this.mnuImportRwy12Xml.Text = "Import RWY12 XML...";
            this.mnuImportRwy12Xml.Click += new System.EventHandler(this.mnuImportRwy12Xml_Click);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Index = 1;
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuFileExportXML
            // 
            this.mnuFileExportXML.Index = 2;
            this.mnuFileExportXML.Text = "&Export XML";
            this.mnuFileExportXML.Visible = false;
            this.mnuFileExportXML.Click += new System.EventHandler(this.mnuFileExportXML_Click);
            // 
            // oleDbConnection3
            // 
            this.oleDbConnection3.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database " +
    "Locking Mode=1;Jet OLEDB:Database Password=;Data Source=\"L:\\FS Architect Managem" +
    "ent\\databases\\dravatec_build6.mdb\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB" +
    ":Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System" +
    " database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Share Deny None;Jet OLED" +
    "B:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don\'t C" +
    "opy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User I" +
    "D=Admin;Jet OLEDB:Encrypt Database=False";
            // 
            // FS9LibManagerForm
            // 
            this.AcceptButton = this.btnSearchLibrary;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(712, 419);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gridToolbar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.btnSearchLibrary);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "FS9LibManagerForm";
            this.Text = "Library Object Manager";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FS9LibManagerForm_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FS9LibManagerForm_Closing);
            this.Load += new System.EventHandler(this.FS9LibManagerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.libDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// STAThread is required because the clipboard and the common file and folder dialogs
			// need a single-threaded apartment.
			Application.Run(new FS9LibManagerForm());
		}

		/// <summary>
		/// Enter also triggers this handler, because the button is the form's AcceptButton.
		/// </summary>
		private void btnSearchLibrary_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Both adapters get the same pattern, e.g. "tower" becomes "%tower%", which
				// matches any objectName containing tower; only the current adapter actually
				// fills.
				sqlDataAdapter1.SelectCommand.Parameters["@filter"].Value = "%"+txtFilter.Text+"%";
				oleDbDataAdapter1.SelectCommand.Parameters["objectName"].Value = "%"+txtFilter.Text+"%";
				libDataSet1.Clear();
				_currentDbDataAdapter.Fill(libDataSet1);
			}
			catch(Exception SQLE)
			{
				// The whole exception text is shown, including its stack trace.
				MessageBox.Show(SQLE.ToString());
			}
		}

		/// <summary>
		/// Writes the row's mdlBits to outFolder under its trimmed mdlFile name, skipping empty
		/// data. It returns true even when no row has this ID, and false on any exception, for
		/// example a DBNull bits value failing the byte[] cast or a name that leaves the folder.
		/// </summary>
		private bool ExtractMdlFile (int objectId, string outFolder)
		{
			try
			{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectId.ToString());
				// Normalised so that PathInFolder compares full paths.
				outFolder = Path.GetFullPath(outFolder);
				foreach (DataRow dr in foundRows)
				{
					string outFile = PathInFolder(outFolder, dr["mdlFile"].ToString().Trim());
					if (((byte[])dr["mdlBits"]).Length > 0)
					{
						DataManipHelper.DataManipHelper.SaveImageDataToFile(outFile, (byte[])dr["mdlBits"], ((byte[])dr["mdlBits"]).Length);
					}
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}


		/// <summary>
		/// Public wrapper over ExtractMdlFile with the same result.
		/// </summary>
		public bool SaveMdlFile (int objectID, string outFolder)
		{
			return ExtractMdlFile (objectID, outFolder);
		}

		/// <summary>
		/// Example: folder C:\out gives root C:\out\; "a.mdl" resolves to C:\out\a.mdl and is
		/// returned, while "..\x.mdl" resolves to C:\x.mdl, fails the prefix test and throws.
		/// Appending the separator keeps a sibling such as C:\outer from matching. An empty name
		/// returns the folder path itself.
		/// </summary>
		private static string PathInFolder(string folder, string fileName)
		{
			string root = Path.GetFullPath(folder + Path.DirectorySeparatorChar);
			string full = Path.GetFullPath(root + fileName);
			if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
				throw new IOException("The file name points outside of the output folder: " + fileName);
			return full;
		}

		/// <summary>
		/// Same steps as ExtractMdlFile, but for the bglFile and bglBits columns.
		/// </summary>
		private bool ExtractBglFile (int objectId, string outFolder)
		{
			try
			{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectId.ToString());
				outFolder = Path.GetFullPath(outFolder);
				foreach (DataRow dr in foundRows)
				{
					string outFile = PathInFolder(outFolder, dr["bglFile"].ToString().Trim());
					if (((byte[])dr["bglBits"]).Length > 0)
					{
						DataManipHelper.DataManipHelper.SaveImageDataToFile(outFile, (byte[])dr["bglBits"], ((byte[])dr["bglBits"]).Length);
					}
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}



		/// <summary>
		/// Drops any directory part from the stored name, writes the archive into outFolder,
		/// unpacks it there with SimpleZip, then deletes the archive. Rows with an empty name are
		/// skipped. Unlike the other extractors, a failure is shown in a warning box before false
		/// is returned.
		/// </summary>
		private bool ExtractZipFile (int objectId, string outFolder)
		{
			try
			{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectId.ToString());
				outFolder = Path.GetFullPath(outFolder);
				foreach (DataRow dr in foundRows)
				{
					string outFile = dr["zipFile"].ToString().Trim();
					outFile = Path.GetFileName(outFile);
					if (outFile.Length > 0)
					{
						outFile = Path.Combine(outFolder, outFile);
						if (((byte[])dr["zipBits"]).Length > 0)
						{
							DataManipHelper.DataManipHelper.SaveImageDataToFile(outFile, (byte[])dr["zipBits"], ((byte[])dr["zipBits"]).Length);
							SimpleZip.SimpleZip.ExtractZip(outFile, outFolder);
							// The delete comes after extraction, so the archive is gone only if
							// unpacking did not throw.
							File.Delete(outFile);
						}
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "Extract Zip File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		/// <summary>
		///		Extract the Scenery Files for an Object to local folders.
		/// </summary>
		/// <param name="objectId">The ID of the object to extract, from FS9LibManager.SelectedObjectID</param>
		/// <param name="sceneryFolder">Output Destination for MDL and BGL files.</param>
		/// <param name="textureFolder">Output Destination for Textures</param>
		/// <returns>True if successful</returns>
		public bool	ExtractSceneryFiles (int objectId, string sceneryFolder, string textureFolder)
		{
			// The results are OR-ed, so true means at least one of the three steps succeeded; for
			// example, a failed MDL and a written BGL still give true. An ID with no loaded row
			// also gives true, because the loops do nothing.
			bool retVal;

			sceneryFolder =	Path.GetFullPath(sceneryFolder);
			textureFolder =	Path.GetFullPath(textureFolder);
			retVal =  ExtractMdlFile (objectId, sceneryFolder);
			retVal |= ExtractBglFile (objectId, sceneryFolder);
			retVal |= ExtractZipFile (objectId, textureFolder);
			return retVal;
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Every cell move refreshes the preview. Moving into a file-name column of an editable
		/// view opens a file dialog at once, and the chosen file's name and bytes go into the
		/// current row.
		/// </summary>
		private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
		{
			DataGridCell		aGridCell;
			DataTable			aTable;
			DataView			aDataView;
			DataRow				thisRow = null;

			aGridCell = dataGrid1.CurrentCell;
			aDataView = (DataView)dataGrid1.DataSource;
			aTable = aDataView.Table;
			thisRow = dataGrid1.CurrentDataRow;
			if (thisRow != null)
			{
				ViewSelectedImage ();
				// The column name is looked up in the table by the grid's column number.
				if (aTable.Columns[aGridCell.ColumnNumber].ColumnName == "mdlFile" && aDataView.AllowEdit)
				{
					// Import a new MDL File.
					if (ImportFileUsingDialog ("MDL Files|*.mdl||", thisRow, "mdlFile", "mdlBits", false))
					{
						// The "N" format gives 32 hex digits without hyphens, which fits the
						// 32-character guid column in both databases.
						System.Guid sceneUuid = System.Guid.NewGuid();
						thisRow["guid"]=sceneUuid.ToString("N");
					}
				}
				else if (aTable.Columns[aGridCell.ColumnNumber].ColumnName == "bmpFile" && aDataView.AllowEdit)
				{
					// Import a new Bitmap File
					ImportFileUsingDialog ("Image Files|*.bmp;*.jpg||", thisRow, "bmpFile", "bmpBits", false);
				}	
				else if (aTable.Columns[aGridCell.ColumnNumber].ColumnName == "zipFile" && aDataView.AllowEdit)
				{
					// Import a new zip file
					ImportFileUsingDialog ("ZIP Files|*.zip||", thisRow, "zipFile", "zipBits", false);
				}
				else if (aTable.Columns[aGridCell.ColumnNumber].ColumnName == "bglFile" && aDataView.AllowEdit)
				{
					// Import a new bgl file
					ImportFileUsingDialog ("BGL Files|*.bgl||", thisRow, "bglFile", "bglBits", false);
				}
				else if (aTable.Columns[aGridCell.ColumnNumber].ColumnName == "oglFile" && aDataView.AllowEdit)
				{
					// Import a new ogl file
					ImportFileUsingDialog ("OGL Files|*.ogl||", thisRow, "oglFile", "oglBits", false);
				}
			}
		}

		/// <summary>
		/// Abort callback required by GetThumbnailImage; returning false means the thumbnail is
		/// never aborted.
		/// </summary>
		public bool ThumbnailCallback()
		{
			return false;
		}

		/// <summary>
		/// Scales the clipboard bitmap to 96x96 (aspect ratio not kept), encodes it as JPEG and
		/// stores the bytes, naming the file after the object: "Hangar" becomes "Hangar.jpg". It
		/// does nothing when neither format is present and always returns true.
		/// </summary>
		protected bool ImportImageUsingClipboard (DataRow dr, string nameColumn, string bitsColumn)
		{
			IDataObject iData = Clipboard.GetDataObject();
			string [] fmts = iData.GetFormats();
			foreach (string format in fmts)
			{
				if (format=="System.Drawing.Bitmap" || format=="PNG")
				{
					// Get the Data
					System.Drawing.Bitmap clipBitmap = (System.Drawing.Bitmap)iData.GetData("System.Drawing.Bitmap");

					// Resize the Image:
					Bitmap.GetThumbnailImageAbort myCallback = new Bitmap.GetThumbnailImageAbort(ThumbnailCallback);
					Image thumbnailImage = clipBitmap.GetThumbnailImage(96, 96, myCallback, IntPtr.Zero);

					// Convert It to a Byte[] Blob:
					System.IO.MemoryStream jpegStream = new System.IO.MemoryStream();
					thumbnailImage.Save(jpegStream, System.Drawing.Imaging.ImageFormat.Jpeg);
					dr[bitsColumn] = jpegStream.ToArray();
					dr[nameColumn] = dr["objectName"].ToString()+".jpg";
				}
			}
			return true;
		}

        /// <summary>
        /// Returns true only when the user confirms a file. bFullPath chooses between storing the
        /// full path and just the file name; every call shown passes false.
        /// </summary>
        protected bool ImportFileUsingDialog(string filterString, DataRow dr, string nameColumn, string bitsColumn, bool bFullPath)
        {
            OpenFileDialog theDialog = new OpenFileDialog();

            theDialog.RestoreDirectory = true;
            theDialog.ReadOnlyChecked = true;
            theDialog.Filter = filterString;

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName;
                fileName = theDialog.FileName;
                if (bFullPath)
                    dr[nameColumn] = fileName;
                else
                    dr[nameColumn] = Path.GetFileName(fileName);
                Byte[] fileBits;
                int fileSize;
                DataManipHelper.DataManipHelper.LoadImageDataFromFile(fileName, out fileBits, out fileSize);
                dr[bitsColumn] = fileBits;
                return true;
            }
            return false;
        }
		private void btnClearBits_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Meaningful after the dialog has returned OK from the Select button.
		/// </summary>
		public int SelectedObjectID
		{
			get{ return _selectedObjectID; }
		}

		/// <summary>
		/// Shows the form modally for COM callers; the result is OK only when DataGridSelectEntry
		/// closed it.
		/// </summary>
		public System.Windows.Forms.DialogResult IShowDialog()
		{
			return this.ShowDialog();
		}

		public string MdlFolder
		{
			get{ return _mdlFolder; }
			set{ _mdlFolder = value; }
		}

		/// <summary>
		/// With no matching loaded row, foundRows[0] throws and an empty string is returned.
		/// </summary>
		public string LookupUuid (int objectID)
		{
			try{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectID.ToString());
				DataRow dr = foundRows[0];
				return dr["guid"].ToString();
			}
			catch (Exception){
				return "";
			}
		}

		/// <summary>
		/// Same lookup pattern as LookupUuid, returning the stored MDL name untrimmed.
		/// </summary>
		public string LookupMdlFile (int objectID)
		{
			try{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectID.ToString());
				DataRow dr = foundRows[0];
				return dr["mdlFile"].ToString();
			}
			catch (Exception){
				return "";
			}
		}

		/// <summary>
		/// Same lookup pattern; the SQL select does not fetch oglFile, so rows from the server
		/// source may give an empty string here.
		/// </summary>
		public string LookupOglFile (int objectID)
		{
			try{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectID.ToString());
				DataRow dr = foundRows[0];
				return dr["oglFile"].ToString();
			}
			catch (Exception){
				return "";
			}
		}

		/// <summary>
		/// Single quotes are doubled so the name stays one string literal: Bob's Hangar becomes
		/// 'Bob''s Hangar'. No wildcards are added, so this is an exact match unless the name
		/// itself contains * or %. A null name searches for an empty one, and no match gives -999.
		/// </summary>
		public int LookupID (string objectName)
		{
			try{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectName LIKE '"+(objectName == null ? "" : objectName.Replace("'", "''"))+"'");
				DataRow dr = foundRows[0];
				return (int)dr["objectID"];
			}
			catch (Exception){
				return -999;
			}
		}

		/// <summary>
		/// Same lookup pattern, with surrounding spaces trimmed from the name.
		/// </summary>
		public string LookupName (int objectID)
		{
			try{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectID.ToString());
				DataRow dr = foundRows[0];
				return dr["objectName"].ToString().Trim();
			}
			catch (Exception){
				return "";
			}
		}

		/// <summary>
		/// Finds the first row whose mdlFile equals the given name exactly and writes its bytes
		/// under that name inside outFolder. It returns false when nothing matches, when the name
		/// resolves outside the folder, or when the bits are null.
		/// </summary>
		public bool SaveMdlFileByName(string mdlFile, string outFolder)
		{
			try
			{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("mdlFile = '"+(mdlFile == null ? "" : mdlFile.Replace("'", "''"))+"'");
				DataRow dr = foundRows[0];

				// Write the MDL File:
				mdlFile = PathInFolder(outFolder, mdlFile);
				DataManipHelper.DataManipHelper.SaveImageDataToFile(mdlFile, (byte[])dr["mdlBits"], ((byte[])dr["mdlBits"]).Length);
				return true;
			}
			catch (Exception) 
			{
				return false;
			}
		}

		private void btnSelectEntry_Click(object sender, System.EventArgs e)
		{
		}

		private void ViewSelectedImage ()
		{
			try
			{
				DataRow thisRow;
				thisRow = dataGrid1.CurrentDataRow;

				// DBNull's string form is empty, while a byte array's string form is its type
				// name, so this test separates missing data from present data.
				if (thisRow["bmpBits"].ToString().Length > 0)
				{
					Byte[] myByte;

					myByte = (Byte[])thisRow["bmpBits"];

					System.IO.MemoryStream memStream = new System.IO.MemoryStream(myByte);
				
					Bitmap theBitmap = new Bitmap(memStream);
					pictureBox1.Image = theBitmap;
				}
				else
					pictureBox1.Image = null;
			}
			catch (Exception)
			{
				// Any failure clears the preview, including a null current row or bytes that are
				// not a decodable image.
				pictureBox1.Image = null;
			}
		}

		private void comboDataSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			InitializeDataSource (comboDataSource.SelectedIndex);
		}

		/// <summary>
		/// Index 1 selects the server and any other value, including -1, selects the local
		/// database. Each switch reloads with the current filter text. The adapter field is changed
		/// before Fill, so after a failed fill it still points to the new source.
		/// </summary>
		public void InitializeDataSource (int index)
		{
			try
			{
				switch (index)
				{
					// In server mode, Install is shown and Select hidden, and editing depends on
					// _bAdmin.
					case 1:
						tbBtnInstallLocal.Visible = true;
						tbBtnSelectEntry.Visible = false;
						tbBtnCommit.Visible = _bAdmin;
						tbBtnDeleteEntry.Visible = _bAdmin;
						tbBtnClearBits.Visible = _bAdmin;
						_currentDbDataAdapter = sqlDataAdapter1;
						sqlDataAdapter1.SelectCommand.Parameters["@filter"].Value = "%"+txtFilter.Text+"%";
						libDataSet1.Clear();
						_currentDbDataAdapter.Fill(libDataSet1);
						gridDataView.AllowDelete = _bAdmin;
						gridDataView.AllowEdit = _bAdmin;
						gridDataView.AllowNew = _bAdmin;
						break;
					// In local mode, everything is editable and Select is available.
					default:
						tbBtnInstallLocal.Visible = false;
						tbBtnSelectEntry.Visible = true;
						tbBtnCommit.Visible = true;
						tbBtnDeleteEntry.Visible = true;
						tbBtnClearBits.Visible = true;
						_currentDbDataAdapter = oleDbDataAdapter1;
						oleDbDataAdapter1.SelectCommand.Parameters["objectName"].Value = "%"+txtFilter.Text+"%";
						libDataSet1.Clear();
						_currentDbDataAdapter.Fill(libDataSet1);
						gridDataView.AllowDelete = true;
						gridDataView.AllowEdit = true;
						gridDataView.AllowNew = true;
						break;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void FS9LibManagerForm_Load(object sender, System.EventArgs e)
		{
			// Selects the first entry, the local database, by its text.
			comboDataSource.Text = comboDataSource.Items[0].ToString();
		}

		/// <summary>
		/// Buttons are matched by identity; any button not listed reaches the "Invalid Button"
		/// message.
		/// </summary>
		private void gridToolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(tbBtnCommit))
			{
				DataGridCommit();
				return;
			}

			if (e.Button.Equals(tbBtnClearBits))
			{
				DataGridClearBits ();
				return;
			}

			if (e.Button.Equals(tbBtnExtractEntry))
			{
				DataGridExtract();
				return;
			}

			if (e.Button.Equals(tbBtnInstallLocal))
			{
				DataGridInstallLocal ();
				return;
			}

			if (e.Button.Equals(tbBtnDeleteEntry))
			{
				DataGridDeleteEntry();
				return;
			}

			if (e.Button.Equals(tbBtnSelectEntry))
			{
				DataGridSelectEntry();
				return;
			}

			MessageBox.Show("Invalid Button");
		}

		private void DataGridDeleteEntry()
		{
			DataView aDataView = (DataView)dataGrid1.DataSource;
			DataRow dr = dataGrid1.CurrentDataRow;
			// Asks for confirmation before checking permission, so the question appears even when
			// delete is then refused.
			if (MessageBox.Show("This operation cannot be undone.  " +
				"Are you sure you wish to delete "+dr["objectName"].ToString().Trim() +"?", "Delete, Are you Sure?",
				MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;

			if (aDataView.AllowDelete)
			{
				dr.Delete();
				// Update sends every pending change in the dataset, not only this delete, so
				// unsaved edits are written too.
				_currentDbDataAdapter.Update(libDataSet1);
			}
			else
				MessageBox.Show ("Delete is not allowed.", "Unable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			
		}

		/// <summary>
		/// Stores the ID and closes with OK; the Closing handler then refills the dataset without
		/// the filter.
		/// </summary>
		private void DataGridSelectEntry()
		{
			DataRow dr = dataGrid1.CurrentDataRow;
			_selectedObjectID = (int)dr["objectID"];
			DialogResult = DialogResult.OK;
			Close();
		}

		private void DataGridInstallLocal ()
		{
			DataRow dr = dataGrid1.CurrentDataRow;
			LibDataSet lds = new LibDataSet();
			// The copy goes into a fresh dataset, where it is an Added row, so the OleDb adapter
			// inserts it into the local database whichever source is current. ItemArray relies on
			// both tables having the same column order, and the insert command lists no objectID,
			// so the copied ID is not sent.
			DataRow newRow = lds.Tables[0].NewRow();
			newRow.ItemArray = dr.ItemArray;
			lds.Tables[0].Rows.Add(newRow);
			oleDbDataAdapter1.Update(lds);
			MessageBox.Show("The object has been installed to the local database source.", "Sucess", MessageBoxButtons.OK);
		}

		private void DataGridExtract ()
		{
			DataRow dr = dataGrid1.CurrentDataRow;
			FolderBrowserDialog fbDialog = new FolderBrowserDialog();
			fbDialog.Description = "Select output folder for MDL file.";
			if (fbDialog.ShowDialog()==DialogResult.OK)
			{
				// The MDL is saved and the texture zip is unpacked into the same chosen folder.
				// The BGL is not extracted here, and both results are ignored.
				string outFolder = fbDialog.SelectedPath;
				SaveMdlFile ((int)dr["objectID"], outFolder);
				ExtractZipFile ((int)dr["objectID"], outFolder);
			}
		}

		private void DataGridClearBits()
		{
			DataRow dr = dataGrid1.CurrentDataRow;
			DataView aDataView = dataGrid1.DataSource	as DataView;
			if (aDataView.AllowEdit)
			{
				if (dr != null)
				{
					// Changes are in memory only until Save commits them; the BGL and OGL columns,
					// name and guid stay untouched.
					dr["mdlFile"]=DBNull.Value;
					dr["bmpFile"]=DBNull.Value;
					dr["zipFile"]=DBNull.Value;
					dr["mdlBits"]=DBNull.Value;
					dr["bmpBits"]=DBNull.Value;
					dr["zipBits"]=DBNull.Value;
				}
			}
		}

		private void DataGridCommit()
		{
			try
			{
				// After the update the dataset is cleared and refilled, so rows show the values
				// the database now holds. Only these two exception types are caught here, and
				// others such as SqlException propagate.
				_currentDbDataAdapter.Update(gridDataView.Table.DataSet);
				gridDataView.Table.DataSet.Clear();
				_currentDbDataAdapter.Fill(gridDataView.Table.DataSet);
			}
			catch(System.InvalidOperationException IOE){
				MessageBox.Show(IOE.ToString());
			}
			catch(System.Data.OleDb.OleDbException ODE){
				MessageBox.Show(ODE.ToString());
			}
		}

		private void FS9LibManagerForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees this chord before the focused control. Reapplying
			// the data source refetches the rows under the new mode.
			if (e.Control && e.Alt && e.KeyCode == Keys.A)
			{//Control Alt A, Toggle Admin Mode
				_bAdmin=!_bAdmin;
				InitializeDataSource(comboDataSource.SelectedIndex);
			}
		}

		private void dataGrid1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The pasted thumbnail goes into the BMP columns without checking whether the view
			// allows editing.
			if (e.Control && e.KeyCode == Keys.V)
			{
				DataRow dr = dataGrid1.CurrentDataRow;
				if (dr != null)
				{
					ImportImageUsingClipboard (dr, "bmpFile", "bmpBits");
					ViewSelectedImage ();
				}
			}
		}

		/// <summary>
		/// Like SaveMdlFile, but for the OGL columns and using the untrimmed name. It returns false
		/// when the ID or the bytes are missing, or when the name leads outside the folder.
		/// </summary>
		public bool SaveOglFile (int objectID, string outFolder)
		{
			try
			{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectID.ToString());
				DataRow dr = foundRows[0];

				// Write the OGL File:
				string oglFile;
				oglFile = dr["oglFile"].ToString();
				oglFile = PathInFolder(outFolder, oglFile);
				DataManipHelper.DataManipHelper.SaveImageDataToFile(oglFile, (byte[])dr["oglBits"], ((byte[])dr["oglBits"]).Length);
				return true;
			}
			catch (Exception) 
			{
				return false;
			}
		}

		public float LookupScale (int objectID)
		{
			try
			{
				DataRow[] foundRows;

				foundRows = libDataSet1.Tables[0].Select("objectID = "+objectID.ToString());
				DataRow dr = foundRows[0];
				// Unboxing needs an exact float, so a DBNull or a missing row throws and the
				// default scale 1 is returned.
				return (float)dr["lifeScale"];
			}
			catch (Exception) 
			{
				return 1;
			}
		}

		/// <summary>
		/// The lookup methods read only loaded rows, so this refill lets callers find any object
		/// after the dialog closes, not just the ones matching the last search.
		/// </summary>
		private void FS9LibManagerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//restore the data adapters to an unfiltered pull
			sqlDataAdapter1.SelectCommand.Parameters["@filter"].Value = "%";
			oleDbDataAdapter1.SelectCommand.Parameters["objectName"].Value = "%";
			libDataSet1.Clear();
			_currentDbDataAdapter.Fill(libDataSet1);
		}

		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}

		private void mnuFileExportXML_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.RestoreDirectory =true;
			if (dlg.ShowDialog()==DialogResult.OK)
			{
				// Writing the schema lets the import handler read the file back with ReadSchema.
				libDataSet1.WriteXml(dlg.FileName, XmlWriteMode.WriteSchema);
			}
		}

        private void mnuFileImportXML_Click(object sender, System.EventArgs e)
        {
            // The returned XML is discarded.
            libDataSet1.GetXml();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                System.Xml.XmlTextReader xmlreader = new System.Xml.XmlTextReader(dlg.FileName);
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched.
                xmlreader.XmlResolver = null;
                using (xmlreader)
                    libDataSet1.ReadXml(xmlreader, XmlReadMode.ReadSchema);
            }
        }

        private void mnuImportRwy12Xml_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ImportRWY12XMLObjects(dlg.FileName);
            }
        }

        /// <summary>
        /// Each obj element becomes a new row holding its name, guid and the image file named
        /// relative to the XML's folder. The folder's textures.zip and first .bgl are attached to
        /// every row, so three obj elements give three rows, each carrying a copy of the same zip
        /// bytes.
        /// </summary>
        private void ImportRWY12XMLObjects(string filename)
        {
            string objectName;
            string objectUuid;
            string imageFile;
            System.Xml.XmlTextReader xmlreader = new System.Xml.XmlTextReader(filename);
            xmlreader.XmlResolver = null;
            string folder = Path.GetDirectoryName(filename);

            using (xmlreader)
            while (xmlreader.Read())
            {
                if (xmlreader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (xmlreader.Name == "obj")
                    {
                        objectName = xmlreader.GetAttribute("name");
                        objectUuid = xmlreader.GetAttribute("guid");
                        imageFile = xmlreader.GetAttribute("image");
                        // A missing image attribute leaves only the folder path, which File.Exists
                        // rejects, so the row gets no image.
                        imageFile = folder + Path.DirectorySeparatorChar + imageFile;
                        LibDataSet.fs9_library_objectsRow newRow = this.libDataSet1.fs9_library_objects.Newfs9_library_objectsRow();
                        newRow.objectName = objectName;
                        newRow.guid = objectUuid;
                        if (File.Exists(imageFile))
                        {
                            newRow.bmpFile = Path.GetFileName(imageFile);
                            Byte[] myByte;
                            int fileSize;
                            DataManipHelper.DataManipHelper.LoadImageDataFromFile(imageFile, out myByte, out fileSize);
                            newRow.bmpBits = myByte;
                        }
                        string textureZip = folder + Path.DirectorySeparatorChar + "textures.zip";
                        if (File.Exists(textureZip))
                        {
                            newRow.zipFile = "textures.zip";
                            Byte[] myByte;
                            int fileSize;
                            DataManipHelper.DataManipHelper.LoadImageDataFromFile(textureZip, out myByte, out fileSize);
                            newRow.zipBits = myByte;
                        }

                        // The folder is listed again for every obj element, and only the first
                        // file in the returned order is used.
                        string[] files = Directory.GetFiles(folder, "*.bgl");
                        if (files.Length > 0 && File.Exists(files[0]))
                        {
                            newRow.bglFile = Path.GetFileName(files[0]);
                            Byte[] myByte;
                            int fileSize;
                            DataManipHelper.DataManipHelper.LoadImageDataFromFile(files[0], out myByte, out fileSize);
                            newRow.bglBits = myByte;
                        }
                        this.libDataSet1.fs9_library_objects.Addfs9_library_objectsRow(newRow);
                    }
                }
            }

            // The rows always go to the local database through the OleDb adapter, along with any
            // other pending changes; the current adapter then reloads the view.
            oleDbDataAdapter1.Update(this.libDataSet1);
            this.libDataSet1.Clear();
            _currentDbDataAdapter.Fill(this.libDataSet1);
        }

        private void label2_Click(object sender, System.EventArgs e)
        {

        }
    }
}

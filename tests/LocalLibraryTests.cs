/*
 * Drives FS9LibManagerForm through its own handlers and public lookups against a fresh copy of
 * dravatec.mdb, then checks the outcome by querying that file directly with SQLite. Each test's
 * constructor makes the folder and moves the process's current directory into it before any form
 * exists. That directory is process-wide, so the assembly attribute below turns off parallel test
 * runs. Private handlers and fields are reached by reflection through Call and Field. Rows are
 * seeded with AddObject either before Start shows the form or after it, when a test must prove
 * that the form reloads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FS9LibManager.Tests
{
	/// <summary>
	/// The main window on the local library: each test works in a temporary folder that holds a
	/// copy of the built dravatec.mdb, the folder the program opens it from.
	/// </summary>
	public class LocalLibraryTests
	{
		/// <summary>
		/// Set once per test: xUnit builds a new instance for every test, so each test gets its own
		/// folder and its own copy of the database.
		/// </summary>
		private readonly string folder;
		private readonly string database;

		public LocalLibraryTests()
		{
			folder = NewLibraryFolder();
			database = Path.Combine(folder, "dravatec.mdb");
		}

		// A new current folder that holds a copy of the built dravatec.mdb.
		internal static string NewLibraryFolder()
		{
			// The built copy holds no objects, and the tests count on that: one AddObject gives
			// one grid row, and the first two objects get IDs 1 and 2.
			string folder = SimpleZipTests.NewFolder();
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dravatec.mdb"), Path.Combine(folder, "dravatec.mdb"));
			// This changes the current directory for the whole process, and the form opens
			// dravatec.mdb from there, so it must happen before any form is created.
			Environment.CurrentDirectory = folder;
			return folder;
		}

		internal static object Sql(string file, string sql, params object[] values)
		{
			// Opens a new connection for each call and binds the values to the ? marks in order.
			// It returns ExecuteScalar's first column of the first row, or null when no row
			// matches. SQLite integers come back as long, hence 1L and 0L in the assertions.
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
			{
				connection.Open();
				SqliteCommand command = new SqliteCommand(sql, connection);
				foreach (object value in values)
					command.Parameters.Add(new SqliteParameter { Value = value });
				return command.ExecuteScalar();
			}
		}

		private int AddObject(string name, params object[] columnsAndValues)
		{
			// Pairs alternate column name and value: AddObject("shed", "guid", "abc") builds
			// columns "objectName, guid", marks "?, ?" and values {"shed", "abc"}. An odd number
			// of extras throws IndexOutOfRangeException at the last pair.
			string columns = "objectName", marks = "?";
			object[] values = new object[columnsAndValues.Length / 2 + 1];
			values[0] = name;
			for (int i = 0; i < columnsAndValues.Length; i += 2)
			{
				columns += ", " + columnsAndValues[i];
				marks += ", ?";
				values[i / 2 + 1] = columnsAndValues[i + 1];
			}
			Sql(database, "insert into fs9_library_objects (" + columns + ") values (" + marks + ")", values);
			return Convert.ToInt32(Sql(database, "select max(objectID) from fs9_library_objects"));
		}

		internal static object Call(FS9LibManagerForm form, string method, params object[] args)
		{
			// Finds the method by name, public or not. An overloaded name throws
			// AmbiguousMatchException, a missing one ends in NullReferenceException, and anything
			// the handler throws arrives wrapped in TargetInvocationException.
			return typeof(FS9LibManagerForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
		}

		internal static T Field<T>(FS9LibManagerForm form, string name)
		{
			// Only non-public instance fields are searched, so the name of a public field gives
			// null and then a NullReferenceException.
			return (T)typeof(FS9LibManagerForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		internal static LibDataSet.fs9_library_objectsDataTable Rows(FS9LibManagerForm form)
		{
			return Field<LibDataSet>(form, "libDataSet1").fs9_library_objects;
		}

		private static FS9LibManagerForm Start()
		{
			// The grid tests show the form before asserting on its table; the lookup tests instead
			// call InitializeDataSource(0) on a form that is never shown.
			FS9LibManagerForm form = new FS9LibManagerForm();
			form.Show();
			return form;
		}

		private static void SelectRow(FS9LibManagerForm form, int index)
		{
			// Moves the grid's current row, which the clipboard, clear and select tests take as
			// the row to act on.
			Field<DataGridExt>(form, "dataGrid1").CurrentRowIndex = index;
		}

		[Fact]
		public void StartShowsTheLocalLibraryInTheGrid()
		{
			AddObject("crate");
			FS9LibManagerForm form = Start();
			Assert.Equal(1, Field<DataView>(form, "gridDataView").Count);
			Assert.Equal("crate", Rows(form)[0].objectName);
		}

		[Fact]
		public void SearchReloadsWithTheNamesLikeTheFilterAndClosingReloadsThemAll()
		{
			AddObject("red crate");
			AddObject("blue barrel");
			FS9LibManagerForm form = Start();
			// "crat" is part of "red crate" but not of "blue barrel", so a match on part of the
			// name leaves exactly one row.
			Field<TextBox>(form, "txtFilter").Text = "crat";
			Call(form, "btnSearchLibrary_Click", null, EventArgs.Empty);
			Assert.Equal("red crate", ((DataRow)Assert.Single(Rows(form).Rows))["objectName"]);

			Call(form, "FS9LibManagerForm_Closing", null, new CancelEventArgs());
			Assert.Equal(2, Rows(form).Count);
		}

		[Fact]
		public void CtrlAltATogglesAdminModeAndReloadsTheDataSource()
		{
			FS9LibManagerForm form = Start();
			// The row is added after Start, so it can only appear if the key handler reloads from
			// the database.
			AddObject("late");
			Call(form, "FS9LibManagerForm_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.Alt | Keys.A));
			Assert.True(Field<bool>(form, "_bAdmin"));
			Assert.Equal("late", Rows(form)[0].objectName);
		}

		[Fact]
		public void SaveWritesNewEditedAndDeletedRowsToTheDatabase()
		{
			AddObject("shed");
			FS9LibManagerForm form = Start();
			LibDataSet.fs9_library_objectsRow row = Rows(form).Newfs9_library_objectsRow();
			row.objectName = "hangar";
			row.author = "me";
			row.guid = "0123456789abcdef0123456789abcdef";
			row.lifeScale = 1.5f;
			row.modified = new DateTime(2024, 5, 6);
			row.mdlFile = "hangar.mdl";
			row.mdlBits = new byte[] { 7, 8, 9 };
			Rows(form).Addfs9_library_objectsRow(row);
			// DataGridCommit writes the added row. Shed already holds ID 1, so hangar is looked
			// for under ID 2.
			Call(form, "DataGridCommit");
			Assert.Equal("hangar", Sql(database, "select objectName from fs9_library_objects where objectID = 2"));

			Rows(form).FindByobjectID(2).objectName = "big hangar";
			Call(form, "DataGridCommit");

			// A second form reads the file anew, so this checks what was stored, including the
			// blob and the float, and not the first form's in-memory table.
			LibDataSet.fs9_library_objectsRow saved = Rows(Start()).FindByobjectID(2);
			Assert.Equal("big hangar", saved.objectName);
			Assert.Equal(new byte[] { 7, 8, 9 }, saved.mdlBits);
			Assert.Equal(1.5f, saved.lifeScale);

			Rows(form).FindByobjectID(1).Delete();
			Call(form, "DataGridCommit");
			Assert.Equal(1L, Sql(database, "select count(*) from fs9_library_objects"));
		}

		[Fact]
		public void SaveOnAnEmptyLibraryReloadsTheNewRowOnceUnderItsDatabaseID()
		{
			FS9LibManagerForm form = Start();
			LibDataSet.fs9_library_objectsRow row = Rows(form).Newfs9_library_objectsRow();
			row.objectName = "first";
			Rows(form).Addfs9_library_objectsRow(row);
			Call(form, "DataGridCommit");
			// Assert.Single fails if the table ends up holding the row twice, and the ID must
			// equal the one the database assigned.
			Assert.Equal(Convert.ToInt32(Sql(database, "select objectID from fs9_library_objects")), ((LibDataSet.fs9_library_objectsRow)Assert.Single(Rows(form).Rows)).objectID);
		}

		[Fact]
		public void CtrlVStoresTheClipboardImageAsTheRowsPicture()
		{
			AddObject("tower");
			FS9LibManagerForm form = Start();
			SelectRow(form, 0);
			// A blank 300x200 bitmap. The assertions expect the handler to shrink it to 96x96,
			// store it as JPEG and name it after the row's objectName, giving tower.jpg.
			Clipboard.SetDataObject(new DataObject(new System.Drawing.Bitmap(300, 200)));
			Call(form, "dataGrid1_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.V));

			Assert.Equal("tower.jpg", Rows(form)[0].bmpFile);
			using (System.Drawing.Image picture = System.Drawing.Image.FromStream(new MemoryStream(Rows(form)[0].bmpBits)))
			{
				Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, picture.RawFormat);
				Assert.Equal(new System.Drawing.Size(96, 96), picture.Size);
			}
			Assert.NotNull(Field<PictureBox>(form, "pictureBox1").Image);
		}

		[Fact]
		public void ClearDataEmptiesTheRowsFilesAndKeepsItsNameAndGuid()
		{
			AddObject("shed", "guid", "abc", "mdlFile", "shed.mdl", "mdlBits", new byte[] { 1 }, "zipFile", "textures.zip", "zipBits", new byte[] { 2 });
			FS9LibManagerForm form = Start();
			SelectRow(form, 0);
			Call(form, "DataGridClearBits");
			Call(form, "DataGridCommit");
			Assert.Equal(0L, Sql(database, "select count(*) from fs9_library_objects where mdlFile is not null or mdlBits is not null or zipFile is not null or zipBits is not null"));
			Assert.Equal("abc", Sql(database, "select guid from fs9_library_objects where objectName = 'shed'"));
		}

		[Fact]
		public void SelectClosesWithTheRowsObjectID()
		{
			AddObject("first");
			int id = AddObject("second");
			FS9LibManagerForm form = Start();
			SelectRow(form, 1);
			Call(form, "DataGridSelectEntry");
			// SelectRow(1) picks the second row, so the returned ID must be that of "second", not
			// the first row's.
			Assert.Equal(DialogResult.OK, form.DialogResult);
			Assert.Equal(id, form.SelectedObjectID);
		}

		[Fact]
		public void ImportRwy12XmlSavesEachObjectWithItsImageTexturesAndBgl()
		{
			string import = Path.Combine(folder, "import");
			Directory.CreateDirectory(import);
			// The image attribute names the picture. textures.zip and tower.bgl sit beside the XML
			// under the names the assertions look for.
			File.WriteAllText(Path.Combine(import, "objects.xml"), "<objects><obj name=\"tower\" guid=\"00112233445566778899aabbccddeeff\" image=\"tower.jpg\"/></objects>");
			File.WriteAllBytes(Path.Combine(import, "tower.jpg"), new byte[] { 1, 2 });
			File.WriteAllBytes(Path.Combine(import, "textures.zip"), new byte[] { 3, 4 });
			File.WriteAllBytes(Path.Combine(import, "tower.bgl"), new byte[] { 5, 6 });
			FS9LibManagerForm form = Start();

			Call(form, "ImportRWY12XMLObjects", Path.Combine(import, "objects.xml"));

			Assert.Equal("00112233445566778899aabbccddeeff", Sql(database, "select guid from fs9_library_objects where objectName = 'tower'"));
			Assert.Equal(new byte[] { 1, 2 }, Sql(database, "select bmpBits from fs9_library_objects where bmpFile = 'tower.jpg'"));
			Assert.Equal(new byte[] { 3, 4 }, Sql(database, "select zipBits from fs9_library_objects where zipFile = 'textures.zip'"));
			Assert.Equal(new byte[] { 5, 6 }, Sql(database, "select bglBits from fs9_library_objects where bglFile = 'tower.bgl'"));

			// Editing and committing the imported row afterwards shows that the import also put
			// the row in the form's table, not only in the file.
			Rows(form)[0].author = "me";
			Call(form, "DataGridCommit");
			Assert.Equal("me", Sql(database, "select author from fs9_library_objects where objectName = 'tower'"));
		}

		[Fact]
		public void LookupsAnswerForAnObjectAndTheirDefaultsForAnUnknownOne()
		{
			// Shed gets no lifeScale, and LookupScale must answer 1f for it; an unknown name must
			// give LookupID -999.
			int tower = AddObject("tower", "guid", "abc", "mdlFile", "tower.mdl", "oglFile", "tower.ogl", "lifeScale", 2.5);
			int shed = AddObject("shed");
			FS9LibManagerForm form = new FS9LibManagerForm();
			form.InitializeDataSource(0);

			Assert.Equal(tower, form.LookupID("tower"));
			Assert.Equal("tower", form.LookupName(tower));
			Assert.Equal("abc", form.LookupUuid(tower));
			Assert.Equal("tower.mdl", form.LookupMdlFile(tower));
			Assert.Equal("tower.ogl", form.LookupOglFile(tower));
			Assert.Equal(2.5f, form.LookupScale(tower));
			Assert.Equal(1f, form.LookupScale(shed));
			Assert.Equal(-999, form.LookupID("no such object"));
		}

		[Fact]
		public void SceneryFilesAreWrittenInsideTheirFoldersOnly()
		{
			string zip = Path.Combine(folder, "textures.zip");
			File.WriteAllBytes(Path.Combine(folder, "wall.bmp"), new byte[] { 9 });
			// Builds a real zip holding wall.bmp, so ExtractSceneryFiles has textures to unpack;
			// the zip's bytes become the row's zipBits.
			SimpleZip.SimpleZip.CreateZip(zip, new ArrayList { Path.Combine(folder, "wall.bmp") });
			int tower = AddObject("tower", "mdlFile", "tower.mdl", "mdlBits", new byte[] { 1 }, "bglFile", "tower.bgl", "bglBits", new byte[] { 2 },
				"zipFile", "textures.zip", "zipBits", File.ReadAllBytes(zip), "oglFile", "tower.ogl", "oglBits", new byte[] { 3 });
			// File names starting with ../ would land in the parent of the target folder. The
			// final assertions require both saves to fail and no such file to exist.
			int evil = AddObject("evil", "mdlFile", "../evil.mdl", "mdlBits", new byte[] { 4 }, "oglFile", "../evil.ogl", "oglBits", new byte[] { 5 });
			string scenery = Path.Combine(folder, "scenery"), texture = Path.Combine(folder, "texture");
			Directory.CreateDirectory(scenery);
			Directory.CreateDirectory(texture);
			FS9LibManagerForm form = new FS9LibManagerForm();
			form.InitializeDataSource(0);

			Assert.True(form.ExtractSceneryFiles(tower, scenery, texture));
			Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(Path.Combine(scenery, "tower.mdl")));
			Assert.Equal(new byte[] { 2 }, File.ReadAllBytes(Path.Combine(scenery, "tower.bgl")));
			Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(Path.Combine(texture, "wall.bmp")));
			Assert.False(File.Exists(Path.Combine(texture, "textures.zip")));

			Assert.True(form.SaveOglFile(tower, scenery));
			Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(Path.Combine(scenery, "tower.ogl")));
			Assert.True(form.SaveMdlFileByName("tower.mdl", texture));
			Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(Path.Combine(texture, "tower.mdl")));

			Assert.False(form.SaveOglFile(evil, scenery));
			Assert.False(form.SaveMdlFileByName("../evil.mdl", scenery));
			Assert.False(File.Exists(Path.Combine(folder, "evil.mdl")) || File.Exists(Path.Combine(folder, "evil.ogl")));
		}

		[Fact]
		public void ThePatchAddsItsFourColumnsToAnOlderDatabaseAndSetsItsMarker()
		{
			string old = Path.Combine(folder, "old.mdb");
			// A table with only objectID and objectName, lacking the four columns that the patch
			// adds.
			Sql(old, "create table fs9_library_objects (objectID integer primary key autoincrement, objectName varchar(64))");
			// Removes the version key, and throws nothing when the key is absent (false), so the
			// patch starts with no marker.
			Registry.LocalMachine.DeleteSubKeyTree("Software\\Telratia Software\\FS9Database", false);

			DravatecDatabasePatch.PatchToLatestVersion(old);

			foreach (string column in new[] { "lifeScale", "oglFile", "oglBits", "comments" })
				Assert.Equal(1L, Sql(old, "select count(*) from pragma_table_info('fs9_library_objects') where name = ?", column));
			Assert.Equal("1.0", Registry.LocalMachine.OpenSubKey("Software\\Telratia Software\\FS9Database").GetValue("version"));
		}
	}
}

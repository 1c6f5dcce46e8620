/*
 * Tests reading object library rows from the server. The test starts the ObjectLibraryServer.exe
 * process under mono on a fresh store file and waits until port 1433 accepts connections. It then
 * inserts one row through LocalLibraryTests.Sql and checks that InitializeDataSource(1) loads that
 * row into the form's data set. The finally block kills the server even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace FS9LibManager.Tests
{
	/// <summary>
	/// Data source 1: the SqlClient adapter reads dbo.fs9_library_objects from the object library
	/// server, here its stand-in on 127.0.0.1:1433 (the hosts file points sql.objectlibrary.example
	/// at it).
	/// </summary>
	public class RemoteLibraryTests
	{
		[Fact]
		public void InitializeDataSourceOneFillsTheDataSetFromTheServer()
		{
			string store = Path.Combine(LocalLibraryTests.NewLibraryFolder(), "objectlibrary.db");
			Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObjectLibraryServer.exe") + "\" \"" + store + "\"") { UseShellExecute = false });
			try
			{
				// Polls every 100 ms for at most 100 tries, about ten seconds, before failing.
				for (int tries = 0; !Listening(); tries++)
				{
					Assert.True(tries < 100, "the object library server did not start");
					Thread.Sleep(100);
				}
				// ObjectID 7 is the key that LookupName and LookupUuid query below.
				LocalLibraryTests.Sql(store, "insert into fs9_library_objects (objectID, objectName, guid, mdlFile, mdlBits) values (7, 'box', 'ffeeddccbbaa99887766554433221100', 'box.mdl', ?)", new byte[] { 1, 2, 3 });

				FS9LibManagerForm form = new FS9LibManagerForm();
				form.InitializeDataSource(1);

				Assert.Equal(new byte[] { 1, 2, 3 }, ((LibDataSet.fs9_library_objectsRow)Assert.Single(LocalLibraryTests.Rows(form).Rows)).mdlBits);
				Assert.Equal("box", form.LookupName(7));
				Assert.Equal("ffeeddccbbaa99887766554433221100", form.LookupUuid(7));
			}
			finally
			{
				server.Kill();
			}
		}

		private static bool Listening()
		{
			try
			{
				using (new TcpClient("127.0.0.1", 1433))
					return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}
	}
}

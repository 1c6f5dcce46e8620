/*
 * Brings an Access (Jet) database's fs9_library_objects table up to schema version "1.0", using a
 * version value in the machine registry to skip work already done. PatchToLatestVersion first
 * compares the registry value with _latestVersion and returns at once on a match. Otherwise it
 * reads the table's columns and adds any of four that are missing. Only after every step succeeds
 * does it write the version to the registry. Any exception is swallowed, so the registry stays
 * unmarked and the next call tries again.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;

namespace FS9LibManager
{
    /// <summary>
    /// Brings the object library database up to the latest schema.
    /// </summary>
    public class DravatecDatabasePatch
    {
        /// <summary>
        /// Both read and written as the registry version, so changing it makes every machine rerun
        /// the patch once.
        /// </summary>
        private static string _latestVersion = "1.0";

        private DravatecDatabasePatch()
        {
        }

        /// <summary>
        /// A missing key counts as "0.0" and a missing value as null; in both cases the result is
        /// false.
        /// </summary>
        private static bool CheckRegistryUpToDate()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\Telratia Software\\FS9Database");
            string version = "0.0";
            if (key != null)
            {
                version = (string)key.GetValue("version");
                key.Close();
            }
            return version == _latestVersion;
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it, so this works on the first run too.
        /// </summary>
        private static void SetUpToDate()
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\Telratia Software\\FS9Database");
            key.SetValue("version", _latestVersion);
            key.Close();
        }

        /// <summary>
        /// Adds any missing columns to the library objects table.
        /// </summary>
        /// <param name="database">Path to the database file.</param>
        public static void PatchToLatestVersion(string database)
        {
            if (CheckRegistryUpToDate())
            {
                return;
            }
            OleDbConnection connection = null;
            try
            {
                string connectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Database Password=;Data Source=\"" + database + "\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
                connection = new OleDbConnection(connectionString);
                connection.Open();
                DataSet dataSet = new DataSet();
                // The whole table is filled only so its column set can be read from Tables[0].
                OleDbDataAdapter adapter = new OleDbDataAdapter("select * from fs9_library_objects", connection);
                adapter.Fill(dataSet);
                DataTable table = dataSet.Tables[0];
                OleDbCommand command = new OleDbCommand("", connection);
                // Each column is added only when absent, so a rerun after a partial failure skips
                // the columns that already exist.
                if (!table.Columns.Contains("lifeScale"))
                {
                    Console.WriteLine("Adding column: lifeScale");
                    command.CommandText = "alter table fs9_library_objects add column lifeScale float";
                    command.ExecuteNonQuery();
                }
                if (!table.Columns.Contains("oglFile"))
                {
                    Console.WriteLine("Adding column: oglFile");
                    command.CommandText = "alter table fs9_library_objects add column oglFile varchar(50)";
                    command.ExecuteNonQuery();
                }
                if (!table.Columns.Contains("oglBits"))
                {
                    Console.WriteLine("Adding column: oglBits");
                    command.CommandText = "alter table fs9_library_objects add column oglBits image";
                    command.ExecuteNonQuery();
                }
                if (!table.Columns.Contains("comments"))
                {
                    Console.WriteLine("Adding column: comments");
                    command.CommandText = "alter table fs9_library_objects add column comments varchar(50)";
                    command.ExecuteNonQuery();
                }
                // The connection is closed before the registry is marked, so a failed close leaves
                // the version unset.
                connection.Close();
                SetUpToDate();
            }
            catch (Exception)
            {
                // A failed patch still releases the database file.
                if (connection != null)
                    connection.Close();
            }
        }
    }
}

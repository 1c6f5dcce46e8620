/*
 * Declares a library manager that shows a dialog, exposes the selected object ID, looks up an
 * object's name, UUID, scale and file names, and saves or extracts its files.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace FS9LibManager
{
	public interface IFS9LibManager
	{
		DialogResult IShowDialog();
		int SelectedObjectID {get;}
		string LookupUuid(int objectID);
		string LookupMdlFile(int objectID);
		string LookupName(int objectID);
		/// <summary>
		/// Maps the other way, from an object name back to its ID.
		/// </summary>
		int LookupID(string objectName);
		float LookupScale(int objectID);
		string LookupOglFile(int objectID);
		bool SaveMdlFile(int objectID, string outFolder);
		bool SaveMdlFileByName(string mdlFile, string outFolder);
		bool ExtractSceneryFiles(int objectId, string sceneryFolder, string textureFolder);
		void InitializeDataSource(int index);
		bool SaveOglFile(int objectID, string outFile);		
	}
}

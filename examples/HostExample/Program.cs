using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using FS9LibManager;

namespace HostExample
{
	/// <summary>
	/// A host program's part: creates the library component by its ProgId and calls it through
	/// IFS9LibManager. Run it in the folder that holds dravatec.mdb:
	/// HostExample.exe [OBJECTNAME [DATASOURCE [OUTFOLDER]]]
	/// With no name it shows the library window and uses the object selected there.
	/// </summary>
	class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			IFS9LibManager library = null;
			foreach (Type type in typeof(IFS9LibManager).Assembly.GetTypes())
			{
				ProgIdAttribute progId = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
				if (progId != null && progId.Value == "ElriTro.FS9LibManager")
					library = (IFS9LibManager)Activator.CreateInstance(type);
			}

			int objectID;
			if (args.Length == 0)
			{
				Console.WriteLine("IShowDialog: " + library.IShowDialog());
				objectID = library.SelectedObjectID;
				Console.WriteLine("SelectedObjectID: " + objectID);
			}
			else
			{
				library.InitializeDataSource(args.Length > 1 ? int.Parse(args[1]) : 0);
				objectID = library.LookupID(args[0]);
				Console.WriteLine("LookupID: " + objectID);
			}

			string outFolder = Path.GetFullPath(args.Length > 2 ? args[2] : "host-example-out");
			string sceneryFolder = Path.Combine(outFolder, "scenery");
			string textureFolder = Path.Combine(outFolder, "texture");
			Directory.CreateDirectory(sceneryFolder);
			Directory.CreateDirectory(textureFolder);

			Console.WriteLine("LookupName: " + library.LookupName(objectID));
			Console.WriteLine("LookupUuid: " + library.LookupUuid(objectID));
			Console.WriteLine("LookupMdlFile: " + library.LookupMdlFile(objectID));
			Console.WriteLine("LookupOglFile: " + library.LookupOglFile(objectID));
			Console.WriteLine("LookupScale: " + library.LookupScale(objectID));
			Console.WriteLine("ExtractSceneryFiles: " + library.ExtractSceneryFiles(objectID, sceneryFolder, textureFolder));
			Console.WriteLine("SaveMdlFileByName: " + library.SaveMdlFileByName(library.LookupMdlFile(objectID), outFolder));
			Console.WriteLine("SaveOglFile: " + library.SaveOglFile(objectID, outFolder));
		}
	}
}

using System;
using System.Collections;

namespace ZipExample
{
	/// <summary>
	/// Zips the files it is given, then extracts the zip into a folder:
	/// ZipExample.exe ZIPFILE OUTFOLDER FILE...
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.WriteLine("usage: ZipExample.exe ZIPFILE OUTFOLDER FILE...");
				return 2;
			}
			ArrayList files = new ArrayList();
			for (int i = 2; i < args.Length; i++)
				files.Add(System.IO.Path.GetFullPath(args[i]));
			string zipFile = System.IO.Path.GetFullPath(args[0]);
			SimpleZip.SimpleZip.CreateZip(zipFile, files);
			bool extracted = SimpleZip.SimpleZip.ExtractZip(zipFile, args[1]);
			Console.WriteLine("extracted: " + extracted);
			return extracted ? 0 : 1;
		}
	}
}

using System;
using System.Collections;
using java.io;
using java.util.zip;
using System.IO;

namespace SimpleZip
{
	/// <summary>
	/// Static helpers that pack files into a zip and extract a zip into a folder.
	/// </summary>
	public class SimpleZip
	{
		public SimpleZip()
		{
		}

		public static bool CreateZip(string zipFile, ArrayList inFiles)
		{
			char[] slashes = new char[2]{Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar} ;

			FileOutputStream fos = new FileOutputStream(zipFile);
			ZipOutputStream zos = new ZipOutputStream(fos);

			try
			{
				foreach(string file in inFiles)
				{
					String name = file;
					FileInputStream fis = new FileInputStream(name);

					// Modifify Name

					// Get The Base
					string zippath = Path.GetDirectoryName(zipFile);

					// Remove Base & Slashes
					if (!string.IsNullOrEmpty(zippath))
						name = name.Replace(zippath, "");
					// Entry names must be relative. For zip C:\out\a.zip and file C:\out\sub\x.txt,
					// removing the base gives "\sub\x.txt" and trimming gives "sub\x.txt".
					name = name.TrimStart(slashes);

					// Add ZIP Entry to output stream.
					ZipEntry zi = new ZipEntry(name);
					zos.putNextEntry(zi);

					/* Write file to output stream */
					sbyte[] buf = new sbyte[1024];
					int len;
					while ((len = fis.read(buf)) >= 0) {
						zos.write(buf, 0, len);
					}

					zos.closeEntry();
					fis.close();
				}
			}
			finally
			{
				// The zip is closed and released even when an input file fails.
				zos.close();
				fos.close();
			}

			// Output Reults
			foreach(string file in inFiles)
			{
				Console.WriteLine(file);
			}

			// Failures are thrown to the caller, so this method only ever returns true.
			return true;
		}

		public static bool ExtractZip(string zipFile, string outFolder)
		{
			char[] slashes = new char[2]{Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar} ;

			FileInputStream fis = null;
			ZipInputStream zis = null;
			FileOutputStream fos = null;
			try
			{
				fis = new FileInputStream(zipFile);
				zis = new ZipInputStream(fis);

				ZipEntry ze;

				while ((ze = zis.getNextEntry()) != null) {

					if (!ze.isDirectory())
					{
						// Trailing slashes are stripped so that adding one separator below gives
						// exactly one between the folder and the entry name.
						outFolder = outFolder.TrimEnd('\\');
						outFolder = outFolder.TrimEnd('/');

						// Ensure Folder Name is Fully Qualified
						string currentFolder = Path.GetFullPath(outFolder) + Path.DirectorySeparatorChar;

						// Create The Full File Name
						string newFile = Path.GetFullPath(currentFolder + ze.getName());

						// Skip entries that resolve outside the output folder
						if (!newFile.StartsWith(currentFolder, StringComparison.OrdinalIgnoreCase))
							continue;

						// Does new file have a folder
						int sp = newFile.LastIndexOfAny(slashes);
						if (sp > 1) 
						{
							string folder = Path.GetDirectoryName(newFile);
							DirectoryInfo di = new DirectoryInfo(folder);
							if (!di.Exists)
								di.Create();
						}

						// Out File Stream
						fos = new FileOutputStream(newFile);

						/* Write file to output stream */
						sbyte[] b = new sbyte[1024];
						int len;
						// Reading from the zip stream returns only the current entry's bytes and
						// gives -1 at that entry's end, so each entry goes to its own file.
						while ((len = zis.read(b)) >= 0) {
							fos.write(b, 0, len);
						}

						fos.close();
					}
				}
				zis.close();
				fis.close();

			}
			catch(Exception)
			{
				// Any failure during extraction is reported as false, not thrown, once the
				// streams that are open have been closed.
				if (fos != null)
					fos.close();
				if (zis != null)
					zis.close();
				if (fis != null)
					fis.close();
				return false;
			}
			return true;
		}
	}
}

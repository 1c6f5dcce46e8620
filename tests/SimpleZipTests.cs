/*
 * Round-trips files through SimpleZip.CreateZip and ExtractZip, each time in fresh random temp
 * folders from NewFolder. Other tests check that ExtractZip answers false for a non-zip file, and
 * that an entry named "../escaped.txt" is skipped while the other entries are still extracted.
 */
using System.Collections;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace FS9LibManager.Tests
{
	public class SimpleZipTests
	{
		/// <summary>
		/// GetRandomFileName gives a new name on each call, so tests never share a folder; the
		/// folders are not deleted afterwards.
		/// </summary>
		internal static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return folder;
		}

		[Fact]
		public void CreateZipThenExtractZipGivesTheFilesBackWithTheirRelativePaths()
		{
			string folder = NewFolder();
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllBytes(Path.Combine(folder, "a.bmp"), new byte[] { 1, 2, 3 });
			// Seed 1 makes these 5000 random bytes identical on every run.
			byte[] big = new byte[5000];
			new System.Random(1).NextBytes(big);
			File.WriteAllBytes(Path.Combine(folder, "sub", "b.bmp"), big);
			string zip = Path.Combine(folder, "textures.zip");

			// The second file lies in "sub" and is expected back under "sub", so the archive must
			// keep that relative path.
			Assert.True(SimpleZip.SimpleZip.CreateZip(zip, new ArrayList { Path.Combine(folder, "a.bmp"), Path.Combine(folder, "sub", "b.bmp") }));
			string outFolder = NewFolder();
			Assert.True(SimpleZip.SimpleZip.ExtractZip(zip, outFolder + "/"));

			Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(outFolder, "a.bmp")));
			Assert.Equal(big, File.ReadAllBytes(Path.Combine(outFolder, "sub", "b.bmp")));
		}

		[Fact]
		public void ExtractZipAnswersFalseForAFileThatIsNoZip()
		{
			string folder = NewFolder();
			string notZip = Path.Combine(folder, "not.zip");
			File.WriteAllText(notZip, "this is no zip");
			Assert.False(SimpleZip.SimpleZip.ExtractZip(notZip, folder));
		}

		[Fact]
		public void ExtractZipSkipsAnEntryThatPointsOutsideTheFolder()
		{
			string folder = NewFolder();
			string zip = Path.Combine(folder, "evil.zip");
			// The archive is built with System.IO.Compression because CreateEntry accepts
			// "../escaped.txt" as an entry name.
			using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
			{
				using (StreamWriter w = new StreamWriter(archive.CreateEntry("../escaped.txt").Open())) w.Write("x");
				using (StreamWriter w = new StreamWriter(archive.CreateEntry("kept.txt").Open())) w.Write("y");
			}
			string outFolder = Path.Combine(folder, "out");
			Directory.CreateDirectory(outFolder);

			Assert.True(SimpleZip.SimpleZip.ExtractZip(zip, outFolder));
			Assert.False(File.Exists(Path.Combine(folder, "escaped.txt")));
			Assert.Equal("y", File.ReadAllText(Path.Combine(outFolder, "kept.txt")));
		}
	}
}

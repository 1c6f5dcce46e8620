// Stand-in for the J# class library (vjslib): the java.io and java.util.zip members that
// SimpleZip calls, with Java's meaning (read gives -1 at the end). The zip work is handed on to
// System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace java.io
{
	public class FileInputStream
	{
		internal readonly FileStream stream;

		public FileInputStream(string name)
		{
			stream = new FileStream(name, FileMode.Open, FileAccess.Read);
		}

		public int read(sbyte[] b)
		{
			int len = stream.Read((byte[])(System.Array)b, 0, b.Length);
			// A zero-length array gives -1 here, and in ZipInputStream.read too, where Java's read
			// gives 0.
			return len > 0 ? len : -1;
		}

		public void close()
		{
			stream.Close();
		}
	}

	public class FileOutputStream
	{
		internal readonly FileStream stream;

		public FileOutputStream(string name)
		{
			stream = new FileStream(name, FileMode.Create, FileAccess.Write);
		}

		public void write(sbyte[] b, int off, int len)
		{
			stream.Write((byte[])(System.Array)b, off, len);
		}

		public void close()
		{
			stream.Close();
		}
	}
}

namespace java.util.zip
{
	public class ZipEntry
	{
		private readonly string name;

		public ZipEntry(string name)
		{
			this.name = name;
		}

		public string getName()
		{
			return name;
		}

		public bool isDirectory()
		{
			return name.EndsWith("/");
		}
	}

	public class ZipOutputStream
	{
		private readonly ZipArchive archive;
		private Stream entryStream;

		public ZipOutputStream(java.io.FileOutputStream output)
		{
			archive = new ZipArchive(output.stream, ZipArchiveMode.Create, true);
		}

		public void putNextEntry(ZipEntry e)
		{
			closeEntry();
			entryStream = archive.CreateEntry(e.getName()).Open();
		}

		public void write(sbyte[] b, int off, int len)
		{
			entryStream.Write((byte[])(System.Array)b, off, len);
		}

		public void closeEntry()
		{
			if (entryStream != null)
				entryStream.Close();
			entryStream = null;
		}

		public void close()
		{
			closeEntry();
			// The archive was opened with leaveOpen, so unlike Java's close this leaves the
			// underlying file stream open; ZipInputStream.close does the same.
			archive.Dispose();
		}
	}

	public class ZipInputStream
	{
		private readonly ZipArchive archive;
		private readonly IEnumerator<ZipArchiveEntry> entries;
		private Stream entryStream;

		public ZipInputStream(java.io.FileInputStream input)
		{
			archive = new ZipArchive(input.stream, ZipArchiveMode.Read, true);
			entries = archive.Entries.GetEnumerator();
		}

		public ZipEntry getNextEntry()
		{
			if (entryStream != null)
				entryStream.Close();
			entryStream = null;
			if (!entries.MoveNext())
				return null;
			ZipEntry entry = new ZipEntry(entries.Current.FullName);
			if (!entry.isDirectory())
				entryStream = entries.Current.Open();
			return entry;
		}

		public int read(sbyte[] b)
		{
			int len = entryStream == null ? 0 : entryStream.Read((byte[])(System.Array)b, 0, b.Length);
			return len > 0 ? len : -1;
		}

		public void close()
		{
			if (entryStream != null)
				entryStream.Close();
			archive.Dispose();
		}
	}
}

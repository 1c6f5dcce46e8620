// Stand-in for the object library's SQL Server (sql.objectlibrary.example, catalog dravatec), which
// can't be had here. A console program listening on 127.0.0.1:1433 that answers Mono's
// System.Data.SqlClient with the part of TDS 7.4 that the program's commands use: PRELOGIN, LOGIN7
// (any user), RPC sp_executesql with its parameters, result sets, DONE counts and an ERROR token
// when a statement fails. Each statement runs on SQLite (Mono.Data.Sqlite) in the store file, which
// is attached as the schema dbo and made from objectlibrary.sql beside this program.
//   mono ObjectLibraryServer.exe [STOREFILE]   (default: objectlibrary.db in the current folder)
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace ObjectLibraryServer
{
	class Program
	{
		const int PacketSize = 4096;
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		static string store;

		static void Main(string[] args)
		{
			store = Path.GetFullPath(args.Length > 0 ? args[0] : "objectlibrary.db");
			string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "objectlibrary.sql"));
			using (SqliteConnection db = OpenStore())
				new SqliteCommand(schema, db).ExecuteNonQuery();
			TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
			listener.Start();
			Console.WriteLine("listening on 127.0.0.1:1433, store " + store);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		static SqliteConnection OpenStore()
		{
			SqliteConnection db = new SqliteConnection("Data Source=:memory:");
			db.Open();
			SqliteCommand attach = new SqliteCommand("attach database ? as dbo", db);
			attach.Parameters.Add(new SqliteParameter { Value = store });
			attach.ExecuteNonQuery();
			return db;
		}

		static void Serve(TcpClient client)
		{
			using (client)
			using (SqliteConnection db = OpenStore())
			{
				NetworkStream stream = client.GetStream();
				byte type;
				byte[] message;
				while ((message = ReadMessage(stream, out type)) != null)
				{
					if (type == 0x12)
						Send(stream, PreloginReply());
					else if (type == 0x10)
						Send(stream, LoginReply());
					else if (type == 0x03)
						Send(stream, RpcReply(message, db));
					else
						return;
				}
			}
		}

		// A message is one or more packets: an 8-byte header (type, status, big-endian length, ...)
		// and the payload; status bit 0x01 marks the last packet.
		static byte[] ReadMessage(Stream stream, out byte type)
		{
			MemoryStream message = new MemoryStream();
			type = 0;
			while (true)
			{
				byte[] header = ReadExactly(stream, 8);
				if (header == null)
					return null;
				type = header[0];
				byte[] payload = ReadExactly(stream, ((header[2] << 8) | header[3]) - 8);
				if (payload == null)
					return null;
				message.Write(payload, 0, payload.Length);
				if ((header[1] & 0x01) != 0)
					return message.ToArray();
			}
		}

		static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] buffer = new byte[count];
			for (int read = 0, n; read < count; read += n)
				if ((n = stream.Read(buffer, read, count - read)) <= 0)
					return null;
			return buffer;
		}

		static void Send(Stream stream, byte[] reply)
		{
			int offset = 0;
			byte packetID = 1;
			do
			{
				int length = Math.Min(PacketSize - 8, reply.Length - offset);
				bool last = offset + length == reply.Length;
				byte[] header = { 0x04, (byte)(last ? 0x01 : 0x00), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetID++, 0 };
				stream.Write(header, 0, 8);
				stream.Write(reply, offset, length);
				offset += length;
			} while (offset < reply.Length);
		}

		static byte[] PreloginReply()
		{
			// Options VERSION, ENCRYPTION (0x02: not supported), INSTOPT, MARS, then their data.
			return new byte[] {
				0x00, 0, 21, 0, 6,  0x01, 0, 27, 0, 1,  0x02, 0, 28, 0, 1,  0x04, 0, 29, 0, 1,  0xFF,
				15, 0, 0x07, 0xD0, 0, 0,  0x02,  0x00,  0x00 };
		}

		static byte[] LoginReply()
		{
			BinaryWriter w = new BinaryWriter(new MemoryStream());
			EnvChange(w, 1, BVarChar("dravatec"), BVarChar("master"));
			EnvChange(w, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
			EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
			byte[] name = BVarChar("ObjectLibraryServer");
			w.Write((byte)0xAD);
			w.Write((ushort)(1 + 4 + name.Length + 4));
			w.Write(new byte[] { 0x01, 0x74, 0x00, 0x00, 0x04 });
			w.Write(name);
			w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
			Done(w, 0xFD, 0, 0, 0);
			return ((MemoryStream)w.BaseStream).ToArray();
		}

		static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
		{
			w.Write((byte)0xE3);
			w.Write((ushort)(1 + newValue.Length + oldValue.Length));
			w.Write(type);
			w.Write(newValue);
			w.Write(oldValue);
		}

		static byte[] BVarChar(string s)
		{
			byte[] text = Encoding.Unicode.GetBytes(s);
			byte[] b = new byte[text.Length + 1];
			b[0] = (byte)s.Length;
			text.CopyTo(b, 1);
			return b;
		}

		static void Done(BinaryWriter w, byte token, ushort status, ushort command, long count)
		{
			w.Write(token);
			w.Write(status);
			w.Write(command);
			w.Write(count);
		}

		// RPC sp_executesql: the statement, the parameter declarations, then the named parameters.
		static byte[] RpcReply(byte[] message, SqliteConnection db)
		{
			BinaryReader r = new BinaryReader(new MemoryStream(message));
			r.ReadBytes(r.ReadInt32() - 4);
			ushort nameLength = r.ReadUInt16();
			r.ReadBytes(nameLength == 0xFFFF ? 2 : nameLength * 2);
			r.ReadUInt16();
			List<SqliteParameter> parameters = new List<SqliteParameter>();
			while (r.BaseStream.Position < message.Length)
			{
				string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
				r.ReadByte();
				parameters.Add(new SqliteParameter(name, ReadValue(r)));
			}

			BinaryWriter w = new BinaryWriter(new MemoryStream());
			try
			{
				// SQL Server evaluates @@IDENTITY itself and runs the batch as one. Here the text
				// is rewritten to SQLite's last_insert_rowid() and cut at every semicolon, even
				// one inside a string literal, and each piece runs as its own command.
				string sql = ((string)parameters[0].Value).Replace("@@IDENTITY", "last_insert_rowid()");
				foreach (string statement in sql.Split(';'))
				{
					if (statement.Trim().Length == 0)
						continue;
					SqliteCommand command = new SqliteCommand(statement, db);
					// Unlike sp_executesql on SQL Server, the declarations at index 1 are skipped.
					// A parameter is bound only to the pieces whose text contains its name, by
					// plain substring match.
					for (int i = 2; i < parameters.Count; i++)
						if (statement.Contains(parameters[i].ParameterName))
							command.Parameters.Add(new SqliteParameter(parameters[i].ParameterName, parameters[i].Value));
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						if (reader.FieldCount == 0)
						{
							Done(w, 0xFF, 0x11, 0, reader.RecordsAffected);
							continue;
						}
						WriteColumns(w, reader);
						long rows = 0;
						for (; reader.Read(); rows++)
							WriteRow(w, reader);
						Done(w, 0xFF, 0x11, 0xC1, rows);
					}
				}
				w.Write((byte)0x79);
				w.Write(0);
				Done(w, 0xFE, 0, 0, 0);
			}
			catch (DbException e)
			{
				// Every failure becomes error 50000, state 1, class 16 with SQLite's message,
				// where SQL Server sends the engine's own number. Replacing the writer also drops
				// any result sets already built for earlier statements in the batch.
				w = new BinaryWriter(new MemoryStream());
				byte[] text = Encoding.Unicode.GetBytes(e.Message);
				byte[] server = BVarChar("ObjectLibraryServer");
				w.Write((byte)0xAA);
				w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
				w.Write(50000);
				w.Write((byte)1);
				w.Write((byte)16);
				w.Write((ushort)(text.Length / 2));
				w.Write(text);
				w.Write(server);
				w.Write((byte)0);
				w.Write(1);
				Done(w, 0xFE, 0x02, 0, 0);
			}
			return ((MemoryStream)w.BaseStream).ToArray();
		}

		static object ReadValue(BinaryReader r)
		{
			byte type = r.ReadByte();
			if (type == 0x26 || type == 0x6D || type == 0x6F)
			{
				r.ReadByte();
				int length = r.ReadByte();
				if (length == 0)
					return DBNull.Value;
				if (type == 0x26)
					return length == 8 ? r.ReadInt64() : length == 4 ? r.ReadInt32() : length == 2 ? r.ReadInt16() : r.ReadByte();
				if (type == 0x6D)
					return length == 8 ? r.ReadDouble() : r.ReadSingle();
				return length == 8 ? new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(r.ReadUInt32() * 10 / 3.0)
					: new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
			}
			// Any other parameter type throws NotSupportedException, where SQL Server accepts it.
			// This is not a DbException, so the catch in RpcReply does not take it.
			if (type != 0xA5 && type != 0xA7 && type != 0xE7)
				throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
			ushort maxLength = r.ReadUInt16();
			if (type != 0xA5)
				r.ReadBytes(5);
			byte[] data;
			if (maxLength == 0xFFFF)
			{
				ulong total = r.ReadUInt64();
				if (total == ulong.MaxValue)
					return DBNull.Value;
				MemoryStream plp = new MemoryStream();
				for (int chunk; (chunk = r.ReadInt32()) > 0; )
					plp.Write(r.ReadBytes(chunk), 0, chunk);
				data = plp.ToArray();
			}
			else
			{
				ushort length = r.ReadUInt16();
				if (length == 0xFFFF)
					return DBNull.Value;
				data = r.ReadBytes(length);
			}
			if (type == 0xA5)
				return data;
			return type == 0xE7 ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(1252).GetString(data);
		}

		// Columns are int, float, datetime, varbinary(max) or nvarchar(max), all nullable.
		static void WriteColumns(BinaryWriter w, SqliteDataReader reader)
		{
			w.Write((byte)0x81);
			w.Write((ushort)reader.FieldCount);
			for (int i = 0; i < reader.FieldCount; i++)
			{
				w.Write(0);
				w.Write((ushort)0x0001);
				Type type = reader.GetFieldType(i);
				// Integer columns are always declared as 4-byte int, and WriteRow converts each
				// value with Convert.ToInt32, where SQL Server would send a bigint column as 8
				// bytes.
				if (type == typeof(int) || type == typeof(long))
					w.Write(new byte[] { 0x26, 4 });
				else if (type == typeof(double) || type == typeof(float))
					w.Write(new byte[] { 0x6D, 8 });
				else if (type == typeof(DateTime))
					w.Write(new byte[] { 0x6F, 8 });
				else if (type == typeof(byte[]))
					w.Write(new byte[] { 0xA5, 0xFF, 0xFF });
				else
				{
					w.Write(new byte[] { 0xE7, 0xFF, 0xFF });
					w.Write(Collation);
				}
				w.Write(BVarChar(reader.GetName(i)));
			}
		}

		static void WriteRow(BinaryWriter w, SqliteDataReader reader)
		{
			w.Write((byte)0xD1);
			for (int i = 0; i < reader.FieldCount; i++)
			{
				Type type = reader.GetFieldType(i);
				object value = reader.GetValue(i);
				if (type == typeof(int) || type == typeof(long) || type == typeof(double) || type == typeof(float) || type == typeof(DateTime))
				{
					if (value is DBNull)
						w.Write((byte)0);
					else if (type == typeof(DateTime))
					{
						TimeSpan since = (DateTime)value - new DateTime(1900, 1, 1);
						w.Write((byte)8);
						w.Write(since.Days);
						w.Write((uint)Math.Round((since - TimeSpan.FromDays(since.Days)).TotalMilliseconds * 3 / 10));
					}
					else if (type == typeof(double) || type == typeof(float))
					{
						w.Write((byte)8);
						w.Write(Convert.ToDouble(value));
					}
					else
					{
						w.Write((byte)4);
						w.Write(Convert.ToInt32(value));
					}
					continue;
				}
				if (value is DBNull)
				{
					w.Write(ulong.MaxValue);
					continue;
				}
				byte[] data = type == typeof(byte[]) ? (byte[])value : Encoding.Unicode.GetBytes(Convert.ToString(value));
				w.Write((ulong)data.Length);
				if (data.Length > 0)
				{
					w.Write(data.Length);
					w.Write(data);
				}
				w.Write(0);
			}
		}
	}
}

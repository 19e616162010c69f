// Stand-in for DevExpress.Compression (not to be had here): ZipArchive writes and reads plain zip
// files (deflate, through System.IO.Compression.DeflateStream). No encryption, zip64, comments or
// progress events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DevExpress.Compression
{
	public class ZipItem
	{
		readonly Func<Stream> open;
		internal ZipItem(string name, Func<Stream> open) { Name = name; this.open = open; }
		public string Name { get; }
		public void Extract(Stream target) { var s = open(); s.CopyTo(target); }
		public void Extract(string folder) { using (var t = File.Create(Path.Combine(folder, Name))) Extract(t); }
	}

	public class ZipArchive : IDisposable, IEnumerable<ZipItem>
	{
		readonly List<ZipItem> items = new List<ZipItem>();
		static uint[] crcTable;
		static uint Crc(byte[] data)
		{
			if (crcTable == null) { var t = new uint[256]; for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; t[n] = c; } crcTable = t; }
			uint crc = 0xFFFFFFFF; foreach (byte b in data) crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8); return ~crc;
		}
		public static ZipArchive Read(string fileName) { using (var f = File.OpenRead(fileName)) return Read(f); }
		/// <summary>Reads the entries through the central directory (stored or deflated).</summary>
		public static ZipArchive Read(Stream stream)
		{
			var ms = new MemoryStream(); stream.CopyTo(ms); byte[] z = ms.ToArray();
			var a = new ZipArchive();
			int eocd = z.Length - 22; while (eocd >= 0 && BitConverter.ToUInt32(z, eocd) != 0x06054b50) eocd--;
			if (eocd < 0) throw new InvalidDataException("Not a zip archive.");
			int count = BitConverter.ToUInt16(z, eocd + 10), p = (int)BitConverter.ToUInt32(z, eocd + 16);
			for (int i = 0; i < count; i++)
			{
				int method = BitConverter.ToUInt16(z, p + 10), csize = (int)BitConverter.ToUInt32(z, p + 20), nlen = BitConverter.ToUInt16(z, p + 28);
				int extra = BitConverter.ToUInt16(z, p + 30), comment = BitConverter.ToUInt16(z, p + 32), local = (int)BitConverter.ToUInt32(z, p + 42);
				string name = Encoding.UTF8.GetString(z, p + 46, nlen);
				int data = local + 30 + BitConverter.ToUInt16(z, local + 26) + BitConverter.ToUInt16(z, local + 28);
				a.items.Add(new ZipItem(name, () => method == 8 ? (Stream)new DeflateStream(new MemoryStream(z, data, csize), CompressionMode.Decompress) : new MemoryStream(z, data, csize)));
				p += 46 + nlen + extra + comment;
			}
			return a;
		}
		/// <summary>Adds the stream's content (read at Save).</summary>
		public ZipItem AddStream(string name, Stream stream) { var i = new ZipItem(name, () => stream); items.Add(i); return i; }
		public void Save(string fileName) { using (var f = File.Create(fileName)) Save(f); }
		public void Save(Stream stream)
		{
			var w = new BinaryWriter(stream, Encoding.UTF8, true); var central = new MemoryStream(); var c = new BinaryWriter(central);
			long start = stream.Position;
			foreach (var i in items)
			{
				var raw = new MemoryStream(); i.Extract(raw); byte[] data = raw.ToArray();
				var packed = new MemoryStream(); using (var d = new DeflateStream(packed, CompressionMode.Compress, true)) d.Write(data, 0, data.Length);
				byte[] name = Encoding.UTF8.GetBytes(i.Name); uint crc = Crc(data); uint offset = (uint)(stream.Position - start);
				void Header(BinaryWriter b, bool central2)
				{
					b.Write(central2 ? 0x02014b50u : 0x04034b50u); if (central2) b.Write((ushort)20);
					b.Write((ushort)20); b.Write((ushort)0x0800); b.Write((ushort)8); b.Write(0u); b.Write(crc); b.Write((uint)packed.Length); b.Write((uint)data.Length);
					b.Write((ushort)name.Length); b.Write((ushort)0);
					if (central2) { b.Write((ushort)0); b.Write((ushort)0); b.Write((ushort)0); b.Write(0u); b.Write(offset); }
					b.Write(name);
				}
				Header(w, false); w.Write(packed.ToArray()); Header(c, true);
			}
			uint cdOffset = (uint)(stream.Position - start);
			w.Write(central.ToArray());
			w.Write(0x06054b50u); w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)items.Count); w.Write((ushort)items.Count);
			w.Write((uint)central.Length); w.Write(cdOffset); w.Write((ushort)0); w.Flush();
		}
		public IEnumerator<ZipItem> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
		public void Dispose() { }
	}
}

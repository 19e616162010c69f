// Stand-in for DevExpress.Compression (not to be had here): ZipArchive writes and reads plain zip
// files through the framework's System.IO.Compression.ZipArchive. No encryption or progress events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Zip = System.IO.Compression;

namespace DevExpress.Compression
{
	public class ZipItem
	{
		readonly Func<Stream> open;
		internal ZipItem(string name, Func<Stream> open) { Name = name; this.open = open; }
		public string Name { get; }
		public void Extract(Stream target) { using (var s = open()) s.CopyTo(target); }
		public void Extract(string folder) { using (var t = File.Create(Path.Combine(folder, Name))) Extract(t); }
	}

	public class ZipArchive : IDisposable, IEnumerable<ZipItem>
	{
		readonly List<ZipItem> items = new List<ZipItem>();
		Zip.ZipArchive read;

		public static ZipArchive Read(string fileName) { return Read(File.OpenRead(fileName)); }
		public static ZipArchive Read(Stream stream)
		{
			var a = new ZipArchive { read = new Zip.ZipArchive(stream, Zip.ZipArchiveMode.Read) };
			foreach (var e in a.read.Entries) { var entry = e; a.items.Add(new ZipItem(entry.FullName, entry.Open)); }
			return a;
		}
		/// <summary>Adds the stream's content (read at Save).</summary>
		public ZipItem AddStream(string name, Stream stream)
		{
			var i = new ZipItem(name, () => { var copy = new MemoryStream(); stream.CopyTo(copy); copy.Position = 0; return copy; });
			items.Add(i); return i;
		}
		public void Save(string fileName) { using (var f = File.Create(fileName)) Save(f); }
		public void Save(Stream stream)
		{
			using (var zip = new Zip.ZipArchive(stream, Zip.ZipArchiveMode.Create, true))
				foreach (var i in items)
					using (var target = zip.CreateEntry(i.Name).Open()) i.Extract(target);
		}
		public IEnumerator<ZipItem> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
		public void Dispose() { if (read != null) read.Dispose(); }
	}
}

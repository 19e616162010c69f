// Stand-in for Syncfusion.Windows.Forms.PdfViewer (not to be had here): a plain panel that holds
// the PDF document it is given. It does not render, zoom or print the pages (a renderer is not
// rebuilt): PrintDocument prints an empty page.
using System;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.PdfViewer
{
	public enum ZoomMode { Default }

	public class PdfDocumentView : Panel
	{
		/// <summary>The bytes of the loaded document, or null.</summary>
		public byte[] DocumentData { get; private set; }
		public ZoomMode ZoomMode { get; set; }
		public PrintDocument PrintDocument { get; } = new PrintDocument();

		public void Load(string path) { Load(File.ReadAllBytes(path)); }

		public void Load(Stream stream)
		{
			var ms = new MemoryStream();
			stream.CopyTo(ms);
			Load(ms.ToArray());
		}

		void Load(byte[] data)
		{
			// A PDF file starts with "%PDF-"; anything else is not a document this viewer takes.
			if (data.Length < 5 || Encoding.ASCII.GetString(data, 0, 5) != "%PDF-")
				throw new ArgumentException("Not a PDF document.");
			DocumentData = data;
		}

		public void Unload() { DocumentData = null; }
	}
}

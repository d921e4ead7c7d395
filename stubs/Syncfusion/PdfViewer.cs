// Stand-in for the commercial Syncfusion PdfViewer and Licensing assemblies: the viewer shows the page count, not the pages.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public class PdfViewerControl : Control
    {
        /// <summary>The PDF bytes last loaded.</summary>
        public byte[] Data { get; private set; }

        public void Load(Stream stream)
        {
            var copy = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(copy);
            Data = copy.ToArray();
            int pages = PdfReader.Open(new MemoryStream(Data), PdfDocumentOpenMode.Import).PageCount;
            Controls.Clear();
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = $"PDF report: {pages} pages, {Data.Length / 1024} KB" });
        }
    }
}

namespace Syncfusion.Licensing
{
    /// <summary>Only the namespace is used.</summary>
    static class Namespace { }
}

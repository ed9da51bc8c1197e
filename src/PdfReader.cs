using System.IO;
using System.Linq;
using Clock.Util;

namespace Clock.Pdf
{
    public class PdfReader
    {
        private string[] images;

        // Renders every page at 300 dpi to PNG in a new folder; the zero-padded page numbers sort.
        public PdfReader(string path)
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            ExternalProgram.Run("pdftoppm", "-r", "300", "-png", path, folder + "/page");
            images = Directory.GetFiles(folder).Order().ToArray();
        }

        public int PageCount => images.Length;

        // Pages are numbered from 1.
        public string GetPageImage(int page, bool asImage) => images[page - 1];
    }
}

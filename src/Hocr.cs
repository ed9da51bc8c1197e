using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Clock.Util;

namespace Clock.Hocr
{
    public enum OcrMode { Complete }

    public class OcrController
    {
        // Runs tesseract on the image and returns the path of the hOCR file that it wrote.
        public static string CreateHOCR(OcrMode mode, string language, string imagePath)
        {
            ExternalProgram.Run("tesseract", imagePath, imagePath, "-l", language, "hocr");
            return imagePath + ".hocr";
        }
    }

    public class hDocument
    {
        public IList<hPage> Pages = new List<hPage>();

        // Adds an hPage for each ocr_page, holding its lines; a title starts "bbox x0 y0 x1 y1;".
        public void AddFile(string path)
        {
            foreach (XElement page in XDocument.Load(path).Descendants().Where(e => (string)e.Attribute("class") == "ocr_page"))
            {
                hPage p = new hPage();
                foreach (XElement line in page.Descendants().Where(e => ((string)e.Attribute("id") ?? "").StartsWith("line_")))
                    p.Lines.Add(new hLine
                    {
                        Text = string.Join(" ", line.Elements().Select(w => w.Value)),
                        BBox = line.Attribute("title").Value.Split(' ', ';').Skip(1).Take(4).Select(int.Parse).ToArray()
                    });
                Pages.Add(p);
            }
        }
    }

    public class hPage
    {
        public IList<hLine> Lines = new List<hLine>();

        // Joins the lines whose tops lie within half a line's height, left to right; rows top to bottom.
        public IList<hLine> CombineSameRowLines()
        {
            List<hLine> rows = new List<hLine>();
            foreach (hLine line in Lines.OrderBy(l => l.BBox[0]))
            {
                hLine row = rows.FirstOrDefault(r => Math.Abs(line.BBox[1] - r.BBox[1]) <= (r.BBox[3] - r.BBox[1]) / 2);
                if (row == null)
                    rows.Add(row = new hLine { BBox = line.BBox });
                row.Text = (row.Text + " " + line.Text).Trim();
            }
            return rows.OrderBy(r => r.BBox[1]).ToList();
        }
    }

    public class hLine
    {
        public string Text;
        public int[] BBox;

        // Turns each run of white space into one space and trims the ends.
        public void CleanText()
        {
            Text = Regex.Replace(Text, @"\s+", " ").Trim();
        }
    }
}

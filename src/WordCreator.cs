/*
 * Converts a PDF into a Word document by rendering each page to an image, running English OCR on
 * it, and writing each recognized text row as its own left-aligned Courier paragraph. Pages are
 * handled in order, the document is built in memory, then saved beside the PDF with a .docx
 * extension and opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Clock.Hocr;
using Clock.Pdf;
using NPOI.XWPF;
using NPOI.XWPF.UserModel;
using System.IO;
using System.Collections;
using System.Diagnostics;
using Clock.Util;

namespace Clock.hocr.Office
{
    public class WordCreator
    {
        public static void ConvertPDFToWord(string PDF)
        {
            XWPFDocument word = new XWPFDocument();
            PdfReader r = new PdfReader(PDF);
            for (int i = 1; i <= r.PageCount; i++)
            {
                string image = r.GetPageImage(i,true);
              
                string hocr = OcrController.CreateHOCR(OcrMode.Complete,
                    "eng", image);

                hDocument doc= new hDocument();
               
                doc.AddFile(hocr);
                foreach (hPage p in doc.Pages)
                {
                    // Lines on the same row are merged first, so each paragraph holds one visual
                    // row.
                    IList<hLine> rows= p.CombineSameRowLines();
                    foreach (hLine line in rows)
                    {
                        XWPFParagraph paragraph = word.CreateParagraph();
                        paragraph.Alignment = ParagraphAlignment.LEFT;
                        line.CleanText();

                        // Newlines become spaces, keeping each row inside a single run.
                        string TextOCROutput = line.Text.Replace('\n', ' ');

                        paragraph.VerticalAlignment = TextAlignment.TOP;
                        XWPFRun run = paragraph.CreateRun();
                        run.SetText(TextOCROutput);
                        run.IsBold = false;
                        run.FontFamily = "Courier";
                    }
                 }
            }

             MemoryStream mstream = new MemoryStream();
                 word.Write(mstream);
           // For example, docs/a.pdf becomes docs/a.docx; WriteAllBytes overwrites any existing
           // file.
           string docx = Path.ChangeExtension(PDF, ".docx");
            System.IO.File.WriteAllBytes(docx, mstream.ToArray());
            // UseShellExecute opens the .docx with its associated application rather than running
            // it.
            System.Diagnostics.Process.Start(new ProcessStartInfo(docx) { UseShellExecute = true });
        }
    }
}

/*
 * Tests PDF-to-Word conversion end to end: each text row of a scan becomes one paragraph in order,
 * and a missing PDF throws without writing a .docx.
 */
using System.IO;
using System.Linq;
using Clock.hocr.Office;
using NPOI.XWPF.UserModel;
using Xunit;

public class WordCreatorTests
{
    [Fact]
    public void WritesEachRowOfTheScanAsOneParagraph()
    {
        // The upper-case extension must still yield scan.docx.
        File.Copy("../../../scan.pdf", "scan.PDF", true);
        WordCreator.ConvertPDFToWord("scan.PDF");
        XWPFDocument word = new XWPFDocument(File.OpenRead("scan.docx"));
        // Cells sharing a row arrive joined in one paragraph.
        Assert.Equal(new[] { "Name City", "Alice London", "Robert Paris", "Thank you for your order" },
            word.Paragraphs.Select(p => p.Text.Trim()));
    }

    [Fact]
    public void MissingPdfThrowsAndWritesNothing()
    {
        Assert.ThrowsAny<System.Exception>(() => WordCreator.ConvertPDFToWord("missing.pdf"));
        Assert.False(File.Exists("missing.docx"));
    }
}

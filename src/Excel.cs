/*
 * Declares a settings class and a creator with a static AddPdf taking a PdfReader.
 */
using Clock.Hocr;
using Clock.Pdf;
using NPOI.XSSF.UserModel;
using NPOI.XWPF;
using NPOI.XWPF.UserModel;

namespace Clock.hocr.Office
{
    public class ExelSettings
    {
    }
    public class ExcelCreator
    {
        public static void AddPdf(PdfReader r)
        {
        }
    }
}

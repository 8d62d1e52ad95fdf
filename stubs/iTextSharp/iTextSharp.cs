// 替身 (stand-in): 本仓库自写的 iTextSharp 替代, 不是 iTextSharp 本身。
// 注册源里没有 iTextSharp, 这里只有 Models/Pdf.cs 调用的成员, 解析和取字交给 PdfPig。
using System;
using System.IO;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace iTextSharp.text.pdf
{
    public class PdfReader : IDisposable
    {
        internal PdfDocument document;

        // 打开 PDF 文件, 不是 PDF 时抛出异常
        public PdfReader(string filename)
        {
            FileLength = new FileInfo(filename).Length;
            document = PdfDocument.Open(filename);
        }

        public int NumberOfPages
        {
            get { return document.NumberOfPages; }
        }

        public long FileLength { get; private set; }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (document != null) document.Dispose();
            document = null;
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public static class PdfTextExtractor
    {
        // 按内容顺序取出一页的文字 (页码从 1 开始)
        public static string GetTextFromPage(PdfReader reader, int pageNumber)
        {
            // Returns text in content order here; iTextSharp's default orders it by position on
            // the page.
            return ContentOrderTextExtractor.GetText(reader.document.GetPage(pageNumber));
        }
    }
}

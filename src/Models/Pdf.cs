/*
 * Opens a PDF with iTextSharp and, inside the constructor, records its page count, word count and
 * file length in read-only properties, then closes the reader. The order matters: GetPages sets
 * pageSum, and GetPdfWordsLength then calls GetAllContent, which loops up to pageSum. A missing
 * file or one that fails to open leaves the counts at 0, pdfPath null and isPdfInUse false.
 */
using iTextSharp.text.pdf.parser;
using iTextSharp.text.pdf;
using System;
using System.Text;
using System.IO;

namespace priridex.Models
{

    class Pdf : System.IDisposable
    {
        public string pdfPath { get; set; }
        public int pageSum { get; }
        public int pdfFileSize { get; }
        public int pdfWords { get; }
        public bool isPdfInUse { get; }
        // pdf 文件读取管理器
        public PdfReader pr { get; set; }
        public Pdf() { }
        public Pdf(String path)
        {
            isPdfInUse = false;
            if (!File.Exists(path)) return;
            try
            {
                pr = new PdfReader(path);
                // Stays true after the reader is closed below; it only records that opening
                // succeeded.
                isPdfInUse = true;
            }
            catch (Exception)
            {
                if (pr != null)
                {
                    pr.Close();
                    pr.Dispose();
                }
                return;
            }
            pdfPath = path;
            // This must come before GetPdfWordsLength; with pageSum still 0, GetAllContent would
            // extract nothing and the word count would be -1.
            pageSum = GetPages();
            pdfWords = GetPdfWordsLength();
            // The reader's long FileLength is cast to int.
            pdfFileSize = (int)pr.FileLength;
            pr.Dispose();
            pr.Close();
        }

        /// <summary>
        /// Reads any text file in full with Encoding.Default; it does not use the PDF reader.
        /// </summary>
        public string GetStr(string path)
        {
            string docStr = string.Empty;
            // 创建一个 StreamReader 的实例来读取文件 
            // using 语句也能关闭 StreamReader
            using (StreamReader sr = new StreamReader(path, Encoding.Default))
            {
                docStr = sr.ReadToEnd();
            }
            return docStr;
        }

        internal int GetPages()
        {
            return pr.NumberOfPages;
        }

        internal int GetPdfWordsLength()
        {
            string allContent = GetAllContent();
            // Returns -1 for empty text, otherwise the count of space-separated tokens. Newlines
            // do not split words, so "a b\nc d" yields the three tokens "a", "b\nc" and "d".
            return string.IsNullOrEmpty(allContent)
                ? -1
                : allContent.Split(
                    new string[] { " " },
                    StringSplitOptions.RemoveEmptyEntries
                    ).Length;
        }

        internal string GetAllContent()
        {
            var sb = new StringBuilder();
            for (int i = 1; i <= this.pageSum; i++)
            {
                try
                {
                   // Page numbers start at 1; a page that fails to extract is skipped and adds
                   // nothing.
                   sb.AppendLine( PdfTextExtractor.GetTextFromPage(pr, i));
                }
                catch (Exception)
                {
                }
            }
            return sb.ToString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Neither branch closes pr; both end by forcing a full garbage collection.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {

                // 清除托管资源
            }

            // 清除非托管资源
            GC.Collect();
        }
        ~Pdf() { Dispose(false); }
    }


}

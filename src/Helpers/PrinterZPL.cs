/*
 * Sends one RAW spooler job per call. The printer is opened, then one document and one page are
 * started and the whole byte buffer is written. Nested finally blocks end the document and close
 * the printer once each has been opened, even when a later step throws. Every failure becomes a
 * Win32Exception carrying the last Win32 error. EscapeForZpl prepares field text for use after
 * ^FH\.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Zaltelin.Helpers
{
    /// <summary>
    /// Sends raw ZPL to the label printer through the Windows print spooler.
    /// </summary>
    public static class PrinterZPL
    {
        /// <summary>
        /// Sequential ANSI layout matches the native DOC_INFO_1. As a class it is passed by
        /// reference as the pointer the API expects. pOutputFile stays null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOC_INFO_1
        {
            public string pDocName;
            public string pOutputFile;
            public string pDatatype;
        }

        /// <summary>
        /// The A entry points take ANSI strings, matching CharSet.Ansi.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern int StartDocPrinter(IntPtr hPrinter, int level, [In] DOC_INFO_1 pDocInfo);
        [DllImport("winspool.drv", ExactSpelling = true, SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", ExactSpelling = true, SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBuf, int cbBuf, out int pcWritten);
        [DllImport("winspool.drv", ExactSpelling = true, SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", ExactSpelling = true, SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", ExactSpelling = true, SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// Under ^FH\ a backslash starts a hex code, so \, ^ and ~ are written as \5C, \5E and \7E.
        /// </summary>
        public static string EscapeForZpl(string texto)
        {
            // Backslash must be replaced first, or the backslash added for ^ would be escaped
            // again into \5C5E. For example, "a^b\c" becomes "a\5Eb\5Cc". Null gives an empty
            // string.
            return (texto ?? "").Replace("\\", "\\5C").Replace("^", "\\5E").Replace("~", "\\7E");
        }

        /// <summary>
        /// One RAW job per call, encoded in Windows-1252 (the character set ^CI27 selects).
        /// </summary>
        public static void SendStringToPrinter(string printerName, string zpl)
        {
            byte[] datos = Encoding.GetEncoding(1252).GetBytes(zpl);
            // The throw comes before any try, so ClosePrinter never runs on a handle that was not
            // opened.
            if (!OpenPrinter(printerName, out IntPtr hPrinter, IntPtr.Zero))
                throw Error(printerName);
            try
            {
                // StartDocPrinter returns the job id, and zero means failure.
                if (StartDocPrinter(hPrinter, 1, new DOC_INFO_1 { pDocName = "Etiqueta ZPL", pDatatype = "RAW" }) <= 0)
                    throw Error(printerName);
                try
                {
                    // Evaluation stops at the first failing call, and a short write also counts as
                    // failure. EndPagePrinter is then skipped, but EndDocPrinter and ClosePrinter
                    // still run.
                    if (!StartPagePrinter(hPrinter) || !WritePrinter(hPrinter, datos, datos.Length, out int escritos) || escritos != datos.Length)
                        throw Error(printerName);
                    EndPagePrinter(hPrinter);
                }
                finally
                {
                    EndDocPrinter(hPrinter);
                }
            }
            finally
            {
                ClosePrinter(hPrinter);
            }
        }

        /// <summary>
        /// This must be called right after the failing API, because SetLastError on the imports
        /// only keeps the error until the next call that sets it.
        /// </summary>
        private static Win32Exception Error(string printerName)
        {
            return new Win32Exception(Marshal.GetLastWin32Error(), "No se pudo imprimir en la impresora '" + printerName + "'.");
        }
    }
}

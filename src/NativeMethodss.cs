using System;
using System.Runtime.InteropServices;

namespace Restaurant
{
    /// <summary>The Windows print spooler calls that send raw bytes to a printer.</summary>
    internal static class NativeMethodss
    {
        /// <summary>
        /// Under Mono on Linux "winspool.drv" is the spooler stand-in stubs/winspool (mapped by the
        /// dllmap in App.config). It writes each job into the folder $POS_SPOOL_DIR/printer name.
        /// Before the first spooler call this sets POS_SPOOL_DIR from the appSetting
        /// PrintSpoolFolder (relative to the program's folder) unless the environment already
        /// names one. Windows is left alone.
        /// </summary>
        static NativeMethodss()
        {
            try
            {
                if (Environment.OSVersion.Platform != PlatformID.Unix || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("POS_SPOOL_DIR")))
                    return;
                string folder = System.Configuration.ConfigurationManager.AppSettings["PrintSpoolFolder"];
                if (!string.IsNullOrEmpty(folder))
                    Environment.SetEnvironmentVariable("POS_SPOOL_DIR", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
            }
            catch
            {
                // Without the setting the stand-in uses ./spool.
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class DOC_INFO_1
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPWStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPWStr)] public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOC_INFO_1 pDocInfo);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);
    }
}

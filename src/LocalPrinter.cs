/*
 * Copies the names in PrinterSettings.InstalledPrinters into a new list, one string per installed
 * printer, in enumeration order.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace PBTEST
{
    public static class LocalPrinter
    {
        /// <summary>
        /// 本机已安装的打印机名称
        /// </summary>
        public static List<string> GetLocalPrinters()
        {
            List<string> printers = new List<string>();
            foreach (string name in PrinterSettings.InstalledPrinters)
                printers.Add(name);
            return printers;
        }
    }
}

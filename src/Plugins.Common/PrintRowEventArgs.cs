/*
 * Bundles a data row, printer name, report sink and exception for the ISmartCardPlugin row hooks;
 * the values are fixed at construction and exposed through getter-only properties.
 */
using System;
using System.Data;

namespace Plugins.Common
{
    public class PrintRowEventArgs
    {
        private DataRow row;
        private string printerName;
        private IPrintReport report;
        private Exception exception;

        /// <summary>
        /// No argument is checked, so each property returns exactly what was passed, null included.
        /// </summary>
        public PrintRowEventArgs(DataRow row, string printerName, IPrintReport report, Exception exception)
        {
            this.row = row;
            this.printerName = printerName;
            this.report = report;
            this.exception = exception;
        }

        public DataRow Row { get { return row; } }
        public string PrinterName { get { return printerName; } }
        public IPrintReport Report { get { return report; } }
        public Exception Exception { get { return exception; } }
    }
}

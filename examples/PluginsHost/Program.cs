/*
 * Runs a console host that builds a PluginsLoader around itself, calls Load, and prints the type
 * name of each plug-in kind it finds, or "none" when there is none. The Program instance acts as
 * both host and print report, so any Message text reaching it goes to the console.
 */
using System;
using System.Windows.Forms;
using log4net.Config;
using Plugins.Common;

namespace PluginsHost
{
	/// <summary>
	/// Does the calling program's part: a host for the plug-ins, then Load() and a list of what was found.
	/// </summary>
	public class Program : IPluginHost, IPrintReport
	{
		public bool Close() { return true; }
		/// <summary>
		/// A console host has no window, so MainWindow is always null.
		/// </summary>
		public IWin32Window MainWindow { get { return null; } }
		public IPrintReport GetPrintReport() { return this; }
		public void ReloadData() { }
		public void CommitChanges() { }
		public void Message(string text) { Console.WriteLine(text); }

		/// <summary>
		/// Each command-line argument is treated as a printer name; with no arguments only the
		/// fixed plug-in kinds are listed.
		/// </summary>
		public static void Main(string[] printerNames)
		{
			BasicConfigurator.Configure();
			PluginsLoader loader = new PluginsLoader(new Program());
			loader.Load();

			Console.WriteLine("Smart-card plug-ins: " + string.Join(", ", loader.PluginsNames));
			Console.WriteLine("Login plug-in: " + Name(loader.LoginPlugin));
			Console.WriteLine("Database plug-in: " + Name(loader.DatabasePlugin));
			Console.WriteLine("Inet plug-in: " + Name(loader.InetPlugin));
			foreach (string printerName in printerNames)
			{
				Console.WriteLine("Printer plug-in for " + printerName + ": " + Name(loader.GetPrinterPlugin(printerName)));
			}
		}

		private static string Name(object plugin)
		{
			return plugin == null ? "none" : plugin.GetType().FullName;
		}
	}
}

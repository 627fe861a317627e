/*
 * Lists the host services a plugin can reach: main window, report, reload, commit and close.
 */
using System.Windows.Forms;

namespace Plugins.Common
{
	public interface IPluginHost
	{
		bool Close();
		IWin32Window MainWindow { get; }
		IPrintReport GetPrintReport();
		void ReloadData();
		void CommitChanges();
	}
}

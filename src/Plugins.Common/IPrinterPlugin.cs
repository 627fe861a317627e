/*
 * Defines the printer plugin contract; PluginsLoader picks an instance by calling IsInstalled with
 * a printer name.
 */
namespace Plugins.Common
{
	public interface IPrinterPlugin
	{
		bool IsInstalled(string printerName);

		string[] SendToSmartCard();

        string EjectCard();
	}
}

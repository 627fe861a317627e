/*
 * Defines a contract with one method that returns a printer name as a string.
 */
namespace Plugins.Common
{
	public interface IProductionProject
	{
		string GetPrinterName();
	}
}

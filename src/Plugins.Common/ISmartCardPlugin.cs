/*
 * Defines the smart card plugin contract: print-level begin and end hooks, an Encode step, per-row
 * hooks that each take a PrintRowEventArgs, and an image-capture hook that takes a raw DataRow.
 */
using Plugins.Common;
using System.Data;
namespace Plugins.Common
{
	public interface ISmartCardPlugin : IPlugin
	{
		bool Required { get; }
        void Prepare(string customData);

		void OnPrintBegin();
		void OnPrintEnd();

		void OnPrintRowBegin(PrintRowEventArgs args);
		void Encode(PrintRowEventArgs args);
		void OnPrintRowComplete(PrintRowEventArgs args);
		void OnPrintRowCancel(PrintRowEventArgs args);
		void OnPrintRowFail(PrintRowEventArgs args);
		void OnPrintRowEnd(PrintRowEventArgs args);

		void OnImageCapture(DataRow row);
	}
}

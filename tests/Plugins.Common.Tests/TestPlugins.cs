/*
 * Defines stub plug-ins for the loader tests: a printer whose constructor throws, a database
 * plug-in reporting Enabled false, two full plug-ins for login, database and Inet, one smart-card
 * plug-in, and two printers whose IsInstalled answers overlap. Every stub takes the host in its
 * constructor and passes it on to the Plugin base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BLM;
using Plugins.Common;

// The loader creates these from copies of this assembly in Plugins/ and Printers/, in the order declared here.
namespace Plugins.Common.Tests
{
	public class BrokenPlugin : FirstPrinter
	{
		/// <summary>
		/// The base constructor runs before the throw, so no instance ever reaches the caller, and
		/// the tests expect Load to skip this type.
		/// </summary>
		public BrokenPlugin(IPluginHost host) : base(host) { throw new InvalidOperationException("broken"); }
	}

	public class DisabledDatabase : Plugin, IDatabasePlugin
	{
		public DisabledDatabase(IPluginHost host) : base(host) { }
		/// <summary>
		/// Virtual so that FirstPlugin can override it. Returning false here lets the tests expect
		/// this type to be passed over as the database plug-in.
		/// </summary>
		public virtual bool Enabled => false;
		public string UpdateQuery(string query) => query;
		public string[] GetPrimaryKey() => new string[0];
	}

	public class FirstPlugin : DisabledDatabase, ILoginPlugin, IInetPlugin
	{
		public FirstPlugin(IPluginHost host) : base(host) { }
		public override bool Enabled => true;
		public LoginDetails Login() => new LoginDetails();
		public string ReadSerial(string printerName, string portName, FargoCardType cardType, int readyTimeout) => "";
		public void Eject(string printerName) { }
		public Dictionary<string, string> GetInfo(string printerName) => new Dictionary<string, string>();
		/// <summary>
		/// global:: is needed because inside this namespace a bare Common would resolve to
		/// Plugins.Common first.
		/// </summary>
		public bool Configure(IWin32Window owner, global::Common.InetPlugSettings settings) => true;
	}

	/// <summary>
	/// Implements the same kinds as FirstPlugin but is declared later, so the tests expect it never
	/// to be chosen.
	/// </summary>
	public class SecondPlugin : FirstPlugin
	{
		public SecondPlugin(IPluginHost host) : base(host) { }
	}

	public class SmartCard : Plugin, ISmartCardPlugin
	{
		public SmartCard(IPluginHost host) : base(host) { }
		public void OnPrintBegin() { }
		public void OnPrintEnd() { }
		public void OnPrintRowBegin(PrintRowEventArgs args) { }
		public void Encode(PrintRowEventArgs args) { }
		public void OnPrintRowComplete(PrintRowEventArgs args) { }
		public void OnPrintRowCancel(PrintRowEventArgs args) { }
		public void OnPrintRowFail(PrintRowEventArgs args) { }
		public void OnPrintRowEnd(PrintRowEventArgs args) { }
		public void OnImageCapture(DataRow row) { }
	}

	public class FirstPrinter : Plugin, IPrinterPlugin
	{
		public FirstPrinter(IPluginHost host) : base(host) { }
		public override void Prepare(string customData)
		{
			// Reports through the host's print report, so the test Host records "FirstPrinter:"
			// when customData is empty.
			Host.GetPrintReport().Message(GetType().Name + ":" + customData);
		}
		public virtual bool IsInstalled(string printerName) => printerName == "Fargo";
		public string[] SendToSmartCard() => new string[0];
		public string EjectCard() => "";
	}

	public class SecondPrinter : FirstPrinter
	{
		public SecondPrinter(IPluginHost host) : base(host) { }
		/// <summary>
		/// Claims Zebra as well as Fargo, so for Fargo the choice depends on which printer is
		/// checked first.
		/// </summary>
		public override bool IsInstalled(string printerName) => printerName == "Fargo" || printerName == "Zebra";
	}
}

/*
 * Tests PluginsLoader against this test assembly itself. A static constructor copies the assembly
 * into Plugins/ and Printers/ under the base directory before any test runs, so Load finds the
 * classes in TestPlugins.cs. Each test builds a fresh Host and loader through Load, and Host
 * records Message text so that calls to the printers' Prepare can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Plugins.Common;
using Xunit;

namespace Plugins.Common.Tests
{
	public class PluginsLoaderTests
	{
		private class Host : IPluginHost, IPrintReport
		{
			public readonly List<string> Messages = new List<string>();
			public bool Close() => true;
			public IWin32Window MainWindow => null;
			public IPrintReport GetPrintReport() => this;
			public void ReloadData() { }
			public void CommitChanges() { }
			public void Message(string text) => Messages.Add(text);
		}

		/// <summary>
		/// Runs once before the first test; the overwrite flag on File.Copy lets a later run
		/// replace copies an earlier run left behind.
		/// </summary>
		static PluginsLoaderTests()
		{
			string self = typeof(PluginsLoaderTests).Assembly.Location;
			foreach (string folder in new[] { "Plugins/CardPlugins.dll", "Printers/PrinterPlugins.dll" })
			{
				string copy = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(self, copy, true);
			}
		}

		private static PluginsLoader Load(Host host)
		{
			PluginsLoader loader = new PluginsLoader(host);
			loader.Load();
			return loader;
		}

		[Fact]
		public void LoadKeepsTheFirstPluginOfEachKindAndSkipsBrokenOnes()
		{
			Host host = new Host();
			PluginsLoader loader = Load(host);

			// One smart-card plug-in name, CardPlugins, is expected, and it matches the copied
			// file's name without its extension.
			Assert.Equal(new[] { "CardPlugins" }, loader.PluginsNames);
			Assert.Equal("SmartCard", loader.GetSmartCardPlugin("CardPlugins").GetType().Name);
			Assert.Same(loader.GetSmartCardPlugin("CardPlugins"), loader.SmartCardPlugins.Single());
			// SecondPlugin implements these kinds too, yet FirstPlugin is expected because it is
			// declared first. DisabledDatabase is declared even earlier, but its Enabled is false.
			Assert.Equal("FirstPlugin", loader.LoginPlugin.GetType().Name);
			Assert.Equal("FirstPlugin", loader.DatabasePlugin.GetType().Name);
			Assert.Equal("FirstPlugin", loader.InetPlugin.GetType().Name);
			Assert.Same(host, ((Plugin)loader.LoginPlugin).Host);
			Assert.Same(host, ((Plugin)loader.GetSmartCardPlugin("CardPlugins")).Host);
		}

		[Fact]
		public void LoadMayBeCalledOnlyOnce()
		{
			PluginsLoader loader = Load(new Host());

			Assert.Throws<InvalidOperationException>(() => loader.Load());
		}

		[Fact]
		public void PrinterPluginsArePreparedAndChosenByInstalledPrinter()
		{
			Host host = new Host();
			PluginsLoader loader = Load(host);

			// BrokenPlugin's constructor throws, so only FirstPrinter and SecondPrinter are
			// expected to be prepared. Each message is the type name, a colon and the custom data,
			// which is empty in both.
			Assert.Equal(new[] { "FirstPrinter:", "SecondPrinter:" }, host.Messages);
			Assert.Equal(2, loader.PrinterPlugins.Count);
			// "Fargo" matches both printers and the first one is expected; "Evolis" matches
			// neither, which gives null.
			Assert.Equal("FirstPrinter", loader.GetPrinterPlugin("Fargo").GetType().Name);
			Assert.Equal("SecondPrinter", loader.GetPrinterPlugin("Zebra").GetType().Name);
			Assert.Null(loader.GetPrinterPlugin("Evolis"));
		}
	}
}

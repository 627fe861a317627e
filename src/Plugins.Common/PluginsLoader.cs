/*
 * Finds plugins by loading each DLL in two folders under the application base directory and
 * creating the matching types with the host as the only constructor argument. The plugins folder
 * fills a smart card map keyed by file name, plus at most one login, one enabled database and one
 * internet plugin; the printers folder fills an ordered printer list. Load must run once first,
 * since the collections stay null until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Plugins.Common.Properties;

namespace Plugins.Common
{
	public class PluginsLoader
	{
		private readonly static ILog log = LogManager.GetLogger("ComputerGuardLogger");

		private IPluginHost host;

		private Dictionary<string, ISmartCardPlugin> smartCardPlugins;
		private List<IPrinterPlugin> printerPlugins;
		private IInetPlugin inetPlugin;
		private ILoginPlugin loginPlugin;
		private IDatabasePlugin dbPlugin;

		public PluginsLoader(IPluginHost host)
		{
			this.host = host;

			printerPlugins = null;
			smartCardPlugins = null;
			loginPlugin = null;
			dbPlugin = null;
			inetPlugin = null;
		}

		public void Load()
		{
			// printerPlugins doubles as the already-loaded flag, because it is only assigned here.
			if (printerPlugins != null)
			{
				throw new InvalidOperationException("PluginsLoader.Load must be called extactly one time");
			}
			smartCardPlugins = new Dictionary<string,ISmartCardPlugin>();
			printerPlugins = new List<IPrinterPlugin>();

			string pluginsDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.PLUGINS_DIRECTORY_NAME);
			if (Directory.Exists(pluginsDirectory))
			{
				foreach (string pluginPath in Directory.GetFiles(pluginsDirectory, "*.dll"))
				{
					// The file name without its extension becomes the smart card key, e.g.
					// Plugins\Foo.dll is stored as Foo.
					string pluginName = Path.GetFileNameWithoutExtension(pluginPath);
					// Failures from LoadFile or GetTypes are outside any try, so they propagate
					// out of Load.
					Assembly assembly = Assembly.LoadFile(pluginPath);
					foreach (Type type in assembly.GetTypes())
					{
						// Interfaces and abstract types also pass this test; their CreateInstance
						// call then throws, and TryLoadPlugin logs the error.
						if (!typeof(IPlugin).IsAssignableFrom(type))
						{
							continue;
						}

						TryLoadPlugin(pluginName, type);
					}
				}
			}

			string printersDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.PRINTERS_DIRECTORY_NAME);
			if (Directory.Exists(printersDirectory))
			{
				foreach (string pluginPath in Directory.GetFiles(printersDirectory, "*.dll"))
				{
					Assembly assembly = Assembly.LoadFile(pluginPath);
					foreach (Type type in assembly.GetTypes())
					{
						if (typeof(IPrinterPlugin).IsAssignableFrom(type))
						{
							try
							{
								// A printer type must derive from Plugin and take a single host
								// argument; otherwise the cast or the constructor fails and only a
								// warning is logged.
								Plugin pl = (Plugin) Activator.CreateInstance(type, new object[] { host });
								pl.Prepare(null);
								printerPlugins.Add((IPrinterPlugin) pl);
							}
							catch (Exception)
							{
								log.WarnFormat("Failed to load printer plugin from assembly: " + pluginPath);
							}
						}
					}
				}
			}
		}

		private bool TryLoadPlugin(string pluginName, Type type)
		{
			try
			{
				// One instance is checked against every role, so a single type can be a smart
				// card, login, database and internet plugin at once.
				IPlugin plugin = (IPlugin)Activator.CreateInstance(type, new object[] { host });

				if (plugin is ISmartCardPlugin)
				{
					// Keys are per DLL, so a second smart card type in the same file makes Add
					// throw, and that type is logged as failed.
					smartCardPlugins.Add(pluginName, (ISmartCardPlugin)plugin);
				}
				if (plugin is ILoginPlugin)
				{
					// The first login plugin found wins and later ones are only logged; which one
					// is first depends on file and type enumeration order.
					if (loginPlugin != null)
					{
						log.Warn("Found more than one LoginPlugin. Ignoring duplicates");
					}
					else
					{
						loginPlugin = (ILoginPlugin)plugin;
						log.InfoFormat("LoginPlugin was detected: " + type.AssemblyQualifiedName);
					}
				}
				if (plugin is IDatabasePlugin && ((IDatabasePlugin)plugin).Enabled)
				{
					if (dbPlugin != null)
					{
						log.Warn("Found more than one DatabasePlugin. Ignoring duplicates");
					}
					else
					{
						dbPlugin = (IDatabasePlugin)plugin;
						log.InfoFormat("DatabasePlugin was detected: " + type.AssemblyQualifiedName);
					}
				}
				if (plugin is IInetPlugin)
				{
					if (inetPlugin != null)
					{
						log.Warn("Found more than one InetPlugin. Ignoring duplicates");
					}
					else
					{
						inetPlugin = (IInetPlugin)plugin;
						log.InfoFormat("InetPlugin was detected: " + type.AssemblyQualifiedName);
					}
				}

				return true;
			}
			catch (Exception ex)
			{
				log.Error("Failed to load plugin: " + pluginName);
				log.Error(ex.ToString());

				return false;
			}
		}

		public IPrinterPlugin GetPrinterPlugin(string printerName)
		{
			// Returns the first plugin in load order whose IsInstalled accepts the name, or null
			// when none does.
			foreach (IPrinterPlugin pl in printerPlugins)
			{
				if (pl.IsInstalled(printerName))
				{
					return pl;
				}
			}
			return null;
		}

		public ISmartCardPlugin GetSmartCardPlugin(string pluginName)
		{
			// The indexer throws KeyNotFoundException for an unknown name rather than returning
			// null.
			return smartCardPlugins[pluginName];
		}

		public List<IPrinterPlugin> PrinterPlugins { get { return printerPlugins; } }
		public string[] PluginsNames 
		{
			get 
			{
				// Copies the keys, so callers get an array they can change without touching the
				// map.
				string[] names = new string[smartCardPlugins.Keys.Count];
				smartCardPlugins.Keys.CopyTo(names, 0);
				return names;
			}
		}
		public IInetPlugin InetPlugin { get { return inetPlugin; } }
		public ILoginPlugin LoginPlugin { get { return loginPlugin; } }
		public IDatabasePlugin DatabasePlugin { get { return dbPlugin; } }
		public IEnumerable<ISmartCardPlugin> SmartCardPlugins { get { return smartCardPlugins.Values; } }
	}
}

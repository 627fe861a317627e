/*
 * Defines the login plugin contract; Login returns a LoginDetails holding a user name.
 */
namespace Plugins.Common
{
	public interface ILoginPlugin : IPlugin
	{
		LoginDetails Login();
	}
}

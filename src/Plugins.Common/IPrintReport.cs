/*
 * Defines a one-method sink that plugins use to send text messages.
 */
namespace Plugins.Common
{
	public interface IPrintReport
	{
		void Message(string text);
	}
}

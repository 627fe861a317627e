/*
 * Declares a class with no members, so its instances carry no state.
 */
namespace Common
{
	public class InetPlugSettings
	{
	}
}

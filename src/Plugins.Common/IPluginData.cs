/*
 * Declares an empty interface that adds no members to implementers.
 */
namespace Plugins.Common
{
	public interface IPluginData
	{
	}
}

/*
 * Declares an enum with no named values, not even for zero.
 */
namespace BLM
{
	public enum FargoCardType
	{
	}
}

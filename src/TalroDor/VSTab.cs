/*
 * Two tab identifiers, Welcome at zero and ShareSettings at one.
 */
namespace TalroDor
{
	public enum VSTab
	{
		Welcome = 0,
		ShareSettings = 1
	}
}

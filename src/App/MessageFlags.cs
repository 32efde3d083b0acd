/*
 * Distinct power-of-two flags that can be combined with bitwise OR.
 */
namespace App
{
	[System.Flags]
	public enum MessageFlags
	{
		FlagOne=1,
		FlagTwo=2,
		FlagFour=4,
		FlagEight=8,
		FlagBit14=16384
	}
}

/*
 * Tests expect bit n in byte n / 8 at bit n % 8, and multi-bit values written highest bit first.
 */
using Xunit;

public class BitArreyUtilTests
{
	[Fact]
	public void SetBitWritesByteAndBit()
	{
		byte[] theByteArrey = new byte[2];
		BitArreyUtil.SetBit(theByteArrey, 9, true);
		Assert.Equal(new byte[] { 0, 2 }, theByteArrey);
		Assert.True(BitArreyUtil.GetBit(theByteArrey, 9));
		BitArreyUtil.SetBit(theByteArrey, 9, false);
		Assert.Equal(new byte[] { 0, 0 }, theByteArrey);
	}

	[Fact]
	public void SetIntPutsHighestBitAtPosition()
	{
		byte[] theByteArrey = new byte[2];
		BitArreyUtil.SetInt(theByteArrey, 6, 4, 9);
		// 9 is 1001, so positions 6 and 9 are set: bit 6 of byte 0 and bit 1 of byte 1.
		Assert.Equal(new byte[] { 0b_01000000, 0b_00000010 }, theByteArrey);
		Assert.Equal(9, BitArreyUtil.GetInt(theByteArrey, 6, 4));
	}

	[Fact]
	public void PastTheEndWritesAreDroppedAndReadsAreZero()
	{
		byte[] theByteArrey = new byte[] { 0b_10000000 };
		BitArreyUtil.SetBit(theByteArrey, 8, true);
		BitArreyUtil.SetInt(theByteArrey, 6, 4, 15);
		Assert.Equal(new byte[] { 0b_11000000 }, theByteArrey);
		Assert.False(BitArreyUtil.GetBit(theByteArrey, 8));
		// Positions 6 and 7 read as ones, and 8 and 9, past the end, read as zeros.
		Assert.Equal(0b_1100, BitArreyUtil.GetInt(theByteArrey, 6, 4));
	}
}

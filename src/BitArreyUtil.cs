/// <summary>
/// Stores bits and unsigned integer fields in a byte array. A flat bit position p maps to byte p/8
/// and to bit p%8 within that byte, counted from the least significant bit. SetInt and GetInt loop
/// over SetBit and GetBit, placing the most significant bit of a field at its starting position.
/// </summary>
static public class BitArreyUtil
{
	static private readonly byte[] theBitTableP = new byte[]
	{
		0b_00000001,
		0b_00000010,
		0b_00000100, 
		0b_00001000,
		0b_00010000,
		0b_00100000,
		0b_01000000,
		0b_10000000,
	};

	static private readonly byte[] theBitTableN = new byte[]
	{
		0b_11111110,
		0b_11111101,
		0b_11111011, 
		0b_11110111,
		0b_11101111,
		0b_11011111,
		0b_10111111,
		0b_01111111,
	};

	static public void SetBit(byte[] theByteArrey, int thePosition, bool theValue)
	{
		int theIndex = thePosition / 8;
		int theBit = thePosition % 8;
		// Positions past the end of the array are skipped on write, and GetBit reads them as
		// false.
		if (theIndex < theByteArrey.Length)
		{
			if (theValue)
			{
				theByteArrey[theIndex] = (byte)(theByteArrey[theIndex] | theBitTableP[theBit]);
			}
			else
			{
				theByteArrey[theIndex] = (byte)(theByteArrey[theIndex] & theBitTableN[theBit]);
			}
		}
	}

	static public bool GetBit(byte[] theByteArrey, int thePosition)
	{
		bool theValue = false;
		int theIndex = thePosition / 8;
		int theBit = thePosition % 8;
		if (theIndex < theByteArrey.Length)
		{
			theValue = 0 < (theByteArrey[theIndex] & theBitTableP[theBit]);
		}
		return theValue;
	}

	static public void SetInt(byte[] theByteArrey, int thePosition, int theLength, int theValue)
	{		
		// Bits are written from the field's last position backward. For example, position 4,
		// length 3 and value 5 set bit 6 to 1, bit 5 to 0 and bit 4 to 1.
		int thePos = thePosition + theLength - 1;
		int theVal = theValue;
		for(int i=0;i<theLength;i++)
		{
			SetBit(theByteArrey, thePos - i, (0 < theVal % 2));
			theVal /= 2;
		}
	}

	static public int GetInt(byte[] theByteArrey, int thePosition, int theLength)
	{
		int theValue = 0;
		for(int i=0;i<theLength;i++)
		{		
			theValue *= 2;
			if (GetBit(theByteArrey, thePosition + i))
			{
				theValue++;
			}
		}
		return theValue;
	}
}

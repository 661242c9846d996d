/*
 * Sets single bits and a 4-bit value in a two-byte array, then prints and reads them back.
 */
#:project ../src/BitArreyUtil.csproj

byte[] theByteArrey = new byte[2];
BitArreyUtil.SetBit(theByteArrey, 0, true);
BitArreyUtil.SetBit(theByteArrey, 9, true);
// 11 is 1011, set highest bit first at positions 3 to 6.
BitArreyUtil.SetInt(theByteArrey, 3, 4, 11);
System.Console.WriteLine("bytes: " + string.Join(" ", theByteArrey));
System.Console.WriteLine("bit 9: " + BitArreyUtil.GetBit(theByteArrey, 9));
System.Console.WriteLine("int at 3, length 4: " + BitArreyUtil.GetInt(theByteArrey, 3, 4));

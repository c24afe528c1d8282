/*
 * Tests the byte packets of DataTransform. The Add methods append fixed-width fields to an
 * ArrayList of bytes. The Get methods read the same widths back from the front and remove what
 * they read, so fields come back in the order they were written.
 */
using System.Collections;
using Xunit;

public class DataTransformTests {

	[Fact]
	public void PacketReadsBackInOrder()
	{
		ArrayList packet = new ArrayList();
		DataTransform.Add_String(packet, 10, "勇者abc");
		DataTransform.Add_String(packet, 4, "abcdef");
		DataTransform.Add_AssciiNumber(packet, 6, 1234);
		DataTransform.Add_Int(packet, -7);
		DataTransform.Add_Long(packet, 5000000000L);
		DataTransform.addBytesBitNumber(packet, 2, 513);
		// Widths 10+4+6+4+8+2 add up to 34 bytes, whatever the values were.
		Assert.Equal(10 + 4 + 6 + 4 + 8 + 2, packet.Count);
		// The string measures 7 (see Get_StringLength below), so the 10-byte field is padded with
		// zero bytes from index 7.
		Assert.Equal((byte)0, packet[7]);

		Assert.Equal("勇者abc", DataTransform.Get_String(packet, 10));
		// "abcdef" was cut to the 4 bytes of its field.
		Assert.Equal("abcd", DataTransform.Get_String(packet, 4));
		Assert.Equal(1234, DataTransform.getBytesAssciiNumber(packet, 6));
		Assert.Equal(-7, DataTransform.Get_Int(packet));
		Assert.Equal(5000000000L, DataTransform.Get_Long(packet));
		// 513 is 0x0201, so it needs both bytes.
		Assert.Equal(513, DataTransform.getBytesBitNumber(packet, 2));
		Assert.Empty(packet);
	}

	[Fact]
	public void ShortDataGivesNothingAndConsumesNothing()
	{
		// Each read below asks for more than the 3 bytes there, so each gives an empty value and
		// the count stays 3.
		ArrayList packet = new ArrayList { (byte)65, (byte)66, (byte)67 };
		Assert.Equal("", DataTransform.Get_String(packet, 4));
		Assert.Equal(0, DataTransform.Get_Int(packet));
		Assert.Equal(0L, DataTransform.Get_Long(packet));
		Assert.Equal(0, DataTransform.getBytesBitNumber(packet, 4));
		Assert.Equal(3, packet.Count);
	}

	[Fact]
	public void HashesMatchKnownDigests()
	{
		// These are the standard digests of "abc": SHA-1 comes out in lowercase hex, MD5 in
		// uppercase hex.
		Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", DataTransform.SHA1_Encrypt("abc"));
		Assert.Equal("900150983CD24FB0D6963F7D28E17F72", DataTransform.EncryptMD5("abc"));
		Assert.Equal(7, DataTransform.Get_StringLength("勇者abc"));
	}

	[Fact]
	public void DesRoundTripsAndWrongKeyGivesTextBack()
	{
		string secret = DataTransform.EncryptDES("player1|500", "8bytekey", "initvect");
		Assert.NotEqual("player1|500", secret);
		Assert.Equal("player1|500", DataTransform.DecryptDES(secret, "8bytekey", "initvect"));
		// A key that is not 8 bytes makes both directions give their input back unchanged.
		Assert.Equal("player1|500", DataTransform.EncryptDES("player1|500", "short", "initvect"));
		Assert.Equal(secret, DataTransform.DecryptDES(secret, "short", "initvect"));
	}
}

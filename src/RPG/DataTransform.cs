/*
 * Packs values into an ArrayList of bytes used as a flat buffer, and reads them back, with extra
 * string hashing and DES helpers. Each Add_ method appends bytes at the end. The buffer readers
 * take from index 0 and, when they succeed, remove what they read, so reads must follow the same
 * order and widths as the writes. Integers use BitConverter's machine byte order. Strings are
 * fixed-width fields padded with zero bytes, and numbers can also be written as zero-padded ASCII
 * digits.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class DataTransform : MonoBehaviour {
	public static int adRate =30;  //看影片獲得分數的機率 %

	//特殊字元，英數字
	//寫入字串，寫入字串長度要固定(strSize)
	//採用BIG5格式寫入，字串不足填0，如果超過長度傳入自動截斷
	public static void Add_String(ArrayList arrData,int strSize,string strData)
	{
		// The UTF-8 bytes are converted to code page 950, then exactly strSize bytes are written:
		// a 3-byte encoding in a 5-byte field becomes those 3 bytes plus two zeros.
		int i;
		byte[] MultibyteCodes =  System.Text.Encoding.UTF8.GetBytes(strData);
		byte[] BytCodes = System.Text.Encoding.Convert(
			System.Text.Encoding.UTF8,System.Text.Encoding.GetEncoding(950),MultibyteCodes);
		for(i = 0;i<strSize;i++)
		{
			if(i<BytCodes.Length)
				arrData.Add( BytCodes[i] );
			else
				arrData.Add( (byte)0 );
		}
	}
	
	public static string Get_String(ArrayList arrData , int strSize)
	{
		// If fewer than strSize bytes remain, nothing is consumed and an empty string is returned;
		// otherwise the whole field is consumed whatever it holds.
		string result = string.Empty;
		byte[] big5Bytes = new byte[strSize];
		if(arrData.Count<strSize)
		{
			Debug.Log("讀取之字串長度太長了!!");
			return result;
		}
		
		arrData.CopyTo(0,big5Bytes,0,strSize);
		// Finds the first zero byte; only the bytes before it are decoded, so the padding written
		// by Add_String is dropped.
		int i =0;
		for(;i<strSize;i++)
		{
			if(big5Bytes[i]==0)
				break;
		}
		// A zero first byte means an empty field, but the field is still skipped so the next read
		// stays aligned.
		if(i == 0)
		{
			arrData.RemoveRange(0,strSize);
			return result;
		}
		
		byte[] tmpBuffer = new byte[i];
		for(int k = 0;k<i;k++)
		{
			tmpBuffer[k]=big5Bytes[k];
		}
		byte[] utf8Buffer = System.Text.Encoding.Convert(
			System.Text.Encoding.GetEncoding("big5"),System.Text.Encoding.UTF8 ,tmpBuffer);
		result = System.Text.Encoding.UTF8.GetString(utf8Buffer);
		arrData.RemoveRange(0,strSize);
		return result;
	}

	/// <summary>
	/// Same fixed-width field layout and consumption rules as Get_String, but the bytes are decoded
	/// as UTF-8 with no code-page conversion.
	/// </summary>
	public static string Get_StringUTF8(ArrayList arrData , int strSize)
	{
		string result = string.Empty;
		byte[] utf8Bytes = new byte[strSize];
		if(arrData.Count<strSize)
		{
			Debug.Log("讀取之字串長度太長了!!");
			return result;
		}
		
		arrData.CopyTo(0,utf8Bytes,0,strSize);
		int i =0;
		for(;i<strSize;i++)
		{
			if(utf8Bytes[i]==0)
				break;
		}
		if(i == 0)
		{
			arrData.RemoveRange(0,strSize);
			return result;
		}
		
		byte[] tmpBuffer = new byte[i];
		for(int k = 0;k<i;k++)
		{
			tmpBuffer[k]=utf8Bytes[k];
		}
		result = System.Text.Encoding.UTF8.GetString(tmpBuffer);
		arrData.RemoveRange(0,strSize);
		return result;
	}

	// 寫入數字且長度要一致
	public static void Add_AssciiNumber(ArrayList arrData , int numSize , int num)
	{
		int i;
		//字串左邊補0 example:0000123456 
		string str=num.ToString().PadLeft(numSize,'0' );
		byte[] BytCodes = System.Text.Encoding.ASCII.GetBytes(str);
		for(i=0;i<BytCodes.Length;i++)
			arrData.Add( BytCodes[i] );
	} 
	
	//這個是回收式,讀號碼方式
	public static int getBytesAssciiNumber(ArrayList arrData , int numSize)
	{
		int i;
		int TotalNumber = 0;
		// Weights each digit by its power of ten: "042" read with numSize 3 gives 0*100 + 4*10 + 2
		// = 42.
		for(i=0;i<numSize;i++)
		{
			byte Standard = 48;//'0'=48
			byte buf = (byte)arrData[i];
			byte Serial = (byte)(buf - Standard);
			TotalNumber = TotalNumber+Serial*(int)Math.Pow(10,numSize-1-i);
		}
		arrData.RemoveRange(0,numSize);
		return TotalNumber;
	}
	
	
	//寫入整數
	public static void Add_Int(ArrayList arrData , int num)
	{
		//int 以4byte記錄
		int i;
		// BitConverter uses the machine's byte order; on little-endian, 258 becomes 02 01 00 00.
		byte[] BytCodes = BitConverter.GetBytes(num);
		for(i=0;i<BytCodes.Length;i++)
			arrData.Add( BytCodes[i] );
	}

	/// <summary>
	/// Returns 0 and consumes nothing when fewer than 4 bytes remain.
	/// </summary>
	public static int Get_Int(ArrayList arrData)
	{
		int result = 0;
		byte[] buffer = new byte[4];
		if(arrData.Count<4)
		{
			Debug.Log("資料長皮不足4byte!");
			return 0;
		}
		
		arrData.CopyTo(0,buffer,0,4);
		result = BitConverter.ToInt32(buffer,0);
		arrData.RemoveRange(0,4);
		
		return result;
	}
	
	public static uint Get_uInt(ArrayList arrData)
	{
		uint result = 0;
		byte[] buffer = new byte[4];
		if(arrData.Count<4)
		{
			Debug.Log("資料長皮不足4byte!");
			return 0;
		}
		
		arrData.CopyTo(0,buffer,0,4);
		result = BitConverter.ToUInt32(buffer,0);
		arrData.RemoveRange(0,4);
		
		return result;
	}

	//寫入long
	public static void Add_Long(ArrayList arrData, long num)
	{
		//long 以8byte記錄
		int i;
		byte[] BytCodes = BitConverter.GetBytes(num);
		for(i=0;i<BytCodes.Length;i++)
			arrData.Add( BytCodes[i] );
	}
	
	/// <summary>
	/// Returns 0 and consumes nothing when fewer than 8 bytes remain.
	/// </summary>
	public static long Get_Long(ArrayList arrData)
	{
		long result = 0;
		byte[] buffer = new byte[8];
		if(arrData.Count<8)
		{
			Debug.Log("資料長皮不足4byte!");
			return 0;
		}
		
		arrData.CopyTo(0, buffer, 0, 8);
		result = BitConverter.ToInt64(buffer,0);
		arrData.RemoveRange(0, 8);
		
		return result;
	}

	public static ulong Get_uLong(ArrayList arrData)
	{
		ulong result = 0;
		byte[] buffer = new byte[8];
		if(arrData.Count<8)
		{
			Debug.Log("資料長皮不足4byte!");
			return 0;
		}
		
		arrData.CopyTo(0, buffer, 0, 8);
		result = BitConverter.ToUInt64(buffer,0);
		arrData.RemoveRange(0, 8);
		
		return result;
	}

	//BitConvert數值，可放入1,2,4byte之間
	public static void addBytesBitNumber(ArrayList arrData , int numSize, int num)
	{
		int i;
		byte[] BytCodes = BitConverter.GetBytes(num);
		// Writes the first numSize bytes of the 4-byte value and pads with zeros past 4; with
		// numSize 2, 300 (2C 01 00 00 on little-endian) writes 2C 01.
		for(i=0;i<numSize;i++)
		{
			if(i<BytCodes.Length)
				arrData.Add( BytCodes[i] );
			else
				arrData.Add( (byte)0 );
		}
	}

	public static int getBytesBitNumber(ArrayList arrData , int numSize)
	{
		int result = 0;
		byte[] buffer = new byte[4];
		if(arrData.Count<numSize)
		{
			Debug.Log("資料長皮不足!"+"arrData.Count="+arrData.Count+" "+"numSize:"+numSize);
			return 0;
		}
		
		// The unused high bytes of the 4-byte buffer stay zero, so a 2-byte field FF FF reads back
		// as 65535, not -1.
		arrData.CopyTo(0,buffer,0,numSize);
		result = BitConverter.ToInt32(buffer,0);
		arrData.RemoveRange(0,numSize);
		
		return result;
	}
	
	public static void Move_Position(ArrayList arrData , int indexoff)
	{
		// Skips indexoff bytes at the front without decoding them.
		arrData.RemoveRange(0,indexoff);
	}
	
	//SHA1加密
	public static string SHA1_Encrypt(string Source_String)
	{
		byte[] StrRes = System.Text.Encoding.UTF8.GetBytes(Source_String);
		System.Security.Cryptography.HashAlgorithm iSHA = new System.Security.Cryptography.SHA1CryptoServiceProvider();
		
		StrRes = iSHA.ComputeHash(StrRes);
		System.Text.StringBuilder EnText = new System.Text.StringBuilder();
		// Each byte becomes two lower-case hex digits, giving 40 characters for SHA-1's 20 bytes.
		foreach (byte iByte in StrRes)
			EnText.AppendFormat("{0:x2}", iByte);
		
		return EnText.ToString();
	}

	
	//取得字串以BIG5編碼的固定長度
	public static int Get_StringLength(string str)
	{
		// Measures the same code page 950 encoding that Add_String writes, so the result can size
		// a field that holds the string without cutting it.
		byte[] MultibyteCodes =  System.Text.Encoding.UTF8.GetBytes(str);
		byte[] BytCodes = System.Text.Encoding.Convert(
			System.Text.Encoding.UTF8,System.Text.Encoding.GetEncoding(950),MultibyteCodes);
		return BytCodes.Length;
	}

	public static string EncryptMD5(string original)
	{
		var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

		var bytes = System.Text.Encoding.UTF8.GetBytes(original);
		var hashBytes = md5.ComputeHash(bytes);

		// BitConverter.ToString gives upper-case hex pairs joined by dashes; removing the dashes
		// leaves 32 characters.
		return BitConverter.ToString(hashBytes).Replace("-",string.Empty);
	}

	public static string EncryptDES(string original,string key,string iv)
	{
		try
		{
			var des = new System.Security.Cryptography.DESCryptoServiceProvider();
			// Key and IV are the ASCII bytes of the strings and must suit DES's 8-byte sizes; any
			// exception makes the method return the original text.
			des.Key = System.Text.Encoding.ASCII.GetBytes(key);
			des.IV = System.Text.Encoding.ASCII.GetBytes(iv);

			var bytes = System.Text.Encoding.ASCII.GetBytes(original);
			var crypto = des.CreateEncryptor();

			var enc = crypto.TransformFinalBlock(bytes,0,bytes.Length);

			// The ciphertext fills whole 8-byte blocks, so the upper-case hex result has a length
			// that is a multiple of 16.
			return BitConverter.ToString(enc).Replace("-",string.Empty);

		}catch{
			return original;
		}
	}

	public static string DecryptDES(string hexString, string key,string iv)
	{
		try
		{
			var des = new System.Security.Cryptography.DESCryptoServiceProvider();
			des.Key = System.Text.Encoding.ASCII.GetBytes(key);
			des.IV = System.Text.Encoding.ASCII.GetBytes(iv);

			var bytes = new byte[hexString.Length/2];
			var start = 0;
			// Reads the hex two characters at a time; an odd trailing character is ignored.
			for (int i = 0; i < hexString.Length/2; i++) {
				bytes[i]=Byte.Parse( hexString[start].ToString()+hexString[start+1].ToString(),
				                    System.Globalization.NumberStyles.HexNumber);
				start +=2;
			}

			var crypto = des.CreateDecryptor();
			var dec = crypto.TransformFinalBlock(bytes,0,bytes.Length);
			return System.Text.Encoding.ASCII.GetString(dec);
		}
		catch{
			// Any failure, such as bad hex or a wrong key, returns the input unchanged.
			return hexString;
		}
	}


}

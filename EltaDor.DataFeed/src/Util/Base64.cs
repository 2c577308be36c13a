/*
 * Converts between signed byte arrays and standard Base64 text. Encode packs each three bytes into
 * a 24-bit block and emits four 6-bit indices into the table, padding with '='. Decode reverses
 * this four characters at a time and trims the output by the padding count.
 */
using System;
using System.Text;

namespace EltaDor.DataFeed.Util
{
	/// <summary>
	/// EltaDor.DataFeed.Util.Base64 contains a set of methods that
	/// are used to encode/decode the strings.
	/// </summary>
	internal class Base64
    {
		private const string ALPHABET = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

		/// <summary>EltaDor.DataFeed.Util.Base64 is a static class.  Never instantiate it.</summary>
		private Base64()
        {
        }

        public static string Encode(sbyte[] bytes)
		{
			int i = bytes.Length;
			if (i == 0)
			{
				return "";
			}
			// Allows four characters per started group of three bytes, so 5 bytes reserve 8.
			System.Text.StringBuilder encodedString = new System.Text.StringBuilder((int)System.Math.Ceiling((double) i / 3) * 4);
			int remainder = i % 3;
			// The loop takes only whole three-byte groups, and the one or two leftover bytes are
			// encoded after it.
			i -= remainder;
			int block;
			for (int n = 0; n < i; )
			{
				// Masking with 0xFF maps each signed byte to 0 to 255, so negative bytes add no
				// sign bits to the block.
				block = (bytes[n++] & 0xFF) << 16 | (bytes[n++] & 0xFF) << 8 | bytes[n++] & 0xFF;
				encodedString.Append(ALPHABET[URShift(block, 18)]);
				encodedString.Append(ALPHABET[URShift(block, 12) & 0x3F]);
				encodedString.Append(ALPHABET[URShift(block, 6) & 0x3F]);
				encodedString.Append(ALPHABET[block & 0x3F]);
			}

			if (remainder == 0)
			{
				return encodedString.ToString();
			}
			else if (remainder == 1)
			{
				block = (bytes[i] & 0xFF) << 4;
				encodedString.Append(ALPHABET[URShift(block, 6)]);
				encodedString.Append(ALPHABET[block & 0x3F]);
				encodedString.Append("==");
				return encodedString.ToString();
			}
			else
			{
				block = (bytes[i++] & 0xFF) << 8 | bytes[i] & 0xFF;
				// Shifting two bytes left by 2 gives 18 bits, which is three indices: bytes 77, 97
				// give 0x4D61, then 0x13584, indices 19, 22, 4, so "TWE=".
				block = block << 2;
				encodedString.Append(ALPHABET[URShift(block, 12)]);
				encodedString.Append(ALPHABET[URShift(block, 6) & 0x3F]);
				encodedString.Append(ALPHABET[block & 0x3F]);
				encodedString.Append("=");
				return encodedString.ToString();
			}
		}

		public static sbyte[] Decode(string me)
		{
			int b64len = me.Length;

			if (b64len == 0)
			{
				return new sbyte[0];
			}

			// Eight characters ending in "==" give 8*3/4-2 = 4 bytes.
			int padding = (me[b64len - 2] == '=') ? 2 : ((me[b64len - 1] == '=') ? 1 : 0);
			int decodedLength = b64len * 3 / 4 - padding;

			sbyte[] bytes = new sbyte[decodedLength];
			int i = 0;
			int block;
			int j = 0;
			for (; i < b64len; )
			{
				block = (ALPHABET.IndexOf(me[i++]) & 0xFF) << 18 | (ALPHABET.IndexOf(me[i++]) & 0xFF) << 12 | (ALPHABET.IndexOf(me[i++]) & 0xFF) << 6 | (ALPHABET.IndexOf(me[i++]) & 0xFF);
				bytes[j++] = (sbyte)URShift(block, 16);
				// These checks keep the final group from writing bytes that stand for padding.
				if (j < decodedLength)
				{
					bytes[j++] = (sbyte)((URShift(block, 8)) & 0xFF);
				}
				if (j < decodedLength)
				{
					bytes[j++] = (sbyte)(block & 0xFF);
				}
			}
			return bytes;
		}

		/// <summary>Since C# doesn't have an unsigned right shift operator, this emulates it.</summary>
		private static int URShift(int number, int bits)
		{
			// C# masks the shift count, so 2 << ~bits is 2 to the power 32 minus bits, which
			// clears the sign-filled high bits.
			return ((number >= 0) ? number >> bits : (number >> bits) + (2 << ~bits));
		}
	}
}

/*
 * Turns a 20-character license key into 13 bytes. Each character is read as a 5-bit value, and the
 * 100 bits are packed most significant first. The constructor uppercases the key, allocates the
 * buffer and decodes at once, so a malformed key throws from the constructor.
 */
using System;
using System.Globalization;

namespace SelnoVel.Stars
{
	class LicenseKey
	{

		public LicenseKey(string Key)
		{
			this.Key = Key.ToUpper(CultureInfo.InvariantCulture);
			this.LicenseData = new byte[13];
			DecodeKey();
		}

		public string Key { get; private set; }


		/// <summary>
		/// A 13 byte array holding the key's decoded data.
		/// </summary>
		public byte[] LicenseData { get; private set; }

		void DecodeKey()
		{
			// allow for output formatted with dashes
			string str = Key;
			// Dashes are stripped only from a 23-character key with dashes at indices 4, 11 and
			// 18. Any other form must already be 20 characters, or the next check throws.
			if (str.Length == 23 && str[4] == str[11] && str[11] == str[18] && str[18] == '-')
				str = str.Replace("-", "");

			if (str.Length != 20)
				throw new InvalidOperationException("Invalid key");

			int[] bytes = new int[20];
			for (int i = 0; i < 20; i++)
				bytes[i] = DecodeFiveBitNumber(str[i]);

			// Byte 0 takes all 5 bits of character 0 plus the top 3 of character 1. Byte 12 ends
			// up holding only the low 4 bits of character 19, in its high nibble.
			LicenseData[0] = (byte)((bytes[0] << 3) + (bytes[1] >> 2));
			LicenseData[1] = (byte)((bytes[1] << 6) + (bytes[2] << 1) + (bytes[3] >> 4));
			LicenseData[2] = (byte)((bytes[3] << 4) + (bytes[4] >> 1));
			LicenseData[3] = (byte)((bytes[4] << 7) + (bytes[5] << 2) + (bytes[6] >> 3));
			LicenseData[4] = (byte)((bytes[6] << 5) + bytes[7]);
			LicenseData[5] = (byte)((bytes[8] << 3) + (bytes[9] >> 2));
			LicenseData[6] = (byte)((bytes[9] << 6) + (bytes[10] << 1) + (bytes[11] >> 4));
			LicenseData[7] = (byte)((bytes[11] << 4) + (bytes[12] >> 1));
			LicenseData[8] = (byte)((bytes[12] << 7) + (bytes[13] << 2) + (bytes[14] >> 3));
			LicenseData[9] = (byte)((bytes[14] << 5) + bytes[15]);
			LicenseData[10] = (byte)((bytes[16] << 3) + (bytes[17] >> 2));
			LicenseData[11] = (byte)((bytes[17] << 6) + (bytes[18] << 1) + (bytes[19] >> 4));
			LicenseData[12] = (byte)(bytes[19] << 4);
		}

		/// <summary>
		/// Maps A-H, J-N, P-Y and 1-9 (no I, O, Z or 0) onto 0-31 in that order. For example, 'J'
		/// gives 8 and '9' gives 31.
		/// </summary>
		int DecodeFiveBitNumber(char c)
		{
			if ('A' <= c && c <= 'H') return (byte)c - 65;
			if ('J' <= c && c <= 'N') return (byte)c - 74 + 8;
			if ('P' <= c && c <= 'Y') return (byte)c - 80 + 13;
			if ('1' <= c && c <= '9') return (byte)c - 49 + 23;
			throw new ArgumentException("Invalid character", "c");
		}
	}
}

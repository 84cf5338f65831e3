using System;

namespace nornelix
{
	/// <summary>
	/// Контрольная сумма Ethernet (IEEE 802.3) CRC-32
	/// </summary>
	internal static class CRC
	{
		private const uint Polynomial = 0xEDB88320;

		private static readonly uint[] table = CreateTable();

		private static uint[] CreateTable()
		{
			uint[] result = new uint[256];

			for (uint i = 0; i < result.Length; i++)
			{
				uint crc = i;

				for (int bit = 0; bit < 8; bit++)
				{
					crc = ((crc & 1) != 0) ? ((crc >> 1) ^ Polynomial) : (crc >> 1);
				}

				result[i] = crc;
			}

			return result;
		}

		/// <summary>
		/// Подсчитать CRC-32 данных
		/// </summary>
		public static uint calculate_ether_crc32(byte[] data)
		{
			return calculate_ether_crc32(0, data);
		}

		/// <summary>
		/// Продолжить подсчет CRC-32, начатый предыдущим вызовом
		/// </summary>
		/// <param name="crc">результат предыдущего вызова</param>
		/// <param name="data">следующие данные</param>
		public static uint calculate_ether_crc32(uint crc, byte[] data)
		{
			crc = ~crc;

			foreach (byte b in data)
			{
				crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
			}

			return ~crc;
		}
	}
}

/*
 * Builds pseudo-random image files with the ASCII marker at 0x100 and a chosen 32-bit word at
 * 0x10000, then checks how firmware_file and GetFirmwareType classify them and which errors they
 * raise.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace nornelix.Tests
{
	public class firmware_file_tests
	{
		/// <summary>
		/// An image of the given size with "GNSSLIB" at 0x100 and the given word at 0x10000.
		/// </summary>
		internal static byte[] Image(int size, uint word_at_0x10000, bool with_marker = true)
		{
			byte[] image = new byte[size];
			// Seeding with the size gives every image of one size the same random bytes, so a
			// failure repeats.
			new Random(size).NextBytes(image);
			if (with_marker) { Encoding.ASCII.GetBytes("GNSSLIB").CopyTo(image, 0x100); }
			// The word is written only if all four of its bytes fit, in the machine's byte order;
			// an image of 0x10003 bytes keeps random bytes there.
			if (size >= 0x10004) { BitConverter.GetBytes(word_at_0x10000).CopyTo(image, 0x10000); }
			return image;
		}

		internal static string WriteImage(byte[] image)
		{
			string name = Path.GetTempFileName();
			File.WriteAllBytes(name, image);
			return name;
		}

		[Fact]
		public void ReadsAFullImage()
		{
			string name = WriteImage(Image(0x10010, 0x55555555));
			firmware_file file = new firmware_file(name);

			Assert.Equal(firmware_file.FirmwareType.full, file.firmware_type);
			Assert.Equal(0x10010, file.firmware.Length);
		}

		[Fact]
		public void ReadsAnUpgradeImage()
		{
			Assert.Equal(firmware_file.FirmwareType.upgrade, new firmware_file(WriteImage(Image(0x10010, 0x55555554))).firmware_type);
		}

		[Fact]
		public void RefusesAFileWithoutTheMarker()
		{
			string name = WriteImage(Image(0x10010, 0x55555555, false));

			Exception e = Assert.Throws<Exception>(() => new firmware_file(name));
			Assert.Contains(name, e.Message);
		}

		[Fact]
		public void DataShorterThanTheFullMarkerAddressIsInvalid()
		{
			// At 0x10003 bytes the word at 0x10000 is cut off, so the test expects invalid even
			// though the marker is present.
			Assert.Equal(firmware_file.FirmwareType.invalid, firmware_file.GetFirmwareType(Image(0x10003, 0)));
		}

		[Fact]
		public void AnEmptyNameThrows()
		{
			Assert.Equal("Не указано имя файла с ПО модуля!", Assert.Throws<Exception>(() => new firmware_file("")).Message);
		}
	}
}

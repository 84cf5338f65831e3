/*
 * Checks the table-driven CRC-32 against the standard check value for the nine ASCII digits, and
 * checks that passing an earlier result back in gives the same sum as one call over the
 * concatenated data.
 */
using System.Linq;
using System.Text;
using Xunit;

namespace nornelix.Tests
{
	public class crc_tests
	{
		[Fact]
		public void GivesTheEthernetCheckValue()
		{
			Assert.Equal(0xCBF43926u, CRC.calculate_ether_crc32(Encoding.ASCII.GetBytes("123456789")));
		}

		[Fact]
		public void ContinuesTheCrcOfEarlierData()
		{
			byte[] head = { 0x04, 0x00, 0x01, 0x00 };
			byte[] tail = Encoding.ASCII.GetBytes("GNSSLIB image");

			Assert.Equal(CRC.calculate_ether_crc32(head.Concat(tail).ToArray()),
			             CRC.calculate_ether_crc32(CRC.calculate_ether_crc32(head), tail));
		}
	}
}

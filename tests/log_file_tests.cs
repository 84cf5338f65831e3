/*
 * Writes through log_file and reads the file back to check the default timestamped line format, a
 * plain line followed by its bytes in hex, and rotation into a numbered file once the size limit
 * is passed.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace nornelix.Tests
{
	public class log_file_tests
	{
		[Fact]
		public void WritesLinesWithTimestampAndHex()
		{
			string name = Path.GetTempFileName();

			using (log_file log = new log_file(name))
			{
				log.Write("first");
				log.Write("AB", false, true);
			}

			string[] lines = File.ReadAllLines(name);
			Assert.Equal(2, lines.Length);
			Assert.Matches(new Regex(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d\.\d{3}: first$"), lines[0]);
			Assert.Equal("AB (41 42)", lines[1]);
		}

		[Fact]
		public void RotatesIntoNumberedFilesPastTheMaximumSize()
		{
			string name = Path.GetTempFileName();

			using (log_file log = new log_file(name, 10))
			{
				log.Write("longer than ten bytes", false);
				// Polls up to 500 times at 10 ms, about five seconds, until the rotated file
				// appears, and only then writes again.
				for (int i = 0; (i < 500) && !File.Exists(name + ".1"); i++) { Thread.Sleep(10); }
				log.Write("next", false);
			}

			Assert.Equal(new[] { "longer than ten bytes" }, File.ReadAllLines(name + ".1"));
			Assert.Equal(new[] { "next" }, File.ReadAllLines(name));
		}
	}
}

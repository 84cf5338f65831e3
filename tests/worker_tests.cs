/*
 * Flashes generated images through worker against ports named by environment variables, stepping
 * it the way the form's background loop does, and checks that GetWorker rejects a file without the
 * marker, an upgrade image without an NMEA port name, and a debug port that names no device.
 */
using System;
using System.IO;
using System.Threading;
using nornelix.Properties;
using Xunit;

namespace nornelix.Tests
{
	/// <summary>
	/// Runs through stubs/with_module.sh, which serves the module's ports at NORNELIX_NMEA_PORT and
	/// NORNELIX_DEBUG_PORT.
	/// </summary>
	public class worker_tests
	{
		private static readonly string nmea_port = Environment.GetEnvironmentVariable("NORNELIX_NMEA_PORT");
		private static readonly string debug_port = Environment.GetEnvironmentVariable("NORNELIX_DEBUG_PORT");

		/// <summary>
		/// The loop of main_Form.main_backgroundWorker_DoWork.
		/// </summary>
		private static int Flash(byte[] image, bool is_clean_nvram)
		{
			// The settings take the ports and a freshly written image file, and GetWorker then
			// gets that file's name.
			forms_tests.SetAll(nmea_port, debug_port, firmware_file_tests.WriteImage(image), is_clean_nvram);

			using (worker w = worker.GetWorker(Settings.Default.firmware_file_name))
			{
				while (w.IsWorking)
				{
					w.Process();
					// The loop ends only when IsWorking turns false, so Percent is read after the
					// last Process step.
					Thread.Sleep(1);
				}
				return w.Percent;
			}
		}

		[Fact]
		public void FlashesAFullImageOverTheDebugPort()
		{
			// 8 whole chunks and a short one: 12 progress steps.
			Assert.Equal(100, Flash(firmware_file_tests.Image(0x22345, 0x55555555), true));
		}

		[Fact]
		public void FlashesAnUpgradeImageOverTheNmeaPort()
		{
			Assert.Equal(100, Flash(firmware_file_tests.Image(0x14321, 0x12345678), false));
		}

		[Fact]
		public void GetWorkerReadsTheFileItIsGiven()
		{
			forms_tests.SetAll(nmea_port, debug_port, "", true);
			// The setting is left empty so the error can only carry the name passed to GetWorker.
			string name = firmware_file_tests.WriteImage(firmware_file_tests.Image(0x10010, 0x55555555, false));

			Exception e = Assert.Throws<Exception>(() => worker.GetWorker(name));
			Assert.Contains(name, e.Message);
		}

		[Fact]
		public void AnUpgradeImageNeedsTheNmeaPortName()
		{
			forms_tests.SetAll("", debug_port, firmware_file_tests.WriteImage(firmware_file_tests.Image(0x10010, 0)), true);

			Exception e = Assert.Throws<Exception>(() => worker.GetWorker(Settings.Default.firmware_file_name));
			Assert.Equal("Не указано имя последовательного порта данных (NMEA)!", e.Message);
		}

		[Fact]
		public void APortThatNamesNoDeviceThrowsFromOpen()
		{
			forms_tests.SetAll(nmea_port, Path.Combine(Path.GetTempPath(), "no-such-port"), firmware_file_tests.WriteImage(firmware_file_tests.Image(0x10010, 0x55555555)), true);

			// The IOException comes out of GetWorker itself, so the ports are opened while the
			// worker is being made.
			Assert.Throws<IOException>(() => worker.GetWorker(Settings.Default.firmware_file_name));
		}
	}
}

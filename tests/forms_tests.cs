/*
 * Drives the main window and the settings dialog through the shared application settings: SetAll
 * fills six settings, the main window is checked for showing them in its status strip and labels,
 * and the dialog is checked for listing ports and for writing settings only when saved.
 */
using System.IO.Ports;
using System.Windows.Forms;
using nornelix.Properties;
using Xunit;

// Settings.Default is shared by every test that touches it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nornelix.Tests
{
	public class forms_tests
	{
		internal static void SetAll(string nmea_port, string debug_port, string firmware_file_name, bool is_clean_nvram)
		{
			Settings.Default.nmea_serial_port_name = nmea_port;
			Settings.Default.nmea_serial_port_baudrate_str = "115200";
			Settings.Default.debug_serial_port_name = debug_port;
			Settings.Default.debug_serial_port_baudrate_str = "921600";
			Settings.Default.firmware_file_name = firmware_file_name;
			Settings.Default.is_clean_nvram = is_clean_nvram;
		}

		[Fact]
		public void MainWindowShowsTheSettings()
		{
			SetAll("COM3", "COM4", "/data/image.bin", false);

			using (main_Form form = new main_Form())
			{
				StatusStrip status = (StatusStrip)form.Controls["main_statusStrip"];

				Assert.Equal("COM3", status.Items["nmea_serial_port_name_toolStripStatusLabel"].Text);
				Assert.Equal("115200", status.Items["nmea_serial_port_baudrate_toolStripStatusLabel"].Text);
				Assert.Equal("COM4", status.Items["debug_serial_port_name_toolStripStatusLabel"].Text);
				Assert.Equal("921600", status.Items["debug_serial_port_baudrate_toolStripStatusLabel"].Text);
				// With is_clean_nvram false the NVRAM label shows a dash.
				Assert.Equal("-", status.Items["is_erase_nvram_toolStripStatusLabel"].Text);
				// Only the file name part of the stored path is shown.
				Assert.Equal("image.bin", form.Controls["firmware_file_name_value_label"].Text);
			}
		}

		[Fact]
		public void SettingsDialogListsEveryPortTheSystemNames()
		{
			using (general_Form form = new general_Form())
			{
				// An empty entry, then the ports, which here are /dev/tty... names.
				Assert.Equal(SerialPort.GetPortNames().Length + 1, ((ComboBox)form.Controls.Find("nmea_serial_port_name_comboBox", true)[0]).Items.Count);
			}
		}

		private static void ChangeInDialog(string button_name)
		{
			using (general_Form form = new general_Form())
			{
				// Showing the form raises its Load event before the controls are read and changed.
				form.Show();
				((CheckBox)form.Controls.Find("clean_nvram_checkBox", true)[0]).Checked = false;
				Assert.Equal("921600", form.Controls.Find("debug_serial_port_baudrate_comboBox", true)[0].Text);
				// Unchecking the box has not yet touched the stored setting; only the button
				// clicked next decides.
				Assert.False(Settings.Default.is_clean_nvram);
				((Button)form.Controls[button_name]).PerformClick();
			}
		}

		[Fact]
		public void SettingsDialogCancelKeepsAndSaveStoresTheSettings()
		{
			SetAll("COM1", "COM2", "/data/image.bin", true);
			// Saving first makes true the persisted value, so the Reload below reads what the
			// dialog stored rather than an older file.
			Settings.Default.Save();

			ChangeInDialog("cancel_button");
			Assert.True(Settings.Default.is_clean_nvram);

			ChangeInDialog("save_button");
			// Reload discards the in-memory values and reads the persisted ones, which shows
			// save_button wrote them; the debug port name comes back unchanged.
			Settings.Default.Reload();
			Assert.False(Settings.Default.is_clean_nvram);
			Assert.Equal("COM2", Settings.Default.debug_serial_port_name);
		}
	}
}

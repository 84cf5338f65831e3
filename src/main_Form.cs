/*
 * Shows the saved settings and runs the firmware job on a BackgroundWorker. Start disables the
 * menu and the Start button and enables Stop. DoWork then builds a worker from the configured
 * firmware file and calls Process until the worker stops or Stop is pressed. Progress reaches the
 * UI thread through ProgressChanged. RunWorkerCompleted reports an error or beeps, then re-enables
 * the controls.
 */
using System;
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;

namespace nornelix
{
	/// <summary>
	/// Основное окно программы
	/// </summary>
	public partial class main_Form : System.Windows.Forms.Form
	{
		public main_Form()
		{
			InitializeComponent();

			// Версия ПО
			this.Text += " " + Application.ProductVersion;

			// Replaces the designer's "-" and "+" placeholders with the saved settings.
			UpdateStatusBar();
		}

		private void exit_toolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void general_toolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (general_Form frm = new general_Form())
			{
				frm.ShowDialog();
				// Runs however the dialog closed, so the labels show whatever the settings now
				// hold.
				UpdateStatusBar();
			}
		}

		/// <summary>
		/// Обновить статусную строку окна
		/// </summary>
		private void UpdateStatusBar()
		{
			// Only the file name is shown; DoWork passes the full path to worker.GetWorker.
			firmware_file_name_value_label.Text = System.IO.Path.GetFileName(Properties.Settings.Default.firmware_file_name);

			nmea_serial_port_name_toolStripStatusLabel.Text = Properties.Settings.Default.nmea_serial_port_name;
			nmea_serial_port_baudrate_toolStripStatusLabel.Text = Properties.Settings.Default.nmea_serial_port_baudrate_str;

			debug_serial_port_name_toolStripStatusLabel.Text = Properties.Settings.Default.debug_serial_port_name;
			debug_serial_port_baudrate_toolStripStatusLabel.Text = Properties.Settings.Default.debug_serial_port_baudrate_str;

			is_erase_nvram_toolStripStatusLabel.Text = Properties.Settings.Default.is_clean_nvram ? "+" : "-";
		}

		/// <summary>
		/// Разрешить/запретить работу органов управления
		/// </summary>
		/// <param name="enable"></param>
		private void EnableControls(bool enable)
		{
			main_menuStrip.Enabled = enable;

			start_button.Enabled = enable;
			stop_button.Enabled = !enable;
		}

		private void start_button_Click(object sender, EventArgs e)
		{
			try
			{
				// Запретить работа органов управления
				EnableControls(false);

				// Запустить рабочий поток
				main_backgroundWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Разрешить работа органов управления
				EnableControls(true);
			}
		}

		private void stop_button_Click(object sender, EventArgs e)
		{
			if (main_backgroundWorker.IsBusy)
			{
				// Only sets CancellationPending, which the DoWork loop checks before each Process
				// call.
				main_backgroundWorker.CancelAsync();
			}
		}

		private void main_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				BackgroundWorker bgworker = (sender as BackgroundWorker);

				using (worker w = worker.GetWorker(Properties.Settings.Default.firmware_file_name))
				{
					// Starting at -1 makes the first Percent, even 0, get reported; after that
					// only changes are sent.
					int percent_prev = -1;

					while (w.IsWorking && !bgworker.CancellationPending)
					{
						// Обработка
						w.Process();

						if (percent_prev != w.Percent)
						{
							percent_prev = w.Percent;

							// Отобразить прогресс обработки
							bgworker.ReportProgress(percent_prev);
						}

						System.Threading.Thread.Sleep(1);
					}
				}
			}
			catch (Exception ex)
			{
				// Stored in Result rather than rethrown, so RunWorkerCompleted finds it in Result,
				// not e.Error; this includes GetWorker failures such as missing port settings.
				e.Result = ex;
			}
		}

		/// <summary>
		/// Clamps to the bar's range; with the default 0..100, a Percent of 101 shows as 100.
		/// </summary>
		private void main_backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				// Обновить шкалу прогресса загрузки ПО
				firmware_toolStripProgressBar.Value = (e.ProgressPercentage < firmware_toolStripProgressBar.Minimum) ? firmware_toolStripProgressBar.Minimum :
																					(e.ProgressPercentage > firmware_toolStripProgressBar.Maximum) ? firmware_toolStripProgressBar.Maximum :
																																	 e.ProgressPercentage;
			}
			catch
			{
			}
		}

		private void main_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// Исключение
				if (e.Result is Exception)
				{
					// Бросить дальше исключение, сохраненное в рабочем потоке
					throw (e.Result as Exception);
				}
				else
				// Завершили загрузку
				{
					// A cancelled run also lands here, since DoWork sets neither Result nor
					// e.Cancel when the loop stops.
					SystemSounds.Beep.Play();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Разрешить работа органов управления
			EnableControls(true);
		}
	}
}

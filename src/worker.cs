using System;
using System.Text;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace nornelix
{
	/// <summary>
	/// Процесс обработки ПО модуля
	/// </summary>
	abstract class worker : IDisposable
	{
		/// <summary>
		/// Адрес данных, содержащих маркер полного ПО
		/// </summary>
		private const int FullFirmwareMarkerAddress	= 0x00010000;

		/// <summary>
		/// Маркер полного ПО
		/// </summary>
		private const uint FullFirmwareMarker = 0x55555555;	// b01010101010101010101010101010101

		/// <summary>
		/// Маркер ПО
		/// </summary>
		private const string FirmwareMarker = "GNSSLIB";

		protected const int ReadDataTimeout = 5000;
		protected const int EraseTimeout = 30000;
		protected const int SynchronizationRepeatTimeout_ms = 100;
		protected const int SynchronizationRepeatNumber = 50;

		public const byte ACK = 0xcc;

		/// <summary>
		/// Размер порции ПО в байтах
		/// </summary>
		public const int FirmwarePartSize = 0x00004000;

		/// <summary>
		/// Последовательный порт
		/// </summary>
		protected SerialPort port;

		/// <summary>
		/// ПО
		/// </summary>
		protected firmware_file firmware;

		/// <summary>
		/// Смещение серии байт для отправки в выходном буфере
		/// </summary>
		protected int firmware_offset;

		/// <summary>
		/// Признак того, что процесс еще работает
		/// </summary>
		public bool IsWorking { get; protected set; }

		/// <summary>
		/// Текущее процентное содержание выполнения операций
		/// </summary>
		public int Percent { get; protected set; }

		/// <summary>
		/// Входной буфер данных
		/// </summary>
		protected List<byte> inputBuffer = new List<byte>();

		/// <summary>
		/// Таймер для отслеживания периода ожидания получения данных
		/// </summary>
		protected timer read_timer = new timer(ReadDataTimeout);

		/// <summary>
		/// Процентное содержание
		/// </summary>
		protected double percent;

		/// <summary>
		/// Шаг прироста выполнения операций
		/// </summary>
		protected double percent_step;

		/// <summary>
		/// Счетчик повторений
		/// </summary>
		protected int repeat_number;

		/// <summary>
		/// Файл протокола
		/// </summary>
		protected log_file logFile;

		/// <summary>
		/// Full firmware goes through the Debug port and anything else through the NMEA port. The
		/// constructor throws on a missing name or baud rate, and int.Parse throws on a non-numeric
		/// rate. The port is opened here and closed by Dispose.
		/// </summary>
		public worker(firmware_file _firmware)
		{
			if (_firmware == null)
			{
				throw new Exception("Не задан файл с ПО модуля!");
			}

			firmware = _firmware;

			// Канал для полного ПО ?
			if (firmware.firmware_type == firmware_file.FirmwareType.full)
			{
				// Имя последовательного порта для записи ПО не задано ? 
				if (String.IsNullOrEmpty(Properties.Settings.Default.debug_serial_port_name))
				{
					throw new Exception("Не указано имя последовательного порта отладочной информации (Debug)!");
				}
				if (String.IsNullOrEmpty(Properties.Settings.Default.debug_serial_port_baudrate_str))
				{
					throw new Exception("Не указана скорость последовательного порта отладочной информации (Debug)!");
				}

				// 8 data bits, no parity, one stop bit.
				port = new SerialPort(Properties.Settings.Default.debug_serial_port_name, int.Parse(Properties.Settings.Default.debug_serial_port_baudrate_str), Parity.None, 8, StopBits.One);
			}
			// Канал для обновления ПО ?
			else
			{
				// Имя последовательного порта для ПО не задано ? 
				if (String.IsNullOrEmpty(Properties.Settings.Default.nmea_serial_port_name))
				{
					throw new Exception("Не указано имя последовательного порта данных (NMEA)!");
				}
				if (String.IsNullOrEmpty(Properties.Settings.Default.nmea_serial_port_baudrate_str))
				{	
					throw new Exception("Не указана скорость последовательного порта данных (NMEA)!");
				}

				port = new SerialPort(Properties.Settings.Default.nmea_serial_port_name, int.Parse(Properties.Settings.Default.nmea_serial_port_baudrate_str), Parity.None, 8, StopBits.One);
			}

			// Stale bytes in both directions are dropped so reply parsing starts clean.
			port.Open();
			port.DiscardInBuffer();
			port.DiscardOutBuffer();

			// Opened last, so a constructor that throws leaves no writer holding the file.
			logFile = new log_file("nornelix.log", "log");

			// Subclasses clear this to end the DoWork loop.
			IsWorking = true;
		}

		/// <summary>
		/// Each release sits in its own try, so a port failure still closes the log.
		/// </summary>
		public virtual void Dispose()
		{
			try
			{
				port.Dispose();
			}
			catch
			{
			}

			try
			{
				logFile.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears inputBuffer before sending, so only replies to this command are seen. The timer
		/// starts after the write, so the wait counts from sending.
		/// </summary>
		protected void Write(byte[] data, int read_timeout_ms = ReadDataTimeout)
		{
			// Очистить буфер принимаемых данных
			inputBuffer.Clear();

			// Отправить данные
			port.Write(data, 0, data.Length);

			// Обработать период ожидания отсылки данных
			read_timer.Start(read_timeout_ms);

			// Протокол
			string log_str = "write:";
			foreach (byte b in data)
			{
				log_str += " " + b.ToString("X2");
			}

			WriteLog(log_str);
		}

		protected void Write(byte b, int read_timeout_ms = ReadDataTimeout)
		{
			Write(new byte[] { b }, read_timeout_ms);
		}

		/// <summary>
		/// Прочитать принятые данные
		/// </summary>
		protected void ReadToBuffer()
		{
			// Takes only the bytes already received and never blocks; it appends to inputBuffer.
			int count = port.BytesToRead;
			if (count > 0)
			{
				byte[] data = new byte[count];

				// Все данные считаны из порта ?
				if (port.Read(data, 0, count) != count)
				{
					throw new Exception("Ошибка чтения данных из последовательного порта!");
				}

				inputBuffer.AddRange(data);

				// Протокол
				string log_str = "read: " + Encoding.UTF8.GetString(data) + " (";
				// Logs the bytes both as UTF-8 text and as hex.
				foreach (byte b in data)
				{
					log_str += b.ToString("X2") + " ";
				}
				log_str += ")";

				WriteLog(log_str);
			}
		}

		/// <summary>
		/// Записать данные в протокол
		/// </summary>
		/// <param name="log_str">данные</param>
		protected void WriteLog(string log_str)
		{
			try
			{
				if (logFile != null)
				{
					logFile.Write(log_str, true, false);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Keeps the running total as a double so rounding does not build up. With a step of 100/7
		/// ≈ 14.29, three steps give 42.86, shown as 43.
		/// </summary>
		protected void IncrementPercent()
		{
			percent += percent_step;

			Percent = (int)Math.Round(percent);
		}

		/// <summary>
		/// Выполнить процесс
		/// </summary>
		public virtual void Process()
		{
		}

		/// <summary>
		/// The firmware type read from the file picks the subclass. The caller owns the result and
		/// must dispose it.
		/// </summary>
		public static worker GetWorker(string firmware_file_name)
		{
			worker w = null;

			firmware_file file = new firmware_file(firmware_file_name);

			if (file.firmware_type == firmware_file.FirmwareType.full)
			{
				w = new worker_full_update(file);
			}
			else
			{
				w = new worker_upgrade(file);
			}

			return w;
		}
	} // worker
}

/*
 * Deadline timer: Start records the current tick count plus a period, and IsTimeout reports
 * whether that moment has passed.
 */
using System;

namespace nornelix
{
	/// <summary>
	/// Таймер
	/// </summary>
	public class timer
	{
		private long timeout_value;
		private long timeout_period;

		public timer(int timeout_ms)
		{
			Start(timeout_ms);
		}

		/// <summary>
		/// Запустить таймер
		/// </summary>
		public void Start()
		{
			try
			{
				timeout_value = DateTime.Now.Ticks + timeout_period;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Запустить таймер
		/// </summary>
		/// <param name="timeout_ms"></param>
		public void Start(int timeout_ms)
		{
			try
			{
				// Computed in long arithmetic, so 5000 ms becomes 50,000,000 ticks; Start()
				// without arguments later reuses this period.
				timeout_period = timeout_ms * TimeSpan.TicksPerMillisecond;
				Start();
			}
			catch
			{
			}
		}

		public bool IsTimeout()
		{
			return (DateTime.Now.Ticks >= timeout_value);
		}
	}
}

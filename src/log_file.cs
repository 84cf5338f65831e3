/*
 * Writes timestamped text lines to a log file through a background task, so callers of Write never
 * touch the file. Write appends to a shared list under a lock. The task, started in Init, cycles
 * through a small state machine that opens the file, swaps out and writes the list, rotates the
 * file when it grows past the size limit, and stops once cancellation is requested and the list is
 * empty. Dispose requests that stop and waits, so lines queued before it are still written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace nornelix
{
    public class log_file : IDisposable
    {
        private const string DefaultLoggingDirectory = "log";
        private const long DefaultMaxFileSize = 52428800; // Максимальный размер файла в байтах = 50 Мб
        private const int MaxHistoryLength = 5; // Максимальное количество файлов, в которые пишут историю

        StreamWriter sw;
        string fullFileName;
        /// <summary>
        /// Holds the pending lines and is replaced by a new list in CheckData, so it must only be
        /// read or swapped under locker.
        /// </summary>
        List<string> buffer = new List<string>();
        object locker = new object();
        long maxFileSize;
        int maxHistoryLength;
        Task fileWriterTask;
        CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Starts at begin, the enum default, so the first pass opens the file.
        /// </summary>
        WorkState state;
       
        enum WorkState { begin, check_data, check_file_size, check_token }

        public log_file(string file_name, string local_directory)
        {
            try
            {
                // Имя подкаталога для логов создаётся и проверяется
                string logging_directory_path = Application.StartupPath + "\\" + local_directory;
                // If creating the directory throws, Init is skipped, no task runs and every Write
                // is dropped.
                if (!Directory.Exists(logging_directory_path)) { Directory.CreateDirectory(logging_directory_path); }

                Init(logging_directory_path + "\\" + file_name, DefaultMaxFileSize, MaxHistoryLength);
            }
            catch { }
        }

        public log_file(string full_file_name)
        {
            Init(full_file_name, DefaultMaxFileSize, MaxHistoryLength);
        }

        public log_file(string full_file_name, long max_file_size, int max_history_length = MaxHistoryLength)
        {
            Init(full_file_name, max_file_size, max_history_length);
        }
 
        private void Init(string full_file_name, long max_file_size, int max_history_length = MaxHistoryLength)
        {
            try
            {
                // Zero or negative limits fall back to the defaults.
                maxFileSize = (max_file_size > 0) ? max_file_size : DefaultMaxFileSize;
                maxHistoryLength = (max_history_length > 0) ? max_history_length : MaxHistoryLength;
                fullFileName = full_file_name;
                
                // The token is passed as the task's state object, which Process casts back.
                // Cancelling it only ends the loop, and only after the buffer is drained.
                fileWriterTask = Task.Factory.StartNew(Process, cts.Token);
            }
            catch {}
        }

        public void Dispose() 
        {
            try
            {
                if (!fileWriterTask.IsCanceled) { cts.Cancel(); }
                // Any exception from cancelling or waiting closes the file directly.
                fileWriterTask.Wait();
            }
            catch { CloseFile(); }
            GC.SuppressFinalize(this);
        }

        private void CreateFile()
        {
            sw = new StreamWriter(fullFileName, true);
            sw.AutoFlush = true;
        }

        private void CloseFile()
        {
            try { sw.Close(); }
            catch { }
        }

        private void CheckFile()
        {
            // Checked after each batch, so the file can exceed maxFileSize by the last batch
            // written.
            if (sw.BaseStream.Length > maxFileSize)
            {
                CloseFile();
                // Shifts files from the oldest end: with five kept, name.4 becomes name.5 and
                // replaces it, then name.3 becomes name.4, down to the current file becoming
                // name.1. The old name.5 is lost.
                for (int i = maxHistoryLength; i > 0; i--)
                {
                    string first_history_file = (i > 1) ? fullFileName + "." + (i - 1).ToString() : fullFileName;
                    if (File.Exists(first_history_file))
                    {
                        string next_history_file = fullFileName + "." + (i).ToString();
                        if (File.Exists(next_history_file)) { File.Delete(next_history_file); }
                        File.Move(first_history_file, next_history_file);
                    }
                }
                CreateFile();
            }
        }

        private void Process(object obj_data)
        {
            try 
            {
                CancellationToken ct = (CancellationToken)obj_data;
                
                bool is_working = true;
                while (is_working)
                {
                    // Each pass handles one state and then sleeps one millisecond, so an idle
                    // writer keeps polling at short intervals.
                    switch (state)
                    {
                        case WorkState.begin:
                            Begin();
                            break;
                        case WorkState.check_data:
                            CheckData();
                            break;
                        case WorkState.check_file_size:
                            CheckFile();
                            state = WorkState.check_token;
                            break;
                        case WorkState.check_token:
                            lock (locker)
                            {
                                // Stopping needs both conditions, so lines added before Cancel
                                // still reach the file.
                                if ((buffer.Count == 0) && ct.IsCancellationRequested)
                                {
                                    is_working = false;
                                } 
                                else
                                {
                                    state = WorkState.check_data;
                                }
                            }
                            break;
                    }
                    Thread.Sleep(1);
                }
            }
            catch {}
            finally
            {
                // Also reached when CreateFile or a write throws, which ends the task and makes
                // later Write calls drop their lines.
                CloseFile();
            }
        }

        public void Write(string data_str, bool is_add_timestamp = true, bool is_add_hex_str = false)
        {
            try
            {
                string str = ((is_add_timestamp) ? DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff: ") : "") + data_str;
                if (is_add_hex_str)
                {
                    // Appends the UTF-8 bytes of data_str, not of the timestamp, as two-digit
                    // uppercase hex: "AB" adds " (41 42)". The trailing space is removed before
                    // the closing bracket.
                    StringBuilder sb = new StringBuilder(" (");
                    byte[] data = Encoding.UTF8.GetBytes(data_str);
                    for (int i = 0; i < data.Length; i++)
                    {
                        sb.Append(data[i].ToString("X2") + " ");
                    }
                    sb.Remove(sb.Length - 1, 1);
                    sb.Append(")");
                    str += sb.ToString();
                }
                lock (locker)
                {
                    // Once the writer task has ended, nothing drains the buffer.
                    if ((fileWriterTask != null) && !fileWriterTask.IsCompleted) { buffer.Add(str); }
                }
            }
            catch { }
        }

        private void Begin()
        {
            CreateFile();
            state = WorkState.check_data;
        }

        private void CheckData()
        {
            List<string> data = null;
            lock (locker)
            {
                if (buffer.Count > 0)
                {
                    // Swapping the list lets the file writes happen outside the lock, so Write is
                    // not blocked by disk I/O.
                    data = buffer;
                    buffer = new List<string>();
                }
            }
            if (data != null)
            {
                if (sw != null)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        sw.WriteLine(data[i]);
                    }
                }
                data.Clear();
            }
            state = WorkState.check_file_size;
        }

    }
}

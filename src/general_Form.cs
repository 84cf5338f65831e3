/*
 * Settings dialog whose controls are data-bound to Properties.Settings.Default with
 * OnPropertyChanged, so every edit changes the in-memory settings at once. The Save button
 * persists them, and the Cancel button reloads the stored values and discards the edits. Init
 * fills the two port lists after InitializeComponent has created the combo boxes.
 */
using System;  
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace nornelix
{
    public partial class general_Form : Form
    {
        public general_Form()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // If enumerating the ports fails, the error is ignored and the lists are left without
            // port names.
            try
            {
                // Shorter names sort first, so COM10 follows COM9, not COM1. Names that are not COM
                // and a number, such as /dev/ttyS0, are listed too.
                List<string> list_com = SerialPort.GetPortNames().ToList();
                list_com.Sort((a, b) => (a.Length == b.Length) ? String.CompareOrdinal(a, b) : a.Length.CompareTo(b.Length));
                string[] array_com = list_com.ToArray();
                nmea_serial_port_name_comboBox.Items.Add("");
                nmea_serial_port_name_comboBox.Items.AddRange(array_com);
                debug_serial_port_name_comboBox.Items.Add("");
                debug_serial_port_name_comboBox.Items.AddRange(array_com);
            }
            catch { }
        }

        private void select_firmware_file_name_button_Click(object sender, EventArgs e)
        {
            // With no file chosen yet, the dialog opens in the program folder; otherwise it opens
            // on the last chosen file.
            if (String.IsNullOrEmpty(Properties.Settings.Default.firmware_file_name))
            {
                firmware_openFileDialog.InitialDirectory = Application.StartupPath;
            }
            else
            {
                firmware_openFileDialog.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.firmware_file_name);
                firmware_openFileDialog.FileName = Path.GetFileName(Properties.Settings.Default.firmware_file_name);
            }

            if (firmware_openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting this value updates the bound label, but it is not written to disk until
                // Save.
                Properties.Settings.Default.firmware_file_name = firmware_openFileDialog.FileName;
            }
        }

        private void save_button_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Reload();
        }

    }
}

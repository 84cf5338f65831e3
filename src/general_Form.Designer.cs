namespace nornelix
{
    partial class general_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(general_Form));
            this.serial_ports_groupBox = new System.Windows.Forms.GroupBox();
            this.debug_serial_port_groupBox = new System.Windows.Forms.GroupBox();
            this.debug_serial_port_baudrate_comboBox = new System.Windows.Forms.ComboBox();
            this.debug_serial_port_baudrate_label = new System.Windows.Forms.Label();
            this.debug_serial_port_name_label = new System.Windows.Forms.Label();
            this.debug_serial_port_name_comboBox = new System.Windows.Forms.ComboBox();
            this.nmea_serial_port_groupBox = new System.Windows.Forms.GroupBox();
            this.nmea_serial_port_baudrate_comboBox = new System.Windows.Forms.ComboBox();
            this.nmea_serial_port_baudrate_label = new System.Windows.Forms.Label();
            this.nmea_serial_port_name_comboBox = new System.Windows.Forms.ComboBox();
            this.nmea_serial_port_name_label = new System.Windows.Forms.Label();
            this.firmware_file_name_groupBox = new System.Windows.Forms.GroupBox();
            this.select_firmware_file_name_button = new System.Windows.Forms.Button();
            this.firmware_file_name_value_label = new System.Windows.Forms.Label();
            this.clean_nvram_checkBox = new System.Windows.Forms.CheckBox();
            this.save_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.firmware_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.serial_ports_groupBox.SuspendLayout();
            this.debug_serial_port_groupBox.SuspendLayout();
            this.nmea_serial_port_groupBox.SuspendLayout();
            this.firmware_file_name_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // serial_ports_groupBox
            // 
            this.serial_ports_groupBox.Controls.Add(this.debug_serial_port_groupBox);
            this.serial_ports_groupBox.Controls.Add(this.nmea_serial_port_groupBox);
            this.serial_ports_groupBox.Location = new System.Drawing.Point(12, 12);
            this.serial_ports_groupBox.Name = "serial_ports_groupBox";
            this.serial_ports_groupBox.Size = new System.Drawing.Size(300, 130);
            this.serial_ports_groupBox.TabIndex = 0;
            this.serial_ports_groupBox.TabStop = false;
            this.serial_ports_groupBox.Text = "Последовательные порты:";
            // 
            // debug_serial_port_groupBox
            // 
            this.debug_serial_port_groupBox.Controls.Add(this.debug_serial_port_baudrate_comboBox);
            this.debug_serial_port_groupBox.Controls.Add(this.debug_serial_port_baudrate_label);
            this.debug_serial_port_groupBox.Controls.Add(this.debug_serial_port_name_label);
            this.debug_serial_port_groupBox.Controls.Add(this.debug_serial_port_name_comboBox);
            this.debug_serial_port_groupBox.Location = new System.Drawing.Point(6, 75);
            this.debug_serial_port_groupBox.Name = "debug_serial_port_groupBox";
            this.debug_serial_port_groupBox.Size = new System.Drawing.Size(288, 50);
            this.debug_serial_port_groupBox.TabIndex = 1;
            this.debug_serial_port_groupBox.TabStop = false;
            this.debug_serial_port_groupBox.Text = "Порт отладочной информации (Debug):";
            // 
            // debug_serial_port_baudrate_comboBox
            // 
            this.debug_serial_port_baudrate_comboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::nornelix.Properties.Settings.Default, "debug_serial_port_baudrate_str", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.debug_serial_port_baudrate_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.debug_serial_port_baudrate_comboBox.FormattingEnabled = true;
            this.debug_serial_port_baudrate_comboBox.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.debug_serial_port_baudrate_comboBox.Location = new System.Drawing.Point(212, 19);
            this.debug_serial_port_baudrate_comboBox.MaxDropDownItems = 10;
            this.debug_serial_port_baudrate_comboBox.Name = "debug_serial_port_baudrate_comboBox";
            this.debug_serial_port_baudrate_comboBox.Size = new System.Drawing.Size(70, 21);
            this.debug_serial_port_baudrate_comboBox.TabIndex = 3;
            this.debug_serial_port_baudrate_comboBox.Text = global::nornelix.Properties.Settings.Default.debug_serial_port_baudrate_str;
            // 
            // debug_serial_port_baudrate_label
            // 
            this.debug_serial_port_baudrate_label.AutoSize = true;
            this.debug_serial_port_baudrate_label.Location = new System.Drawing.Point(148, 22);
            this.debug_serial_port_baudrate_label.Name = "debug_serial_port_baudrate_label";
            this.debug_serial_port_baudrate_label.Size = new System.Drawing.Size(58, 13);
            this.debug_serial_port_baudrate_label.TabIndex = 2;
            this.debug_serial_port_baudrate_label.Text = "Скорость:";
            // 
            // debug_serial_port_name_label
            // 
            this.debug_serial_port_name_label.AutoSize = true;
            this.debug_serial_port_name_label.Location = new System.Drawing.Point(6, 22);
            this.debug_serial_port_name_label.Name = "debug_serial_port_name_label";
            this.debug_serial_port_name_label.Size = new System.Drawing.Size(32, 13);
            this.debug_serial_port_name_label.TabIndex = 0;
            this.debug_serial_port_name_label.Text = "Имя:";
            // 
            // debug_serial_port_name_comboBox
            // 
            this.debug_serial_port_name_comboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::nornelix.Properties.Settings.Default, "debug_serial_port_name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.debug_serial_port_name_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.debug_serial_port_name_comboBox.FormattingEnabled = true;
            this.debug_serial_port_name_comboBox.Location = new System.Drawing.Point(44, 19);
            this.debug_serial_port_name_comboBox.MaxDropDownItems = 10;
            this.debug_serial_port_name_comboBox.Name = "debug_serial_port_name_comboBox";
            this.debug_serial_port_name_comboBox.Size = new System.Drawing.Size(70, 21);
            this.debug_serial_port_name_comboBox.TabIndex = 1;
            this.debug_serial_port_name_comboBox.Text = global::nornelix.Properties.Settings.Default.debug_serial_port_name;
            // 
            // nmea_serial_port_groupBox
            // 
            this.nmea_serial_port_groupBox.Controls.Add(this.nmea_serial_port_baudrate_comboBox);
            this.nmea_serial_port_groupBox.Controls.Add(this.nmea_serial_port_baudrate_label);
            this.nmea_serial_port_groupBox.Controls.Add(this.nmea_serial_port_name_comboBox);
            this.nmea_serial_port_groupBox.Controls.Add(this.nmea_serial_port_name_label);
            this.nmea_serial_port_groupBox.Location = new System.Drawing.Point(6, 19);
            this.nmea_serial_port_groupBox.Name = "nmea_serial_port_groupBox";
            this.nmea_serial_port_groupBox.Size = new System.Drawing.Size(288, 50);
            this.nmea_serial_port_groupBox.TabIndex = 0;
            this.nmea_serial_port_groupBox.TabStop = false;
            this.nmea_serial_port_groupBox.Text = "Порт данных (NMEA):";
            // 
            // nmea_serial_port_baudrate_comboBox
            // 
            this.nmea_serial_port_baudrate_comboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::nornelix.Properties.Settings.Default, "nmea_serial_port_baudrate_str", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nmea_serial_port_baudrate_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nmea_serial_port_baudrate_comboBox.FormattingEnabled = true;
            this.nmea_serial_port_baudrate_comboBox.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.nmea_serial_port_baudrate_comboBox.Location = new System.Drawing.Point(212, 19);
            this.nmea_serial_port_baudrate_comboBox.MaxDropDownItems = 10;
            this.nmea_serial_port_baudrate_comboBox.Name = "nmea_serial_port_baudrate_comboBox";
            this.nmea_serial_port_baudrate_comboBox.Size = new System.Drawing.Size(70, 21);
            this.nmea_serial_port_baudrate_comboBox.TabIndex = 3;
            this.nmea_serial_port_baudrate_comboBox.Text = global::nornelix.Properties.Settings.Default.nmea_serial_port_baudrate_str;
            // 
            // nmea_serial_port_baudrate_label
            // 
            this.nmea_serial_port_baudrate_label.AutoSize = true;
            this.nmea_serial_port_baudrate_label.Location = new System.Drawing.Point(148, 22);
            this.nmea_serial_port_baudrate_label.Name = "nmea_serial_port_baudrate_label";
            this.nmea_serial_port_baudrate_label.Size = new System.Drawing.Size(58, 13);
            this.nmea_serial_port_baudrate_label.TabIndex = 2;
            this.nmea_serial_port_baudrate_label.Text = "Скорость:";
            // 
            // nmea_serial_port_name_comboBox
            // 
            this.nmea_serial_port_name_comboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::nornelix.Properties.Settings.Default, "nmea_serial_port_name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nmea_serial_port_name_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nmea_serial_port_name_comboBox.FormattingEnabled = true;
            this.nmea_serial_port_name_comboBox.Location = new System.Drawing.Point(44, 19);
            this.nmea_serial_port_name_comboBox.MaxDropDownItems = 10;
            this.nmea_serial_port_name_comboBox.Name = "nmea_serial_port_name_comboBox";
            this.nmea_serial_port_name_comboBox.Size = new System.Drawing.Size(70, 21);
            this.nmea_serial_port_name_comboBox.TabIndex = 1;
            this.nmea_serial_port_name_comboBox.Text = global::nornelix.Properties.Settings.Default.nmea_serial_port_name;
            // 
            // nmea_serial_port_name_label
            // 
            this.nmea_serial_port_name_label.AutoSize = true;
            this.nmea_serial_port_name_label.Location = new System.Drawing.Point(6, 22);
            this.nmea_serial_port_name_label.Name = "nmea_serial_port_name_label";
            this.nmea_serial_port_name_label.Size = new System.Drawing.Size(32, 13);
            this.nmea_serial_port_name_label.TabIndex = 0;
            this.nmea_serial_port_name_label.Text = "Имя:";
            // 
            // firmware_file_name_groupBox
            // 
            this.firmware_file_name_groupBox.Controls.Add(this.select_firmware_file_name_button);
            this.firmware_file_name_groupBox.Controls.Add(this.firmware_file_name_value_label);
            this.firmware_file_name_groupBox.Location = new System.Drawing.Point(12, 148);
            this.firmware_file_name_groupBox.Name = "firmware_file_name_groupBox";
            this.firmware_file_name_groupBox.Size = new System.Drawing.Size(300, 50);
            this.firmware_file_name_groupBox.TabIndex = 1;
            this.firmware_file_name_groupBox.TabStop = false;
            this.firmware_file_name_groupBox.Text = "Имя файла с ПО модуля:";
            // 
            // select_firmware_file_name_button
            // 
            this.select_firmware_file_name_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.select_firmware_file_name_button.Location = new System.Drawing.Point(219, 19);
            this.select_firmware_file_name_button.Name = "select_firmware_file_name_button";
            this.select_firmware_file_name_button.Size = new System.Drawing.Size(75, 23);
            this.select_firmware_file_name_button.TabIndex = 1;
            this.select_firmware_file_name_button.Text = "Выбрать";
            this.select_firmware_file_name_button.UseVisualStyleBackColor = true;
            this.select_firmware_file_name_button.Click += new System.EventHandler(this.select_firmware_file_name_button_Click);
            // 
            // firmware_file_name_value_label
            // 
            this.firmware_file_name_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.firmware_file_name_value_label.AutoEllipsis = true;
            this.firmware_file_name_value_label.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::nornelix.Properties.Settings.Default, "firmware_file_name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.firmware_file_name_value_label.Location = new System.Drawing.Point(6, 24);
            this.firmware_file_name_value_label.Name = "firmware_file_name_value_label";
            this.firmware_file_name_value_label.Size = new System.Drawing.Size(207, 13);
            this.firmware_file_name_value_label.TabIndex = 0;
            this.firmware_file_name_value_label.Text = global::nornelix.Properties.Settings.Default.firmware_file_name;
            // 
            // clean_nvram_checkBox
            // 
            this.clean_nvram_checkBox.AutoSize = true;
            this.clean_nvram_checkBox.Checked = global::nornelix.Properties.Settings.Default.is_clean_nvram;
            this.clean_nvram_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clean_nvram_checkBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::nornelix.Properties.Settings.Default, "is_clean_nvram", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.clean_nvram_checkBox.Location = new System.Drawing.Point(12, 204);
            this.clean_nvram_checkBox.Name = "clean_nvram_checkBox";
            this.clean_nvram_checkBox.Size = new System.Drawing.Size(170, 17);
            this.clean_nvram_checkBox.TabIndex = 2;
            this.clean_nvram_checkBox.Text = "Сбросить настройки модуля";
            this.clean_nvram_checkBox.UseVisualStyleBackColor = true;
            // 
            // save_button
            // 
            this.save_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.save_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.save_button.Location = new System.Drawing.Point(12, 237);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(75, 23);
            this.save_button.TabIndex = 3;
            this.save_button.Text = "Сохранить";
            this.save_button.UseVisualStyleBackColor = true;
            this.save_button.Click += new System.EventHandler(this.save_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(237, 237);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 4;
            this.cancel_button.Text = "Отмена";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // firmware_openFileDialog
            // 
            this.firmware_openFileDialog.SupportMultiDottedExtensions = true;
            // 
            // general_Form
            // 
            this.AcceptButton = this.save_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(324, 272);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.save_button);
            this.Controls.Add(this.clean_nvram_checkBox);
            this.Controls.Add(this.firmware_file_name_groupBox);
            this.Controls.Add(this.serial_ports_groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "general_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Общие настройки";
            this.serial_ports_groupBox.ResumeLayout(false);
            this.debug_serial_port_groupBox.ResumeLayout(false);
            this.debug_serial_port_groupBox.PerformLayout();
            this.nmea_serial_port_groupBox.ResumeLayout(false);
            this.nmea_serial_port_groupBox.PerformLayout();
            this.firmware_file_name_groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox serial_ports_groupBox;
        private System.Windows.Forms.GroupBox debug_serial_port_groupBox;
        private System.Windows.Forms.GroupBox nmea_serial_port_groupBox;
        private System.Windows.Forms.ComboBox nmea_serial_port_baudrate_comboBox;
        private System.Windows.Forms.Label nmea_serial_port_baudrate_label;
        private System.Windows.Forms.ComboBox nmea_serial_port_name_comboBox;
        private System.Windows.Forms.Label nmea_serial_port_name_label;
        private System.Windows.Forms.GroupBox firmware_file_name_groupBox;
        private System.Windows.Forms.CheckBox clean_nvram_checkBox;
        private System.Windows.Forms.Button save_button;
        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.ComboBox debug_serial_port_baudrate_comboBox;
        private System.Windows.Forms.Label debug_serial_port_baudrate_label;
        private System.Windows.Forms.Label debug_serial_port_name_label;
        private System.Windows.Forms.ComboBox debug_serial_port_name_comboBox;
        private System.Windows.Forms.Button select_firmware_file_name_button;
        private System.Windows.Forms.Label firmware_file_name_value_label;
        private System.Windows.Forms.OpenFileDialog firmware_openFileDialog;
    }
}

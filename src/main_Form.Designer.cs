namespace nornelix
{
	partial class main_Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main_Form));
			this.main_menuStrip = new System.Windows.Forms.MenuStrip();
			this.file_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exit_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settings_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.general_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.main_statusStrip = new System.Windows.Forms.StatusStrip();
			this.nmea_serial_port_name_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.nmea_serial_port_baudrate_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.debug_serial_port_name_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.debug_serial_port_baudrate_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.is_erase_nvram_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.space_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.firmware_toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.main_backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.start_button = new System.Windows.Forms.Button();
			this.stop_button = new System.Windows.Forms.Button();
			this.firmware_file_name_label = new System.Windows.Forms.Label();
			this.firmware_file_name_value_label = new System.Windows.Forms.Label();
			this.main_menuStrip.SuspendLayout();
			this.main_statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// main_menuStrip
			// 
			this.main_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.file_toolStripMenuItem,
				this.settings_toolStripMenuItem});
			this.main_menuStrip.Location = new System.Drawing.Point(0, 0);
			this.main_menuStrip.Name = "main_menuStrip";
			this.main_menuStrip.Size = new System.Drawing.Size(390, 24);
			this.main_menuStrip.TabIndex = 0;
			this.main_menuStrip.Text = "menuStrip1";
			// 
			// file_toolStripMenuItem
			// 
			this.file_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.exit_toolStripMenuItem});
			this.file_toolStripMenuItem.Name = "file_toolStripMenuItem";
			this.file_toolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.file_toolStripMenuItem.Text = "Файл";
			// 
			// exit_toolStripMenuItem
			// 
			this.exit_toolStripMenuItem.Name = "exit_toolStripMenuItem";
			this.exit_toolStripMenuItem.Size = new System.Drawing.Size(108, 22);
			this.exit_toolStripMenuItem.Text = "Выход";
			this.exit_toolStripMenuItem.Click += new System.EventHandler(this.exit_toolStripMenuItem_Click);
			// 
			// settings_toolStripMenuItem
			// 
			this.settings_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.general_toolStripMenuItem});
			this.settings_toolStripMenuItem.Name = "settings_toolStripMenuItem";
			this.settings_toolStripMenuItem.Size = new System.Drawing.Size(79, 20);
			this.settings_toolStripMenuItem.Text = "Настройки";
			// 
			// general_toolStripMenuItem
			// 
			this.general_toolStripMenuItem.Name = "general_toolStripMenuItem";
			this.general_toolStripMenuItem.Size = new System.Drawing.Size(123, 22);
			this.general_toolStripMenuItem.Text = "Общие...";
			this.general_toolStripMenuItem.Click += new System.EventHandler(this.general_toolStripMenuItem_Click);
			// 
			// main_statusStrip
			// 
			this.main_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.nmea_serial_port_name_toolStripStatusLabel,
				this.nmea_serial_port_baudrate_toolStripStatusLabel,
				this.debug_serial_port_name_toolStripStatusLabel,
				this.debug_serial_port_baudrate_toolStripStatusLabel,
				this.is_erase_nvram_toolStripStatusLabel,
				this.space_toolStripStatusLabel,
				this.firmware_toolStripProgressBar});
			this.main_statusStrip.Location = new System.Drawing.Point(0, 94);
			this.main_statusStrip.Name = "main_statusStrip";
			this.main_statusStrip.Size = new System.Drawing.Size(390, 24);
			this.main_statusStrip.SizingGrip = false;
			this.main_statusStrip.TabIndex = 5;
			this.main_statusStrip.Text = "statusStrip1";
			// 
			// nmea_serial_port_name_toolStripStatusLabel
			// 
			this.nmea_serial_port_name_toolStripStatusLabel.AutoSize = false;
			this.nmea_serial_port_name_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.nmea_serial_port_name_toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.nmea_serial_port_name_toolStripStatusLabel.Name = "nmea_serial_port_name_toolStripStatusLabel";
			this.nmea_serial_port_name_toolStripStatusLabel.Size = new System.Drawing.Size(55, 19);
			this.nmea_serial_port_name_toolStripStatusLabel.Text = "-";
			this.nmea_serial_port_name_toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nmea_serial_port_baudrate_toolStripStatusLabel
			// 
			this.nmea_serial_port_baudrate_toolStripStatusLabel.AutoSize = false;
			this.nmea_serial_port_baudrate_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.nmea_serial_port_baudrate_toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.nmea_serial_port_baudrate_toolStripStatusLabel.Name = "nmea_serial_port_baudrate_toolStripStatusLabel";
			this.nmea_serial_port_baudrate_toolStripStatusLabel.Size = new System.Drawing.Size(50, 19);
			this.nmea_serial_port_baudrate_toolStripStatusLabel.Text = "-";
			this.nmea_serial_port_baudrate_toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// debug_serial_port_name_toolStripStatusLabel
			// 
			this.debug_serial_port_name_toolStripStatusLabel.AutoSize = false;
			this.debug_serial_port_name_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.debug_serial_port_name_toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.debug_serial_port_name_toolStripStatusLabel.Name = "debug_serial_port_name_toolStripStatusLabel";
			this.debug_serial_port_name_toolStripStatusLabel.Size = new System.Drawing.Size(55, 19);
			this.debug_serial_port_name_toolStripStatusLabel.Text = "-";
			this.debug_serial_port_name_toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// debug_serial_port_baudrate_toolStripStatusLabel
			// 
			this.debug_serial_port_baudrate_toolStripStatusLabel.AutoSize = false;
			this.debug_serial_port_baudrate_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.debug_serial_port_baudrate_toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.debug_serial_port_baudrate_toolStripStatusLabel.Name = "debug_serial_port_baudrate_toolStripStatusLabel";
			this.debug_serial_port_baudrate_toolStripStatusLabel.Size = new System.Drawing.Size(50, 19);
			this.debug_serial_port_baudrate_toolStripStatusLabel.Text = "-";
			this.debug_serial_port_baudrate_toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// is_erase_nvram_toolStripStatusLabel
			// 
			this.is_erase_nvram_toolStripStatusLabel.AutoSize = false;
			this.is_erase_nvram_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.is_erase_nvram_toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.is_erase_nvram_toolStripStatusLabel.Name = "is_erase_nvram_toolStripStatusLabel";
			this.is_erase_nvram_toolStripStatusLabel.Size = new System.Drawing.Size(15, 19);
			this.is_erase_nvram_toolStripStatusLabel.Text = "+";
			this.is_erase_nvram_toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// space_toolStripStatusLabel
			// 
			this.space_toolStripStatusLabel.Name = "space_toolStripStatusLabel";
			this.space_toolStripStatusLabel.Size = new System.Drawing.Size(48, 19);
			this.space_toolStripStatusLabel.Spring = true;
			// 
			// firmware_toolStripProgressBar
			// 
			this.firmware_toolStripProgressBar.Name = "firmware_toolStripProgressBar";
			this.firmware_toolStripProgressBar.Size = new System.Drawing.Size(100, 18);
			this.firmware_toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// main_backgroundWorker
			// 
			this.main_backgroundWorker.WorkerReportsProgress = true;
			this.main_backgroundWorker.WorkerSupportsCancellation = true;
			this.main_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.main_backgroundWorker_DoWork);
			this.main_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.main_backgroundWorker_ProgressChanged);
			this.main_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.main_backgroundWorker_RunWorkerCompleted);
			// 
			// start_button
			// 
			this.start_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.start_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.start_button.Location = new System.Drawing.Point(222, 68);
			this.start_button.Name = "start_button";
			this.start_button.Size = new System.Drawing.Size(75, 23);
			this.start_button.TabIndex = 3;
			this.start_button.Text = "Пуск";
			this.start_button.UseVisualStyleBackColor = true;
			this.start_button.Click += new System.EventHandler(this.start_button_Click);
			// 
			// stop_button
			// 
			this.stop_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.stop_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.stop_button.Enabled = false;
			this.stop_button.Location = new System.Drawing.Point(303, 68);
			this.stop_button.Name = "stop_button";
			this.stop_button.Size = new System.Drawing.Size(75, 23);
			this.stop_button.TabIndex = 4;
			this.stop_button.Text = "Стоп";
			this.stop_button.UseVisualStyleBackColor = true;
			this.stop_button.Click += new System.EventHandler(this.stop_button_Click);
			// 
			// firmware_file_name_label
			// 
			this.firmware_file_name_label.AutoSize = true;
			this.firmware_file_name_label.Location = new System.Drawing.Point(12, 24);
			this.firmware_file_name_label.Name = "firmware_file_name_label";
			this.firmware_file_name_label.Size = new System.Drawing.Size(107, 13);
			this.firmware_file_name_label.TabIndex = 1;
			this.firmware_file_name_label.Text = "Файл с ПО модуля:";
			// 
			// firmware_file_name_value_label
			// 
			this.firmware_file_name_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.firmware_file_name_value_label.AutoEllipsis = true;
			this.firmware_file_name_value_label.Location = new System.Drawing.Point(125, 24);
			this.firmware_file_name_value_label.Name = "firmware_file_name_value_label";
			this.firmware_file_name_value_label.Size = new System.Drawing.Size(253, 13);
			this.firmware_file_name_value_label.TabIndex = 2;
			// 
			// main_Form
			// 
			this.AcceptButton = this.start_button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.stop_button;
			this.ClientSize = new System.Drawing.Size(390, 118);
			this.Controls.Add(this.firmware_file_name_value_label);
			this.Controls.Add(this.firmware_file_name_label);
			this.Controls.Add(this.stop_button);
			this.Controls.Add(this.start_button);
			this.Controls.Add(this.main_statusStrip);
			this.Controls.Add(this.main_menuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.main_menuStrip;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 150);
			this.Name = "main_Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Обновление ПО модулей Навиа (ST)";
			this.main_menuStrip.ResumeLayout(false);
			this.main_menuStrip.PerformLayout();
			this.main_statusStrip.ResumeLayout(false);
			this.main_statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip main_menuStrip;
		private System.Windows.Forms.StatusStrip main_statusStrip;
		private System.Windows.Forms.ToolStripMenuItem file_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settings_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exit_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem general_toolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel nmea_serial_port_name_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel nmea_serial_port_baudrate_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel debug_serial_port_name_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel debug_serial_port_baudrate_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripProgressBar firmware_toolStripProgressBar;
		private System.Windows.Forms.ToolStripStatusLabel space_toolStripStatusLabel;
		private System.ComponentModel.BackgroundWorker main_backgroundWorker;
		private System.Windows.Forms.Button start_button;
		private System.Windows.Forms.Button stop_button;
		private System.Windows.Forms.Label firmware_file_name_label;
		private System.Windows.Forms.Label firmware_file_name_value_label;
		private System.Windows.Forms.ToolStripStatusLabel is_erase_nvram_toolStripStatusLabel;
	}
}

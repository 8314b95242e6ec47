using System;
using CUSTOM.CeUSBFiscalPrinterTool.Multilang;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private BaseDataGridView dataGridViewDevicesList;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;

        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPID;
        private System.Windows.Forms.DataGridViewImageColumn ColumnActionDelete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.RichTextBox textBoxShell;
        private BaseMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualDELETEToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cLEANToolStripMenuItem;
        private BaseGroupBox groupBoxCstomDevices;
        private BaseButton buttonScan;
        private BaseButton buttonCheckPrerequisites;
        private System.Windows.Forms.ToolStripMenuItem cLEARALLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendMailReportToolStripMenuItem;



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.dataGridViewDevicesList = new BaseDataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnActionDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxShell = new System.Windows.Forms.RichTextBox();
            this.groupBoxCstomDevices = new global::CUSTOM.CeUSBFiscalPrinterTool.Multilang.BaseGroupBox();
            this.buttonScan = new global::CUSTOM.CeUSBFiscalPrinterTool.Multilang.BaseButton();
            this.buttonCheckPrerequisites = new global::CUSTOM.CeUSBFiscalPrinterTool.Multilang.BaseButton();
            this.menuStrip = new global::CUSTOM.CeUSBFiscalPrinterTool.Multilang.BaseMenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualDELETEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLEANToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLEARALLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMailReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevicesList)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxCstomDevices.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewDevicesList
            // 
            this.dataGridViewDevicesList.AllowUserToAddRows = false;
            this.dataGridViewDevicesList.AllowUserToDeleteRows = false;
            this.dataGridViewDevicesList.AllowUserToResizeRows = false;
            this.dataGridViewDevicesList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDevicesList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDevicesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevicesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnVID,
            this.ColumnPID,
            this.ColumnActionDelete});
            this.dataGridViewDevicesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDevicesList.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewDevicesList.Name = "dataGridViewDevicesList";
            this.dataGridViewDevicesList.RowHeadersVisible = false;
            this.dataGridViewDevicesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDevicesList.Size = new System.Drawing.Size(472, 134);
            this.dataGridViewDevicesList.TabIndex = 0;
            this.dataGridViewDevicesList.Translatable = true;
            this.dataGridViewDevicesList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDevicesList_CellContentDoubleClick);
            // 
            // ColumnName
            // 
            this.ColumnName.FillWeight = 250F;
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnVID
            // 
            this.ColumnVID.HeaderText = "VID";
            this.ColumnVID.Name = "ColumnVID";
            this.ColumnVID.ReadOnly = true;
            // 
            // ColumnPID
            // 
            this.ColumnPID.HeaderText = "PID";
            this.ColumnPID.Name = "ColumnPID";
            this.ColumnPID.ReadOnly = true;
            // 
            // ColumnActionDelete
            // 
            this.ColumnActionDelete.FillWeight = 50F;
            this.ColumnActionDelete.HeaderText = "";
            this.ColumnActionDelete.Image = global::CUSTOM.CeUSBFiscalPrinterTool.Properties.Resources.Actions_Delete;
            this.ColumnActionDelete.Name = "ColumnActionDelete";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.textBoxShell, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxCstomDevices, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.buttonScan, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCheckPrerequisites, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 7;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(484, 688);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // textBoxShell
            // 
            this.textBoxShell.BackColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxShell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxShell.ForeColor = System.Drawing.SystemColors.Window;
            this.textBoxShell.Location = new System.Drawing.Point(3, 233);
            this.textBoxShell.Name = "textBoxShell";
            this.textBoxShell.Size = new System.Drawing.Size(478, 288);
            this.textBoxShell.TabIndex = 1;
            this.textBoxShell.Text = "";
            // 
            // groupBoxCstomDevices
            // 
            this.groupBoxCstomDevices.Controls.Add(this.dataGridViewDevicesList);
            this.groupBoxCstomDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCstomDevices.Location = new System.Drawing.Point(3, 532);
            this.groupBoxCstomDevices.Name = "groupBoxCstomDevices";
            this.groupBoxCstomDevices.Size = new System.Drawing.Size(478, 153);
            this.groupBoxCstomDevices.TabIndex = 2;
            this.groupBoxCstomDevices.TabStop = false;
            this.groupBoxCstomDevices.Text = "CUSTOM DEVICES";
            this.groupBoxCstomDevices.Translatable = true;
            // 
            // buttonScan
            // 
            this.buttonScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonScan.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.buttonScan.FlatAppearance.BorderSize = 2;
            this.buttonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonScan.ForeColor = System.Drawing.Color.Red;
            this.buttonScan.Location = new System.Drawing.Point(3, 118);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(478, 94);
            this.buttonScan.TabIndex = 0;
            this.buttonScan.Text = "2. SCAN USB DEVICES";
            this.buttonScan.Translatable = true;
            this.buttonScan.UseVisualStyleBackColor = true;
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // buttonCheckPrerequisites
            // 
            this.buttonCheckPrerequisites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCheckPrerequisites.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.buttonCheckPrerequisites.FlatAppearance.BorderSize = 2;
            this.buttonCheckPrerequisites.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCheckPrerequisites.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCheckPrerequisites.ForeColor = System.Drawing.Color.Red;
            this.buttonCheckPrerequisites.Location = new System.Drawing.Point(3, 3);
            this.buttonCheckPrerequisites.Name = "buttonCheckPrerequisites";
            this.buttonCheckPrerequisites.Size = new System.Drawing.Size(478, 94);
            this.buttonCheckPrerequisites.TabIndex = 3;
            this.buttonCheckPrerequisites.Text = "1. CHECK PREREQUISITES";
            this.buttonCheckPrerequisites.Translatable = true;
            this.buttonCheckPrerequisites.UseVisualStyleBackColor = true;
            this.buttonCheckPrerequisites.Click += new System.EventHandler(this.buttonCheckPrerequisites_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(484, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            this.menuStrip.Translatable = true;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualDELETEToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // manualDELETEToolStripMenuItem
            // 
            this.manualDELETEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cLEANToolStripMenuItem,
            this.cLEARALLToolStripMenuItem});
            this.manualDELETEToolStripMenuItem.Name = "manualDELETEToolStripMenuItem";
            this.manualDELETEToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.manualDELETEToolStripMenuItem.Text = "Manual Commands";
            // 
            // cLEANToolStripMenuItem
            // 
            this.cLEANToolStripMenuItem.Enabled = false;
            this.cLEANToolStripMenuItem.Name = "cLEANToolStripMenuItem";
            this.cLEANToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.cLEANToolStripMenuItem.Text = "CLEAN INSTALLATION";
            this.cLEANToolStripMenuItem.Click += new System.EventHandler(this.cLEANToolStripMenuItem_Click);
            // 
            // cLEARALLToolStripMenuItem
            // 
            this.cLEARALLToolStripMenuItem.Name = "cLEARALLToolStripMenuItem";
            this.cLEARALLToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.cLEARALLToolStripMenuItem.Text = "CLEAR ALL";
            this.cLEARALLToolStripMenuItem.Click += new System.EventHandler(this.cLEARALLToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendMailReportToolStripMenuItem});
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.reportToolStripMenuItem.Text = "Report";
            this.reportToolStripMenuItem.Visible = false;
            // 
            // sendMailReportToolStripMenuItem
            // 
            this.sendMailReportToolStripMenuItem.Name = "sendMailReportToolStripMenuItem";
            this.sendMailReportToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.sendMailReportToolStripMenuItem.Text = "Send Mail Report";
            this.sendMailReportToolStripMenuItem.Click += new System.EventHandler(this.sendMailReportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem1.Text = "?";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 50F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::CUSTOM.CeUSBFiscalPrinterTool.Properties.Resources.Trash_Full_icon;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 51;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 712);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CUSTOM WPD TOOL";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevicesList)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBoxCstomDevices.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

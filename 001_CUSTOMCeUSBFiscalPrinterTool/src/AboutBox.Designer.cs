using CUSTOM.CeUSBFiscalPrinterTool.Multilang;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
  partial class AboutBox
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
      this.labelProductName = new BaseLabel();
      this.labelVersion = new BaseLabel();
      this.labelCopyright = new BaseLabel();
      this.textBoxDescription = new BaseTextBox();
      this.buttonOK = new BaseButton();
      this.tableLayoutPanelMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // tableLayoutPanelMain
      // 
      this.tableLayoutPanelMain.ColumnCount = 2;
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelMain.Controls.Add(this.pictureBoxLogo, 0, 0);
      this.tableLayoutPanelMain.Controls.Add(this.labelProductName, 1, 0);
      this.tableLayoutPanelMain.Controls.Add(this.labelVersion, 1, 1);
      this.tableLayoutPanelMain.Controls.Add(this.labelCopyright, 1, 2);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxDescription, 1, 3);
      this.tableLayoutPanelMain.Controls.Add(this.buttonOK, 1, 4);
      this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      this.tableLayoutPanelMain.Padding = new System.Windows.Forms.Padding(9);
      this.tableLayoutPanelMain.RowCount = 5;
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.tableLayoutPanelMain.TabIndex = 0;
      // 
      // pictureBoxLogo
      // 
      this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pictureBoxLogo.Image = global::CUSTOM.CeUSBFiscalPrinterTool.Properties.Resources.FiscalSuiteAbout;
      this.pictureBoxLogo.Name = "pictureBoxLogo";
      this.tableLayoutPanelMain.SetRowSpan(this.pictureBoxLogo, 4);
      this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBoxLogo.TabIndex = 0;
      this.pictureBoxLogo.TabStop = false;
      // 
      // labelProductName
      // 
      this.labelProductName.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelProductName.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      this.labelProductName.Name = "labelProductName";
      this.labelProductName.TabIndex = 1;
      this.labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelProductName.Translatable = false;
      // 
      // labelVersion
      // 
      this.labelVersion.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelVersion.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      this.labelVersion.Name = "labelVersion";
      this.labelVersion.TabIndex = 2;
      this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelVersion.Translatable = false;
      // 
      // labelCopyright
      // 
      this.labelCopyright.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelCopyright.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      this.labelCopyright.Name = "labelCopyright";
      this.labelCopyright.TabIndex = 3;
      this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelCopyright.Translatable = false;
      // 
      // textBoxDescription
      // 
      this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxDescription.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      this.textBoxDescription.Multiline = true;
      this.textBoxDescription.Name = "textBoxDescription";
      this.textBoxDescription.ReadOnly = true;
      this.textBoxDescription.TabIndex = 4;
      this.textBoxDescription.TabStop = false;
      this.textBoxDescription.Translatable = false;
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 5;
      this.buttonOK.Text = "&OK";
      this.buttonOK.Translatable = true;
      // 
      // AboutBox
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonOK;
      this.ClientSize = new System.Drawing.Size(435, 200);
      this.Controls.Add(this.tableLayoutPanelMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutBox";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About";
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.tableLayoutPanelMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    private System.Windows.Forms.PictureBox pictureBoxLogo;
    private BaseLabel labelProductName;
    private BaseLabel labelVersion;
    private BaseLabel labelCopyright;
    private BaseTextBox textBoxDescription;
    private BaseButton buttonOK;
  }
}

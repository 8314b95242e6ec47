using CUSTOM.CeUSBFiscalPrinterTool.Multilang;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
  partial class CleanPrinterInstallationForm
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
      this.labelVID = new BaseLabel();
      this.textBoxVID = new BaseTextBox();
      this.labelPID = new BaseLabel();
      this.textBoxPID = new BaseTextBox();
      this.buttonDelete = new BaseButton();
      this.buttonClose = new BaseButton();
      this.tableLayoutPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanelMain
      // 
      this.tableLayoutPanelMain.ColumnCount = 2;
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelMain.Controls.Add(this.labelVID, 0, 0);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxVID, 1, 0);
      this.tableLayoutPanelMain.Controls.Add(this.labelPID, 0, 1);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxPID, 1, 1);
      this.tableLayoutPanelMain.Controls.Add(this.buttonDelete, 1, 2);
      this.tableLayoutPanelMain.Controls.Add(this.buttonClose, 1, 3);
      this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      this.tableLayoutPanelMain.RowCount = 4;
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanelMain.TabIndex = 0;
      // 
      // labelVID
      // 
      this.labelVID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelVID.Name = "labelVID";
      this.labelVID.Text = "VID";
      this.labelVID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelVID.Translatable = true;
      // 
      // textBoxVID
      // 
      this.textBoxVID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxVID.MaxLength = 4;
      this.textBoxVID.Name = "textBoxVID";
      this.textBoxVID.TabIndex = 0;
      this.textBoxVID.Translatable = true;
      // 
      // labelPID
      // 
      this.labelPID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelPID.Name = "labelPID";
      this.labelPID.Text = "PID";
      this.labelPID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelPID.Translatable = true;
      // 
      // textBoxPID
      // 
      this.textBoxPID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxPID.MaxLength = 4;
      this.textBoxPID.Name = "textBoxPID";
      this.textBoxPID.TabIndex = 1;
      this.textBoxPID.Translatable = true;
      // 
      // buttonDelete
      // 
      this.buttonDelete.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonDelete.FlatAppearance.BorderColor = System.Drawing.Color.Red;
      this.buttonDelete.FlatAppearance.BorderSize = 2;
      this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonDelete.ForeColor = System.Drawing.Color.Red;
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.TabIndex = 2;
      this.buttonDelete.Text = "DELETE";
      this.buttonDelete.Translatable = true;
      this.buttonDelete.UseVisualStyleBackColor = true;
      this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
      // 
      // buttonClose
      // 
      this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(75, 23);
      this.buttonClose.TabIndex = 3;
      this.buttonClose.Text = "Close";
      this.buttonClose.Translatable = true;
      this.buttonClose.UseVisualStyleBackColor = true;
      // 
      // CleanPrinterInstallationForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonClose;
      this.ClientSize = new System.Drawing.Size(300, 180);
      this.ControlBox = false;
      this.Controls.Add(this.tableLayoutPanelMain);
      this.Name = "CleanPrinterInstallationForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Printer installation";
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.tableLayoutPanelMain.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    private BaseLabel labelVID;
    private BaseTextBox textBoxVID;
    private BaseLabel labelPID;
    private BaseTextBox textBoxPID;
    private BaseButton buttonDelete;
    private BaseButton buttonClose;
  }
}

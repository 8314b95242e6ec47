using CUSTOM.CeUSBFiscalPrinterTool.Multilang;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
  partial class PrerequisitesForm
  {
    /// <summary>
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Codice generato da Progettazione Windows Form

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrerequisitesForm));
      this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.buttonClose = new BaseButton();
      this.labelOS = new BaseLabel();
      this.labelWinMediaPlayer = new BaseLabel();
      this.tableLayoutPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanelMain
      // 
      this.tableLayoutPanelMain.ColumnCount = 1;
      this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelMain.Controls.Add(this.buttonClose, 0, 2);
      this.tableLayoutPanelMain.Controls.Add(this.labelOS, 0, 0);
      this.tableLayoutPanelMain.Controls.Add(this.labelWinMediaPlayer, 0, 1);
      this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      this.tableLayoutPanelMain.RowCount = 3;
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelMain.Size = new System.Drawing.Size(384, 212);
      this.tableLayoutPanelMain.TabIndex = 0;
      // 
      // buttonClose
      // 
      this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonClose.Location = new System.Drawing.Point(299, 175);
      this.buttonClose.Margin = new System.Windows.Forms.Padding(10);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(75, 23);
      this.buttonClose.TabIndex = 0;
      this.buttonClose.Text = "Close";
      this.buttonClose.Translatable = true;
      this.buttonClose.UseVisualStyleBackColor = true;
      // 
      // labelOS
      // 
      this.labelOS.AutoSize = true;
      this.labelOS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelOS.Location = new System.Drawing.Point(3, 3);
      this.labelOS.Margin = new System.Windows.Forms.Padding(3);
      this.labelOS.Name = "labelOS";
      this.labelOS.Size = new System.Drawing.Size(378, 75);
      this.labelOS.TabIndex = 1;
      this.labelOS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelOS.Translatable = true;
      // 
      // labelWinMediaPlayer
      // 
      this.labelWinMediaPlayer.AutoSize = true;
      this.labelWinMediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelWinMediaPlayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelWinMediaPlayer.Location = new System.Drawing.Point(3, 81);
      this.labelWinMediaPlayer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.labelWinMediaPlayer.Name = "labelWinMediaPlayer";
      this.labelWinMediaPlayer.Size = new System.Drawing.Size(378, 78);
      this.labelWinMediaPlayer.TabIndex = 2;
      this.labelWinMediaPlayer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelWinMediaPlayer.Translatable = true;
      // 
      // PrerequisitesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonClose;
      this.ClientSize = new System.Drawing.Size(384, 212);
      this.ControlBox = false;
      this.Controls.Add(this.tableLayoutPanelMain);
      this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      this.Name = "PrerequisitesForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Prerequisites";
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.tableLayoutPanelMain.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    private BaseButton buttonClose;
    private BaseLabel labelOS;
    private BaseLabel labelWinMediaPlayer;


    }
}

namespace FiscalProjectWizard
{
    partial class MainForm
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
            this.listViewPrinters = new System.Windows.Forms.ListView();
            this.columnHeaderModel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSerial = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderConnection = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFiscalID = new System.Windows.Forms.ColumnHeader();
            this.projectView = new FiscalProjectWizard.UC.ProjectView();
            this.textBoxPreview = new System.Windows.Forms.TextBox();
            this.flowLayoutPanelPreview = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelMain.Controls.Add(this.listViewPrinters, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.projectView, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPreview, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelPreview, 1, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // listViewPrinters
            // 
            this.listViewPrinters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderModel,
            this.columnHeaderSerial,
            this.columnHeaderConnection,
            this.columnHeaderFiscalID});
            this.tableLayoutPanelMain.SetColumnSpan(this.listViewPrinters, 2);
            this.listViewPrinters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPrinters.FullRowSelect = true;
            this.listViewPrinters.Name = "listViewPrinters";
            this.listViewPrinters.TabIndex = 0;
            this.listViewPrinters.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderModel
            // 
            this.columnHeaderModel.Text = "Model";
            this.columnHeaderModel.Width = 200;
            // 
            // columnHeaderSerial
            // 
            this.columnHeaderSerial.Text = "Serial";
            this.columnHeaderSerial.Width = 120;
            // 
            // columnHeaderConnection
            // 
            this.columnHeaderConnection.Text = "Connection";
            this.columnHeaderConnection.Width = 200;
            // 
            // columnHeaderFiscalID
            // 
            this.columnHeaderFiscalID.Text = "Fiscal ID";
            this.columnHeaderFiscalID.Width = 200;
            // 
            // projectView
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.projectView, 2);
            this.projectView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectView.Name = "projectView";
            this.projectView.TabIndex = 1;
            // 
            // textBoxPreview
            // 
            this.textBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPreview.Multiline = true;
            this.textBoxPreview.Name = "textBoxPreview";
            this.textBoxPreview.ReadOnly = true;
            this.textBoxPreview.TabIndex = 2;
            // 
            // flowLayoutPanelPreview
            // 
            this.flowLayoutPanelPreview.AutoScroll = true;
            this.flowLayoutPanelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelPreview.Name = "flowLayoutPanelPreview";
            this.flowLayoutPanelPreview.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fiscal Project Wizard";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.ListView listViewPrinters;
        private System.Windows.Forms.ColumnHeader columnHeaderModel;
        private System.Windows.Forms.ColumnHeader columnHeaderSerial;
        private System.Windows.Forms.ColumnHeader columnHeaderConnection;
        private System.Windows.Forms.ColumnHeader columnHeaderFiscalID;
        private FiscalProjectWizard.UC.ProjectView projectView;
        private System.Windows.Forms.TextBox textBoxPreview;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPreview;
    }
}

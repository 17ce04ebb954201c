namespace JalbeZo
{
    partial class SoftwareUpdater
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.ProgressBar pbProgress;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.ComponentModel.BackgroundWorker bwGetLatestUpdate;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl lblnote;
        private DevExpress.XtraEditors.LabelControl lblIsUpdate;
        private DevExpress.XtraEditors.SimpleButton btnDownload;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareUpdater));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.bwGetLatestUpdate = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblnote = new DevExpress.XtraEditors.LabelControl();
            this.lblIsUpdate = new DevExpress.XtraEditors.LabelControl();
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(144, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(204, 37);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Sofware Updater";
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(12, 162);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(473, 32);
            this.pbProgress.TabIndex = 1;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(12, 200);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(135, 38);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Check for Updates";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // bwGetLatestUpdate
            // 
            this.bwGetLatestUpdate.WorkerSupportsCancellation = true;
            this.bwGetLatestUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetLatestUpdate_DoWork);
            this.bwGetLatestUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetLatestUpdate_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Location = new System.Drawing.Point(-2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(501, 89);
            this.panel1.TabIndex = 3;
            // 
            // lblnote
            // 
            this.lblnote.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnote.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblnote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblnote.Location = new System.Drawing.Point(12, 98);
            this.lblnote.Name = "lblnote";
            this.lblnote.Size = new System.Drawing.Size(473, 39);
            this.lblnote.TabIndex = 4;
            this.lblnote.Text = "Note:  Please check Updates . If Download and Upload button is enabled, there is an update available. ";
            // 
            // lblIsUpdate
            // 
            this.lblIsUpdate.Location = new System.Drawing.Point(12, 143);
            this.lblIsUpdate.Name = "lblIsUpdate";
            this.lblIsUpdate.Size = new System.Drawing.Size(120, 13);
            this.lblIsUpdate.TabIndex = 5;
            this.lblIsUpdate.Text = "Please Check For Update";
            // 
            // btnDownload
            // 
            this.btnDownload.Enabled = false;
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnDownload.Image")));
            this.btnDownload.Location = new System.Drawing.Point(153, 200);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(205, 38);
            this.btnDownload.TabIndex = 6;
            this.btnDownload.Text = "Download Update";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(364, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 38);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel & Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SoftwareUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 248);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblIsUpdate);
            this.Controls.Add(this.lblnote);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.pbProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "SoftwareUpdater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SoftwareUpdater";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace TasksAndProjectsOutlookAddin
{
    partial class VOSMainForm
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.buyNowStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.activateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.syncStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lastSyncLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.viewLogLink = new System.Windows.Forms.ToolStripStatusLabel();
            this.vosControl = new TasksAndProjectsOutlookAddin.VOSControl();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.toolStripStatusLabel1,
            this.buyNowStatusLabel,
            this.activateStatusLabel,
            this.syncStatusLabel,
            this.viewLogLink,
            this.lastSyncLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 541);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(772, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // buyNowStatusLabel
            // 
            this.buyNowStatusLabel.IsLink = true;
            this.buyNowStatusLabel.Name = "buyNowStatusLabel";
            this.buyNowStatusLabel.Size = new System.Drawing.Size(55, 17);
            this.buyNowStatusLabel.Text = "Buy Now";
            this.buyNowStatusLabel.ToolTipText = "Buy The Dramezo Outlook Suite";
            this.buyNowStatusLabel.Visible = false;
            this.buyNowStatusLabel.Click += new System.EventHandler(this.buyNowStatusLabel_Click);
            // 
            // activateStatusLabel
            // 
            this.activateStatusLabel.IsLink = true;
            this.activateStatusLabel.Name = "activateStatusLabel";
            this.activateStatusLabel.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.activateStatusLabel.Size = new System.Drawing.Size(281, 17);
            this.activateStatusLabel.Text = "Already purchased the full version? Activate here.";
            this.activateStatusLabel.Visible = false;
            this.activateStatusLabel.Click += new System.EventHandler(this.activateStatusLabel_Click);
            // 
            // syncStatusLabel
            // 
            this.syncStatusLabel.ForeColor = System.Drawing.Color.Green;
            this.syncStatusLabel.Name = "syncStatusLabel";
            this.syncStatusLabel.Size = new System.Drawing.Size(58, 17);
            this.syncStatusLabel.Text = "Syncing...";
            this.syncStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.syncStatusLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            // 
            // lastSyncLabel
            // 
            this.lastSyncLabel.ForeColor = System.Drawing.Color.Green;
            this.lastSyncLabel.Name = "lastSyncLabel";
            this.lastSyncLabel.Size = new System.Drawing.Size(277, 17);
            this.lastSyncLabel.Spring = true;
            this.lastSyncLabel.Text = "Last Sync:";
            this.lastSyncLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // viewLogLink
            // 
            this.viewLogLink.IsLink = true;
            this.viewLogLink.Name = "viewLogLink";
            this.viewLogLink.Size = new System.Drawing.Size(55, 17);
            this.viewLogLink.Text = "View Log";
            this.viewLogLink.Visible = false;
            this.viewLogLink.Click += new System.EventHandler(this.viewLogLink_Click);
            // 
            // vosControl
            // 
            this.vosControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vosControl.Location = new System.Drawing.Point(0, 0);
            this.vosControl.Name = "vosControl";
            this.vosControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 22);
            this.vosControl.Size = new System.Drawing.Size(772, 563);
            this.vosControl.TabIndex = 0;
            // 
            // VOSMainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(772, 563);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.vosControl);
            this.Icon = global::TasksAndProjectsOutlookAddin.Properties.Resources.DramezoOutlookSuiteIcon;
            this.Name = "VOSMainForm";
            this.Text = "Dramezo Outlook Suite";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VOSControl vosControl;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel buyNowStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel activateStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel syncStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel lastSyncLabel;
        private System.Windows.Forms.ToolStripStatusLabel viewLogLink;
        private BetaExpired trialExpiredScreen;
        private bool _freeTrialExpired = false;
    }
}

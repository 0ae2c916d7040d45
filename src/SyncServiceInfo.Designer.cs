namespace TasksAndProjectsOutlookAddin
{
    partial class SyncServiceInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncServiceInfo));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.renewLinkLabel = new System.Windows.Forms.LinkLabel();
            this.upgradeLinkLabel = new System.Windows.Forms.LinkLabel();
            this.activateLinkLabel = new System.Windows.Forms.LinkLabel();
            this.syncServiceLoginTextBox = new System.Windows.Forms.TextBox();
            this.activationCodeTextBox = new System.Windows.Forms.TextBox();
            this.manageSubscriptionBtn = new System.Windows.Forms.Button();
            this.activationCodeExpiry = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.syncSubscriptionExpiryLabel = new System.Windows.Forms.Label();
            this.syncSubscriptionStatus = new System.Windows.Forms.Label();
            this.fullVersionStatus = new System.Windows.Forms.Label();
            this.fullVersionStatusLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.activationGroupBox = new System.Windows.Forms.GroupBox();
            this.activateSubscriptionBtn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.renewalGroupBox = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.activateRenewalBtn = new System.Windows.Forms.Button();
            this.renewSubscriptionBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.activationGroupBox.SuspendLayout();
            this.renewalGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.renewLinkLabel);
            this.groupBox1.Controls.Add(this.upgradeLinkLabel);
            this.groupBox1.Controls.Add(this.activateLinkLabel);
            this.groupBox1.Controls.Add(this.syncServiceLoginTextBox);
            this.groupBox1.Controls.Add(this.activationCodeTextBox);
            this.groupBox1.Controls.Add(this.manageSubscriptionBtn);
            this.groupBox1.Controls.Add(this.activationCodeExpiry);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.syncSubscriptionExpiryLabel);
            this.groupBox1.Controls.Add(this.syncSubscriptionStatus);
            this.groupBox1.Controls.Add(this.fullVersionStatus);
            this.groupBox1.Controls.Add(this.fullVersionStatusLabel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(512, 144);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Status";
            // 
            // renewLinkLabel
            // 
            this.renewLinkLabel.AutoSize = true;
            this.renewLinkLabel.Location = new System.Drawing.Point(270, 20);
            this.renewLinkLabel.Name = "renewLinkLabel";
            this.renewLinkLabel.Size = new System.Drawing.Size(41, 13);
            this.renewLinkLabel.TabIndex = 22;
            this.renewLinkLabel.TabStop = true;
            this.renewLinkLabel.Text = "Renew";
            this.renewLinkLabel.Visible = false;
            this.renewLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.renewLinkLabel_LinkClicked);
            // 
            // upgradeLinkLabel
            // 
            this.upgradeLinkLabel.AutoSize = true;
            this.upgradeLinkLabel.Location = new System.Drawing.Point(270, 20);
            this.upgradeLinkLabel.Name = "upgradeLinkLabel";
            this.upgradeLinkLabel.Size = new System.Drawing.Size(48, 13);
            this.upgradeLinkLabel.TabIndex = 21;
            this.upgradeLinkLabel.TabStop = true;
            this.upgradeLinkLabel.Text = "Upgrade";
            this.upgradeLinkLabel.Visible = false;
            this.upgradeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.upgradeLinkLabel_LinkClicked);
            // 
            // activateLinkLabel
            // 
            this.activateLinkLabel.AutoSize = true;
            this.activateLinkLabel.Location = new System.Drawing.Point(270, 20);
            this.activateLinkLabel.Name = "activateLinkLabel";
            this.activateLinkLabel.Size = new System.Drawing.Size(46, 13);
            this.activateLinkLabel.TabIndex = 20;
            this.activateLinkLabel.TabStop = true;
            this.activateLinkLabel.Text = "Activate";
            this.activateLinkLabel.Visible = false;
            this.activateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.activateLinkLabel_LinkClicked);
            // 
            // syncServiceLoginTextBox
            // 
            this.syncServiceLoginTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.syncServiceLoginTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syncServiceLoginTextBox.Location = new System.Drawing.Point(163, 65);
            this.syncServiceLoginTextBox.Name = "syncServiceLoginTextBox";
            this.syncServiceLoginTextBox.ReadOnly = true;
            this.syncServiceLoginTextBox.Size = new System.Drawing.Size(293, 13);
            this.syncServiceLoginTextBox.TabIndex = 19;
            this.syncServiceLoginTextBox.TabStop = false;
            // 
            // activationCodeTextBox
            // 
            this.activationCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.activationCodeTextBox.Location = new System.Drawing.Point(163, 90);
            this.activationCodeTextBox.Name = "activationCodeTextBox";
            this.activationCodeTextBox.ReadOnly = true;
            this.activationCodeTextBox.Size = new System.Drawing.Size(293, 13);
            this.activationCodeTextBox.TabIndex = 18;
            this.activationCodeTextBox.TabStop = false;
            // 
            // manageSubscriptionBtn
            // 
            this.manageSubscriptionBtn.Location = new System.Drawing.Point(366, 113);
            this.manageSubscriptionBtn.Name = "manageSubscriptionBtn";
            this.manageSubscriptionBtn.Size = new System.Drawing.Size(140, 26);
            this.manageSubscriptionBtn.TabIndex = 16;
            this.manageSubscriptionBtn.Text = "Manage Subscription";
            this.manageSubscriptionBtn.UseVisualStyleBackColor = true;
            this.manageSubscriptionBtn.Visible = false;
            this.manageSubscriptionBtn.Click += new System.EventHandler(this.manageSubscriptionBtn_Click);
            // 
            // activationCodeExpiry
            // 
            this.activationCodeExpiry.AutoSize = true;
            this.activationCodeExpiry.Location = new System.Drawing.Point(160, 113);
            this.activationCodeExpiry.Name = "activationCodeExpiry";
            this.activationCodeExpiry.Size = new System.Drawing.Size(27, 13);
            this.activationCodeExpiry.TabIndex = 15;
            this.activationCodeExpiry.Text = "N/A";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Sync Service Login:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Activation Code:";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // syncSubscriptionExpiryLabel
            // 
            this.syncSubscriptionExpiryLabel.AutoSize = true;
            this.syncSubscriptionExpiryLabel.Location = new System.Drawing.Point(17, 113);
            this.syncSubscriptionExpiryLabel.Name = "syncSubscriptionExpiryLabel";
            this.syncSubscriptionExpiryLabel.Size = new System.Drawing.Size(129, 13);
            this.syncSubscriptionExpiryLabel.TabIndex = 11;
            this.syncSubscriptionExpiryLabel.Text = "Sync Subscription Expiry: ";
            this.syncSubscriptionExpiryLabel.Click += new System.EventHandler(this.syncSubscriptionExpiryLabel_Click);
            // 
            // syncSubscriptionStatus
            // 
            this.syncSubscriptionStatus.AutoSize = true;
            this.syncSubscriptionStatus.ForeColor = System.Drawing.Color.Red;
            this.syncSubscriptionStatus.Location = new System.Drawing.Point(160, 20);
            this.syncSubscriptionStatus.Name = "syncSubscriptionStatus";
            this.syncSubscriptionStatus.Size = new System.Drawing.Size(78, 13);
            this.syncSubscriptionStatus.TabIndex = 10;
            this.syncSubscriptionStatus.Text = "NOT Activated";
            // 
            // fullVersionStatus
            // 
            this.fullVersionStatus.AutoSize = true;
            this.fullVersionStatus.ForeColor = System.Drawing.Color.Red;
            this.fullVersionStatus.Location = new System.Drawing.Point(160, 43);
            this.fullVersionStatus.Name = "fullVersionStatus";
            this.fullVersionStatus.Size = new System.Drawing.Size(78, 13);
            this.fullVersionStatus.TabIndex = 9;
            this.fullVersionStatus.Text = "NOT Activated";
            // 
            // fullVersionStatusLabel
            // 
            this.fullVersionStatusLabel.AutoSize = true;
            this.fullVersionStatusLabel.Location = new System.Drawing.Point(17, 43);
            this.fullVersionStatusLabel.Name = "fullVersionStatusLabel";
            this.fullVersionStatusLabel.Size = new System.Drawing.Size(107, 13);
            this.fullVersionStatusLabel.TabIndex = 6;
            this.fullVersionStatusLabel.Text = "Dramezo Outlook Add-In: ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dramezo Sync Service Status:";
            // 
            // activationGroupBox
            // 
            this.activationGroupBox.Controls.Add(this.activateSubscriptionBtn);
            this.activationGroupBox.Controls.Add(this.label5);
            this.activationGroupBox.Location = new System.Drawing.Point(12, 162);
            this.activationGroupBox.Name = "activationGroupBox";
            this.activationGroupBox.Size = new System.Drawing.Size(512, 85);
            this.activationGroupBox.TabIndex = 1;
            this.activationGroupBox.TabStop = false;
            this.activationGroupBox.Text = "Activation";
            // 
            // activateSubscriptionBtn
            // 
            this.activateSubscriptionBtn.Location = new System.Drawing.Point(331, 43);
            this.activateSubscriptionBtn.Name = "activateSubscriptionBtn";
            this.activateSubscriptionBtn.Size = new System.Drawing.Size(175, 25);
            this.activateSubscriptionBtn.TabIndex = 1;
            this.activateSubscriptionBtn.Text = "Activate Full Version";
            this.activateSubscriptionBtn.UseVisualStyleBackColor = true;
            this.activateSubscriptionBtn.Click += new System.EventHandler(this.activateSubscriptionBtn_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(402, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "To activate the full version of Dramezo Pro you must have completed your purchase first.";
            // 
            // renewalGroupBox
            // 
            this.renewalGroupBox.Controls.Add(this.label6);
            this.renewalGroupBox.Controls.Add(this.activateRenewalBtn);
            this.renewalGroupBox.Controls.Add(this.renewSubscriptionBtn);
            this.renewalGroupBox.Location = new System.Drawing.Point(13, 253);
            this.renewalGroupBox.Name = "renewalGroupBox";
            this.renewalGroupBox.Size = new System.Drawing.Size(511, 90);
            this.renewalGroupBox.TabIndex = 2;
            this.renewalGroupBox.TabStop = false;
            this.renewalGroupBox.Text = "Subscription Renewal";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(9, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(496, 32);
            this.label6.TabIndex = 2;
            this.label6.Text = "To renew or extend your Dramezo Pro subscription or to activate your renewal please select from the options below:";
            // 
            // activateRenewalBtn
            // 
            this.activateRenewalBtn.Location = new System.Drawing.Point(330, 59);
            this.activateRenewalBtn.Name = "activateRenewalBtn";
            this.activateRenewalBtn.Size = new System.Drawing.Size(175, 25);
            this.activateRenewalBtn.TabIndex = 1;
            this.activateRenewalBtn.Text = "Activate Renewal";
            this.activateRenewalBtn.UseVisualStyleBackColor = true;
            this.activateRenewalBtn.Click += new System.EventHandler(this.activateRenewalBtn_Click);
            // 
            // renewSubscriptionBtn
            // 
            this.renewSubscriptionBtn.Location = new System.Drawing.Point(174, 59);
            this.renewSubscriptionBtn.Name = "renewSubscriptionBtn";
            this.renewSubscriptionBtn.Size = new System.Drawing.Size(150, 25);
            this.renewSubscriptionBtn.TabIndex = 0;
            this.renewSubscriptionBtn.Text = "Renew Subscription";
            this.renewSubscriptionBtn.UseVisualStyleBackColor = true;
            this.renewSubscriptionBtn.Click += new System.EventHandler(this.renewSubscriptionBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Location = new System.Drawing.Point(418, 355);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(100, 25);
            this.closeBtn.TabIndex = 3;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // SyncServiceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeBtn;
            this.ClientSize = new System.Drawing.Size(538, 392);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.renewalGroupBox);
            this.Controls.Add(this.activationGroupBox);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyncServiceInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dramezo Sync Service";
            this.Load += new System.EventHandler(this.SyncServiceInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.activationGroupBox.ResumeLayout(false);
            this.activationGroupBox.PerformLayout();
            this.renewalGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label fullVersionStatusLabel;
        private System.Windows.Forms.Label fullVersionStatus;
        private System.Windows.Forms.Label syncSubscriptionStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label syncSubscriptionExpiryLabel;
        private System.Windows.Forms.Label activationCodeExpiry;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox activationGroupBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button activateSubscriptionBtn;
        private System.Windows.Forms.GroupBox renewalGroupBox;
        private System.Windows.Forms.Button activateRenewalBtn;
        private System.Windows.Forms.Button renewSubscriptionBtn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Button manageSubscriptionBtn;
        private System.Windows.Forms.TextBox activationCodeTextBox;
        private System.Windows.Forms.TextBox syncServiceLoginTextBox;
        private System.Windows.Forms.LinkLabel renewLinkLabel;
        private System.Windows.Forms.LinkLabel upgradeLinkLabel;
        private System.Windows.Forms.LinkLabel activateLinkLabel;
    }
}

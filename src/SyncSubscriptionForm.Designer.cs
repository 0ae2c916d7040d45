namespace TasksAndProjectsOutlookAddin
{
    partial class SyncSubscriptionForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncSubscriptionForm));
            this.activationCodeBox = new System.Windows.Forms.TextBox();
            this.activateBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.notRegisteredWarningLabel = new System.Windows.Forms.Label();
            this.registrationNeededPanel = new System.Windows.Forms.Panel();
            this.registerButton = new System.Windows.Forms.Button();
            this.internetActivationGroupBox = new System.Windows.Forms.GroupBox();
            this.subscriptionCheckInProgressLabel = new System.Windows.Forms.Label();
            this.activateBtn_internet = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.manualActivationGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.Button();
            this.activationInstructionsLabel = new System.Windows.Forms.Label();
            this.registrationNeededPanel.SuspendLayout();
            this.internetActivationGroupBox.SuspendLayout();
            this.manualActivationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // activationCodeBox
            // 
            this.activationCodeBox.Location = new System.Drawing.Point(6, 77);
            this.activationCodeBox.Name = "activationCodeBox";
            this.activationCodeBox.Size = new System.Drawing.Size(346, 20);
            this.activationCodeBox.TabIndex = 0;
            // 
            // activateBtn
            // 
            this.activateBtn.Location = new System.Drawing.Point(116, 104);
            this.activateBtn.Name = "activateBtn";
            this.activateBtn.Size = new System.Drawing.Size(125, 25);
            this.activateBtn.TabIndex = 1;
            this.activateBtn.Text = "Activate";
            this.activateBtn.UseVisualStyleBackColor = true;
            this.activateBtn.Click += new System.EventHandler(this.activateBtn_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(349, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dramezo Sync service activation code:";
            // 
            // notRegisteredWarningLabel
            // 
            this.notRegisteredWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.notRegisteredWarningLabel.Location = new System.Drawing.Point(3, 8);
            this.notRegisteredWarningLabel.MaximumSize = new System.Drawing.Size(380, 46);
            this.notRegisteredWarningLabel.Name = "notRegisteredWarningLabel";
            this.notRegisteredWarningLabel.Size = new System.Drawing.Size(352, 24);
            this.notRegisteredWarningLabel.TabIndex = 3;
            this.notRegisteredWarningLabel.Text = "Please log in or register for the Dramezo Sync Service first before activating!";
            // 
            // registrationNeededPanel
            // 
            this.registrationNeededPanel.Controls.Add(this.registerButton);
            this.registrationNeededPanel.Controls.Add(this.notRegisteredWarningLabel);
            this.registrationNeededPanel.Location = new System.Drawing.Point(21, 3);
            this.registrationNeededPanel.Name = "registrationNeededPanel";
            this.registrationNeededPanel.Size = new System.Drawing.Size(355, 53);
            this.registrationNeededPanel.TabIndex = 5;
            this.registrationNeededPanel.Visible = false;
            // 
            // registerButton
            // 
            this.registerButton.Location = new System.Drawing.Point(193, 27);
            this.registerButton.Name = "registerButton";
            this.registerButton.Size = new System.Drawing.Size(143, 23);
            this.registerButton.TabIndex = 4;
            this.registerButton.Text = "Log In To Sync Service";
            this.registerButton.UseVisualStyleBackColor = true;
            this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
            // 
            // internetActivationGroupBox
            // 
            this.internetActivationGroupBox.Controls.Add(this.subscriptionCheckInProgressLabel);
            this.internetActivationGroupBox.Controls.Add(this.activateBtn_internet);
            this.internetActivationGroupBox.Controls.Add(this.label2);
            this.internetActivationGroupBox.Location = new System.Drawing.Point(10, 72);
            this.internetActivationGroupBox.Name = "internetActivationGroupBox";
            this.internetActivationGroupBox.Size = new System.Drawing.Size(362, 112);
            this.internetActivationGroupBox.TabIndex = 6;
            this.internetActivationGroupBox.TabStop = false;
            this.internetActivationGroupBox.Text = "Internet Activation";
            // 
            // subscriptionCheckInProgressLabel
            // 
            this.subscriptionCheckInProgressLabel.AutoSize = true;
            this.subscriptionCheckInProgressLabel.ForeColor = System.Drawing.Color.Green;
            this.subscriptionCheckInProgressLabel.Location = new System.Drawing.Point(76, 56);
            this.subscriptionCheckInProgressLabel.Name = "subscriptionCheckInProgressLabel";
            this.subscriptionCheckInProgressLabel.Size = new System.Drawing.Size(237, 13);
            this.subscriptionCheckInProgressLabel.TabIndex = 2;
            this.subscriptionCheckInProgressLabel.Text = "Retrieving subscription information. Please wait...";
            this.subscriptionCheckInProgressLabel.Visible = false;
            // 
            // activateBtn_internet
            // 
            this.activateBtn_internet.Location = new System.Drawing.Point(116, 74);
            this.activateBtn_internet.Name = "activateBtn_internet";
            this.activateBtn_internet.Size = new System.Drawing.Size(125, 25);
            this.activateBtn_internet.TabIndex = 1;
            this.activateBtn_internet.Text = "Activate";
            this.activateBtn_internet.UseVisualStyleBackColor = true;
            this.activateBtn_internet.Click += new System.EventHandler(this.internetActivaitonBtn_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(343, 35);
            this.label2.TabIndex = 0;
            this.label2.Text = "Click below to activate your Dramezo Pro subscription below. You must have completed your purchase first.";
            // 
            // manualActivationGroupBox
            // 
            this.manualActivationGroupBox.Controls.Add(this.label3);
            this.manualActivationGroupBox.Controls.Add(this.activationCodeBox);
            this.manualActivationGroupBox.Controls.Add(this.activateBtn);
            this.manualActivationGroupBox.Controls.Add(this.label1);
            this.manualActivationGroupBox.Location = new System.Drawing.Point(12, 195);
            this.manualActivationGroupBox.Name = "manualActivationGroupBox";
            this.manualActivationGroupBox.Size = new System.Drawing.Size(362, 135);
            this.manualActivationGroupBox.TabIndex = 7;
            this.manualActivationGroupBox.TabStop = false;
            this.manualActivationGroupBox.Text = "Activation Code";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(339, 32);
            this.label3.TabIndex = 0;
            this.label3.Text = "To activate your Dramezo Pro subscription with an activation code please enter it below:";
            // 
            // closeBtn
            // 
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Location = new System.Drawing.Point(269, 345);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(105, 25);
            this.closeBtn.TabIndex = 8;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // activationInstructionsLabel
            // 
            this.activationInstructionsLabel.Location = new System.Drawing.Point(15, 20);
            this.activationInstructionsLabel.Name = "activationInstructionsLabel";
            this.activationInstructionsLabel.Size = new System.Drawing.Size(343, 27);
            this.activationInstructionsLabel.TabIndex = 3;
            this.activationInstructionsLabel.Text = "Please select from the activation methods below:";
            // 
            // SyncSubscriptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeBtn;
            this.ClientSize = new System.Drawing.Size(388, 384);
            this.Controls.Add(this.activationInstructionsLabel);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.manualActivationGroupBox);
            this.Controls.Add(this.internetActivationGroupBox);
            this.Controls.Add(this.registrationNeededPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyncSubscriptionForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dramezo Sync Service Subscription";
            this.registrationNeededPanel.ResumeLayout(false);
            this.internetActivationGroupBox.ResumeLayout(false);
            this.internetActivationGroupBox.PerformLayout();
            this.manualActivationGroupBox.ResumeLayout(false);
            this.manualActivationGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox activationCodeBox;
        private System.Windows.Forms.Button activateBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label notRegisteredWarningLabel;
        private System.Windows.Forms.Panel registrationNeededPanel;
        private System.Windows.Forms.Button registerButton;
        private System.Windows.Forms.GroupBox internetActivationGroupBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button activateBtn_internet;
        private System.Windows.Forms.GroupBox manualActivationGroupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label subscriptionCheckInProgressLabel;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Label activationInstructionsLabel;
    }
}

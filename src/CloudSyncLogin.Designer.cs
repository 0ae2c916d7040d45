namespace TasksAndProjectsOutlookAddin
{
    partial class CloudSyncLogin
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
            this.loginHeaderLabel = new System.Windows.Forms.Label();
            this.loginEmailLabel = new System.Windows.Forms.Label();
            this.loginEmailTextBox = new System.Windows.Forms.TextBox();
            this.loginPasswordLabel = new System.Windows.Forms.Label();
            this.loginPasswordTextBox = new System.Windows.Forms.TextBox();
            this.loginButton = new System.Windows.Forms.Button();
            this.forgotPasswordLink = new System.Windows.Forms.LinkLabel();
            this.registerHeaderLabel = new System.Windows.Forms.Label();
            this.registerEmailLabel = new System.Windows.Forms.Label();
            this.registerEmailTextBox = new System.Windows.Forms.TextBox();
            this.registerPasswordLabel = new System.Windows.Forms.Label();
            this.registerPasswordTextBox = new System.Windows.Forms.TextBox();
            this.keepUpdatedCheckBox = new System.Windows.Forms.CheckBox();
            this.registerButton = new System.Windows.Forms.Button();
            this.errorLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // loginHeaderLabel
            // 
            this.loginHeaderLabel.AutoSize = true;
            this.loginHeaderLabel.Location = new System.Drawing.Point(12, 12);
            this.loginHeaderLabel.Text = "Log in with your Dramezo Cloud Sync account";
            this.loginHeaderLabel.Name = "loginHeaderLabel";
            this.loginHeaderLabel.TabIndex = 0;
            // 
            // loginEmailLabel
            // 
            this.loginEmailLabel.AutoSize = true;
            this.loginEmailLabel.Location = new System.Drawing.Point(12, 40);
            this.loginEmailLabel.Text = "Email:";
            this.loginEmailLabel.Name = "loginEmailLabel";
            this.loginEmailLabel.TabIndex = 1;
            // 
            // loginEmailTextBox
            // 
            this.loginEmailTextBox.Location = new System.Drawing.Point(100, 37);
            this.loginEmailTextBox.Size = new System.Drawing.Size(240, 20);
            this.loginEmailTextBox.Name = "loginEmailTextBox";
            this.loginEmailTextBox.TabIndex = 2;
            // 
            // loginPasswordLabel
            // 
            this.loginPasswordLabel.AutoSize = true;
            this.loginPasswordLabel.Location = new System.Drawing.Point(12, 68);
            this.loginPasswordLabel.Text = "Password:";
            this.loginPasswordLabel.Name = "loginPasswordLabel";
            this.loginPasswordLabel.TabIndex = 3;
            // 
            // loginPasswordTextBox
            // 
            this.loginPasswordTextBox.Location = new System.Drawing.Point(100, 65);
            this.loginPasswordTextBox.Size = new System.Drawing.Size(240, 20);
            this.loginPasswordTextBox.UseSystemPasswordChar = true;
            this.loginPasswordTextBox.Name = "loginPasswordTextBox";
            this.loginPasswordTextBox.TabIndex = 4;
            // 
            // loginButton
            // 
            this.loginButton.Location = new System.Drawing.Point(250, 93);
            this.loginButton.Size = new System.Drawing.Size(90, 23);
            this.loginButton.Text = "Log In";
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Name = "loginButton";
            this.loginButton.TabIndex = 5;
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
            // 
            // forgotPasswordLink
            // 
            this.forgotPasswordLink.AutoSize = true;
            this.forgotPasswordLink.Location = new System.Drawing.Point(100, 98);
            this.forgotPasswordLink.Text = "Forgot password?";
            this.forgotPasswordLink.Name = "forgotPasswordLink";
            this.forgotPasswordLink.TabIndex = 6;
            this.forgotPasswordLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.forgotPasswordLink_LinkClicked);
            // 
            // registerHeaderLabel
            // 
            this.registerHeaderLabel.AutoSize = true;
            this.registerHeaderLabel.Location = new System.Drawing.Point(12, 135);
            this.registerHeaderLabel.Text = "New to Dramezo Cloud Sync? Create an account";
            this.registerHeaderLabel.Name = "registerHeaderLabel";
            this.registerHeaderLabel.TabIndex = 7;
            // 
            // registerEmailLabel
            // 
            this.registerEmailLabel.AutoSize = true;
            this.registerEmailLabel.Location = new System.Drawing.Point(12, 163);
            this.registerEmailLabel.Text = "Email:";
            this.registerEmailLabel.Name = "registerEmailLabel";
            this.registerEmailLabel.TabIndex = 8;
            // 
            // registerEmailTextBox
            // 
            this.registerEmailTextBox.Location = new System.Drawing.Point(100, 160);
            this.registerEmailTextBox.Size = new System.Drawing.Size(240, 20);
            this.registerEmailTextBox.Name = "registerEmailTextBox";
            this.registerEmailTextBox.TabIndex = 9;
            // 
            // registerPasswordLabel
            // 
            this.registerPasswordLabel.AutoSize = true;
            this.registerPasswordLabel.Location = new System.Drawing.Point(12, 191);
            this.registerPasswordLabel.Text = "Password:";
            this.registerPasswordLabel.Name = "registerPasswordLabel";
            this.registerPasswordLabel.TabIndex = 10;
            // 
            // registerPasswordTextBox
            // 
            this.registerPasswordTextBox.Location = new System.Drawing.Point(100, 188);
            this.registerPasswordTextBox.Size = new System.Drawing.Size(240, 20);
            this.registerPasswordTextBox.UseSystemPasswordChar = true;
            this.registerPasswordTextBox.Name = "registerPasswordTextBox";
            this.registerPasswordTextBox.TabIndex = 11;
            // 
            // keepUpdatedCheckBox
            // 
            this.keepUpdatedCheckBox.AutoSize = true;
            this.keepUpdatedCheckBox.Checked = true;
            this.keepUpdatedCheckBox.Location = new System.Drawing.Point(100, 216);
            this.keepUpdatedCheckBox.Text = "Keep me updated about Dramezo";
            this.keepUpdatedCheckBox.UseVisualStyleBackColor = true;
            this.keepUpdatedCheckBox.Name = "keepUpdatedCheckBox";
            this.keepUpdatedCheckBox.TabIndex = 12;
            // 
            // registerButton
            // 
            this.registerButton.Location = new System.Drawing.Point(250, 240);
            this.registerButton.Size = new System.Drawing.Size(90, 23);
            this.registerButton.Text = "Register";
            this.registerButton.UseVisualStyleBackColor = true;
            this.registerButton.Name = "registerButton";
            this.registerButton.TabIndex = 13;
            this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
            // 
            // errorLabel
            // 
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            this.errorLabel.Location = new System.Drawing.Point(12, 272);
            this.errorLabel.Size = new System.Drawing.Size(328, 30);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.TabIndex = 14;
            // 
            // CloudSyncLogin
            // 
            this.AcceptButton = this.loginButton;
            this.ClientSize = new System.Drawing.Size(354, 310);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dramezo Cloud Sync";
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.keepUpdatedCheckBox);
            this.Controls.Add(this.registerPasswordTextBox);
            this.Controls.Add(this.registerPasswordLabel);
            this.Controls.Add(this.registerEmailTextBox);
            this.Controls.Add(this.registerEmailLabel);
            this.Controls.Add(this.registerHeaderLabel);
            this.Controls.Add(this.forgotPasswordLink);
            this.Controls.Add(this.loginButton);
            this.Controls.Add(this.loginPasswordTextBox);
            this.Controls.Add(this.loginPasswordLabel);
            this.Controls.Add(this.loginEmailTextBox);
            this.Controls.Add(this.loginEmailLabel);
            this.Controls.Add(this.loginHeaderLabel);
            this.Name = "CloudSyncLogin";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label loginHeaderLabel;
        private System.Windows.Forms.Label loginEmailLabel;
        private System.Windows.Forms.TextBox loginEmailTextBox;
        private System.Windows.Forms.Label loginPasswordLabel;
        private System.Windows.Forms.TextBox loginPasswordTextBox;
        private System.Windows.Forms.Button loginButton;
        private System.Windows.Forms.LinkLabel forgotPasswordLink;
        private System.Windows.Forms.Label registerHeaderLabel;
        private System.Windows.Forms.Label registerEmailLabel;
        private System.Windows.Forms.TextBox registerEmailTextBox;
        private System.Windows.Forms.Label registerPasswordLabel;
        private System.Windows.Forms.TextBox registerPasswordTextBox;
        private System.Windows.Forms.CheckBox keepUpdatedCheckBox;
        private System.Windows.Forms.Button registerButton;
        private System.Windows.Forms.Label errorLabel;
    }
}

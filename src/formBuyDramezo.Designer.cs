namespace TasksAndProjectsOutlookAddin {
    partial class formBuyDramezo {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buyButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.TextBox buyMessageTextBox;
        private System.Windows.Forms.Button activateSubscriptionBtn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.buyButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.buyMessageTextBox = new System.Windows.Forms.TextBox();
            activateSubscriptionBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buyButton
            // 
            this.buyButton.Location = new System.Drawing.Point(18, 83);
            this.buyButton.Name = "buyButton";
            this.buyButton.Size = new System.Drawing.Size(113, 25);
            this.buyButton.TabIndex = 0;
            this.buyButton.Text = "Buy Full Version";
            this.buyButton.UseVisualStyleBackColor = true;
            this.buyButton.Click += new System.EventHandler(this.buyButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(275, 83);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(114, 25);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // buyMessageTextBox
            // 
            this.buyMessageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.buyMessageTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buyMessageTextBox.Location = new System.Drawing.Point(18, 21);
            this.buyMessageTextBox.Multiline = true;
            this.buyMessageTextBox.Name = "buyMessageTextBox";
            this.buyMessageTextBox.ReadOnly = true;
            this.buyMessageTextBox.Size = new System.Drawing.Size(356, 49);
            this.buyMessageTextBox.TabIndex = 2;
            // 
            // activateSubscriptionBtn
            // 
            activateSubscriptionBtn.Location = new System.Drawing.Point(137, 83);
            activateSubscriptionBtn.Name = "activateSubscriptionBtn";
            activateSubscriptionBtn.Size = new System.Drawing.Size(132, 25);
            activateSubscriptionBtn.TabIndex = 3;
            activateSubscriptionBtn.Text = "Enter Activation Code";
            activateSubscriptionBtn.UseVisualStyleBackColor = true;
            activateSubscriptionBtn.Click += new System.EventHandler(activateSubscriptionBtn_Click);
            // 
            // formBuyDramezo
            // 
            this.AcceptButton = this.buyButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(401, 125);
            this.Controls.Add(activateSubscriptionBtn);
            this.Controls.Add(this.buyMessageTextBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.buyButton);
            this.Name = "formBuyDramezo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upgrade Needed";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

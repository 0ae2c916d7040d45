namespace TasksAndProjectsOutlookAddin
{
    partial class FormProductId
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
            this.productIdLabel = new System.Windows.Forms.Label();
            this.productIdText = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productIdLabel
            // 
            this.productIdLabel.AutoSize = true;
            this.productIdLabel.Location = new System.Drawing.Point(12, 26);
            this.productIdLabel.Name = "productIdLabel";
            this.productIdLabel.Size = new System.Drawing.Size(58, 13);
            this.productIdLabel.TabIndex = 0;
            this.productIdLabel.Text = "Product ID";
            // 
            // productIdText
            // 
            this.productIdText.Enabled = false;
            this.productIdText.Location = new System.Drawing.Point(92, 21);
            this.productIdText.Name = "productIdText";
            this.productIdText.Size = new System.Drawing.Size(220, 20);
            this.productIdText.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(123, 63);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(86, 20);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // FormProductId
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 104);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.productIdText);
            this.Controls.Add(this.productIdLabel);
            this.Name = "FormProductId";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product ID";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label productIdLabel;
        private System.Windows.Forms.TextBox productIdText;
        private System.Windows.Forms.Button closeButton;
    }
}

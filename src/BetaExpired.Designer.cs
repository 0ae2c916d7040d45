namespace TasksAndProjectsOutlookAddin
{
    partial class BetaExpired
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.expiredLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.buyButton = new System.Windows.Forms.Button();
            this.activateButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // expiredLabel
            // 
            this.expiredLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.expiredLabel.Location = new System.Drawing.Point(40, 40);
            this.expiredLabel.Size = new System.Drawing.Size(500, 30);
            this.expiredLabel.Text = "Your 14-day free trial of the Dramezo Desktop App has expired.";
            this.expiredLabel.Name = "expiredLabel";
            this.expiredLabel.TabIndex = 0;
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(40, 80);
            this.infoLabel.Size = new System.Drawing.Size(500, 40);
            this.infoLabel.Text = "Buy the full version, or activate your subscription code, to keep using your projects and tasks.";
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.TabIndex = 1;
            // 
            // buyButton
            // 
            this.buyButton.Location = new System.Drawing.Point(40, 130);
            this.buyButton.Size = new System.Drawing.Size(90, 23);
            this.buyButton.Text = "Buy";
            this.buyButton.UseVisualStyleBackColor = true;
            this.buyButton.Name = "buyButton";
            this.buyButton.TabIndex = 2;
            this.buyButton.Click += new System.EventHandler(this.buyButton_Click);
            // 
            // activateButton
            // 
            this.activateButton.Location = new System.Drawing.Point(140, 130);
            this.activateButton.Size = new System.Drawing.Size(90, 23);
            this.activateButton.Text = "Activate";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Name = "activateButton";
            this.activateButton.TabIndex = 3;
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
            // 
            // BetaExpired
            // 
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Size = new System.Drawing.Size(772, 541);
            this.Controls.Add(this.activateButton);
            this.Controls.Add(this.buyButton);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.expiredLabel);
            this.Name = "BetaExpired";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label expiredLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button buyButton;
        private System.Windows.Forms.Button activateButton;
    }
}

namespace TasksAndProjectsOutlookAddin
{
    partial class DramezoLogViewer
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
            this.logDisplayBox = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.emailButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // logDisplayBox
            // 
            this.logDisplayBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.logDisplayBox.Location = new System.Drawing.Point(10, 8);
            this.logDisplayBox.Multiline = true;
            this.logDisplayBox.Name = "logDisplayBox";
            this.logDisplayBox.ReadOnly = true;
            this.logDisplayBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.logDisplayBox.Size = new System.Drawing.Size(625, 578);
            this.logDisplayBox.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(550, 601);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(85, 33);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(12, 601);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(85, 33);
            this.clearButton.TabIndex = 2;
            this.clearButton.Text = "Clear Log";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // emailButton
            // 
            this.emailButton.Location = new System.Drawing.Point(118, 601);
            this.emailButton.Name = "emailButton";
            this.emailButton.Size = new System.Drawing.Size(130, 33);
            this.emailButton.TabIndex = 3;
            this.emailButton.Text = "Email Log To Support";
            this.emailButton.UseVisualStyleBackColor = true;
            this.emailButton.Click += new System.EventHandler(this.emailButton_Click);
            // 
            // DramezoLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(650, 657);
            this.Controls.Add(this.emailButton);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.logDisplayBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DramezoLogViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DramezoLogViewer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox logDisplayBox;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button emailButton;
    }
}

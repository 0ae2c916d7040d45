namespace TasksAndProjectsOutlookAddin
{
    partial class ContactLineItemControl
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
            this.itemLabel = new System.Windows.Forms.Label();
            this.itemContents = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // itemLabel
            // 
            this.itemLabel.Location = new System.Drawing.Point(0, 3);
            this.itemLabel.Name = "itemLabel";
            this.itemLabel.Size = new System.Drawing.Size(90, 15);
            this.itemLabel.TabIndex = 0;
            // 
            // itemContents
            // 
            this.itemContents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.itemContents.Location = new System.Drawing.Point(92, 3);
            this.itemContents.Name = "itemContents";
            this.itemContents.ReadOnly = true;
            this.itemContents.Size = new System.Drawing.Size(160, 15);
            this.itemContents.TabIndex = 1;
            // 
            // ContactLineItemControl
            // 
            this.Controls.Add(this.itemContents);
            this.Controls.Add(this.itemLabel);
            this.Name = "ContactLineItemControl";
            this.Size = new System.Drawing.Size(255, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label itemLabel;
        private System.Windows.Forms.TextBox itemContents;
    }
}

namespace TasksAndProjectsOutlookAddin
{
    partial class frmDeleteContext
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
            this.deleteMessageLabel = new System.Windows.Forms.Label();
            this.buttonDeleteTasks = new System.Windows.Forms.RadioButton();
            this.buttonDeleteContextOnly = new System.Windows.Forms.RadioButton();
            this.deleteButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // deleteMessageLabel
            // 
            this.deleteMessageLabel.AutoSize = true;
            this.deleteMessageLabel.Location = new System.Drawing.Point(12, 24);
            this.deleteMessageLabel.Name = "deleteMessageLabel";
            this.deleteMessageLabel.Size = new System.Drawing.Size(174, 13);
            this.deleteMessageLabel.TabIndex = 0;
            this.deleteMessageLabel.Text = "Do you want to delete this context?";
            // 
            // buttonDeleteTasks
            // 
            this.buttonDeleteTasks.AutoSize = true;
            this.buttonDeleteTasks.Location = new System.Drawing.Point(36, 51);
            this.buttonDeleteTasks.Name = "buttonDeleteTasks";
            this.buttonDeleteTasks.Size = new System.Drawing.Size(148, 17);
            this.buttonDeleteTasks.TabIndex = 1;
            this.buttonDeleteTasks.TabStop = true;
            this.buttonDeleteTasks.Text = "Delete Context and Tasks";
            this.buttonDeleteTasks.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteContextOnly
            // 
            this.buttonDeleteContextOnly.AutoSize = true;
            this.buttonDeleteContextOnly.Location = new System.Drawing.Point(36, 74);
            this.buttonDeleteContextOnly.Name = "buttonDeleteContextOnly";
            this.buttonDeleteContextOnly.Size = new System.Drawing.Size(119, 17);
            this.buttonDeleteContextOnly.TabIndex = 2;
            this.buttonDeleteContextOnly.TabStop = true;
            this.buttonDeleteContextOnly.Text = "Delete Context Only";
            this.buttonDeleteContextOnly.UseVisualStyleBackColor = true;
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(84, 108);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(68, 21);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(170, 108);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(66, 21);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // frmDeleteContext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 147);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.buttonDeleteContextOnly);
            this.Controls.Add(this.buttonDeleteTasks);
            this.Controls.Add(this.deleteMessageLabel);
            this.Name = "frmDeleteContext";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Delete Context";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label deleteMessageLabel;
        private System.Windows.Forms.RadioButton buttonDeleteTasks;
        private System.Windows.Forms.RadioButton buttonDeleteContextOnly;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button cancelButton;
    }
}

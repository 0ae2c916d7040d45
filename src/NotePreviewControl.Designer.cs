namespace TasksAndProjectsOutlookAddin
{
    partial class NotePreviewControl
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


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.controlTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.headerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.titleFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.noteBodyTextBox = new System.Windows.Forms.RichTextBox();
            this.viewNoteButton = new System.Windows.Forms.Button();
            this.controlTableLayoutPanel.SuspendLayout();
            this.headerTableLayoutPanel.SuspendLayout();
            this.titleFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // controlTableLayoutPanel
            // 
            this.controlTableLayoutPanel.ColumnCount = 1;
            this.controlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.controlTableLayoutPanel.Controls.Add(this.headerTableLayoutPanel, 0, 0);
            this.controlTableLayoutPanel.Controls.Add(this.noteBodyTextBox, 0, 1);
            this.controlTableLayoutPanel.Controls.Add(this.viewNoteButton, 0, 2);
            this.controlTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.controlTableLayoutPanel.Name = "controlTableLayoutPanel";
            this.controlTableLayoutPanel.RowCount = 3;
            this.controlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.controlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.controlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.controlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.controlTableLayoutPanel.Size = new System.Drawing.Size(300, 110);
            this.controlTableLayoutPanel.TabIndex = 0;
            // 
            // headerTableLayoutPanel
            // 
            this.headerTableLayoutPanel.ColumnCount = 1;
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.headerTableLayoutPanel.Controls.Add(this.titleFlowLayoutPanel, 0, 0);
            this.headerTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.headerTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.headerTableLayoutPanel.Name = "headerTableLayoutPanel";
            this.headerTableLayoutPanel.RowCount = 1;
            this.headerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTableLayoutPanel.Size = new System.Drawing.Size(300, 25);
            this.headerTableLayoutPanel.TabIndex = 0;
            // 
            // titleFlowLayoutPanel
            // 
            this.titleFlowLayoutPanel.Controls.Add(this.pictureBox1);
            this.titleFlowLayoutPanel.Controls.Add(this.titleLabel);
            this.titleFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.titleFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.titleFlowLayoutPanel.Name = "titleFlowLayoutPanel";
            this.titleFlowLayoutPanel.Size = new System.Drawing.Size(300, 25);
            this.titleFlowLayoutPanel.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.note;
            this.pictureBox1.Location = new System.Drawing.Point(1, 1);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 22);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(35, 5);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(49, 16);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "<title>";
            // 
            // noteBodyTextBox
            // 
            this.noteBodyTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.noteBodyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.noteBodyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteBodyTextBox.Location = new System.Drawing.Point(3, 28);
            this.noteBodyTextBox.Name = "noteBodyTextBox";
            this.noteBodyTextBox.ReadOnly = true;
            this.noteBodyTextBox.Size = new System.Drawing.Size(294, 47);
            this.noteBodyTextBox.TabIndex = 1;
            this.noteBodyTextBox.Text = "";
            // 
            // viewNoteButton
            // 
            this.viewNoteButton.Location = new System.Drawing.Point(100, 83);
            this.viewNoteButton.Margin = new System.Windows.Forms.Padding(100, 5, 0, 0);
            this.viewNoteButton.Name = "viewNoteButton";
            this.viewNoteButton.Size = new System.Drawing.Size(116, 25);
            this.viewNoteButton.TabIndex = 0;
            this.viewNoteButton.Text = "View Note";
            this.viewNoteButton.UseVisualStyleBackColor = true;
            this.viewNoteButton.Click += new System.EventHandler(this.viewNoteButton_Click);
            // 
            // NotePreviewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlTableLayoutPanel);
            this.Name = "NotePreviewControl";
            this.Size = new System.Drawing.Size(300, 110);
            this.controlTableLayoutPanel.ResumeLayout(false);
            this.headerTableLayoutPanel.ResumeLayout(false);
            this.titleFlowLayoutPanel.ResumeLayout(false);
            this.titleFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel controlTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel headerTableLayoutPanel;
        private System.Windows.Forms.Button viewNoteButton;
        private System.Windows.Forms.FlowLayoutPanel titleFlowLayoutPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.RichTextBox noteBodyTextBox;
    }
}

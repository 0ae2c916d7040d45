namespace TasksAndProjectsOutlookAddin
{
	partial class EmailPreviewControl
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
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.viewEmailButton = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.timestampLabelField = new System.Windows.Forms.Label();
			this.subjectDisplayLabel = new System.Windows.Forms.Label();
			this.subjectLabel = new System.Windows.Forms.Label();
			this.fromDisplayLabel = new System.Windows.Forms.Label();
			this.fromLabel = new System.Windows.Forms.Label();
			this.emailSummaryBox = new System.Windows.Forms.RichTextBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.91962F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.08039F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(314, 55);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.viewEmailButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(238, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(73, 49);
			this.panel1.TabIndex = 0;
			// 
			// viewEmailButton
			// 
			this.viewEmailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.viewEmailButton.Location = new System.Drawing.Point(11, 3);
			this.viewEmailButton.Name = "viewEmailButton";
			this.viewEmailButton.Size = new System.Drawing.Size(59, 43);
			this.viewEmailButton.TabIndex = 0;
			this.viewEmailButton.Text = "View Email";
			this.viewEmailButton.UseVisualStyleBackColor = true;
			this.viewEmailButton.Click += new System.EventHandler(this.viewEmailButton_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.timestampLabelField);
			this.panel2.Controls.Add(this.subjectDisplayLabel);
			this.panel2.Controls.Add(this.subjectLabel);
			this.panel2.Controls.Add(this.fromDisplayLabel);
			this.panel2.Controls.Add(this.fromLabel);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(1, 1);
			this.panel2.Margin = new System.Windows.Forms.Padding(1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(233, 53);
			this.panel2.TabIndex = 1;
			// 
			// timestampLabelField
			// 
			this.timestampLabelField.AutoSize = true;
			this.timestampLabelField.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
			this.timestampLabelField.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.timestampLabelField.Location = new System.Drawing.Point(6, 36);
			this.timestampLabelField.Name = "timestampLabelField";
			this.timestampLabelField.Size = new System.Drawing.Size(66, 13);
			this.timestampLabelField.TabIndex = 4;
			this.timestampLabelField.Text = "<timestamp>";
			// 
			// subjectDisplayLabel
			// 
			this.subjectDisplayLabel.AutoSize = true;
			this.subjectDisplayLabel.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.subjectDisplayLabel.Location = new System.Drawing.Point(50, 18);
			this.subjectDisplayLabel.Name = "subjectDisplayLabel";
			this.subjectDisplayLabel.Size = new System.Drawing.Size(55, 13);
			this.subjectDisplayLabel.TabIndex = 3;
			this.subjectDisplayLabel.Text = "<Subject>";
			// 
			// subjectLabel
			// 
			this.subjectLabel.AutoSize = true;
			this.subjectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.subjectLabel.Location = new System.Drawing.Point(2, 18);
			this.subjectLabel.Name = "subjectLabel";
			this.subjectLabel.Size = new System.Drawing.Size(54, 13);
			this.subjectLabel.TabIndex = 2;
			this.subjectLabel.Text = "Subject:";
			// 
			// fromDisplayLabel
			// 
			this.fromDisplayLabel.AutoSize = true;
			this.fromDisplayLabel.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.fromDisplayLabel.Location = new System.Drawing.Point(50, 2);
			this.fromDisplayLabel.Name = "fromDisplayLabel";
			this.fromDisplayLabel.Size = new System.Drawing.Size(42, 13);
			this.fromDisplayLabel.TabIndex = 1;
			this.fromDisplayLabel.Text = "<From>";
			// 
			// fromLabel
			// 
			this.fromLabel.AutoSize = true;
			this.fromLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fromLabel.Location = new System.Drawing.Point(2, 2);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new System.Drawing.Size(38, 13);
			this.fromLabel.TabIndex = 0;
			this.fromLabel.Text = "From:";
			// 
			// emailSummaryBox
			// 
			this.emailSummaryBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.emailSummaryBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailSummaryBox.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.emailSummaryBox.Location = new System.Drawing.Point(0, 55);
			this.emailSummaryBox.Name = "emailSummaryBox";
			this.emailSummaryBox.ReadOnly = true;
			this.emailSummaryBox.Size = new System.Drawing.Size(314, 46);
			this.emailSummaryBox.TabIndex = 1;
			this.emailSummaryBox.Text = "";
			// 
			// EmailPreviewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.emailSummaryBox);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "EmailPreviewControl";
			this.Size = new System.Drawing.Size(314, 101);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button viewEmailButton;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label fromDisplayLabel;
		private System.Windows.Forms.Label fromLabel;
		private System.Windows.Forms.Label subjectLabel;
		private System.Windows.Forms.Label subjectDisplayLabel;
		private System.Windows.Forms.Label timestampLabelField;
		private System.Windows.Forms.RichTextBox emailSummaryBox;
	}
}

namespace TasksAndProjectsOutlookAddin
{
	partial class ContextSelectorPopup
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
			this._okButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._checkBoxPanel = new System.Windows.Forms.Panel();
			this.newContextLinkLabel = new System.Windows.Forms.LinkLabel();
			this.clearAllLinkLabel = new System.Windows.Forms.LinkLabel();
			this._selectionSummaryTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _okButton
			// 
			this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._okButton.Location = new System.Drawing.Point(136, 371);
			this._okButton.Name = "_okButton";
			this._okButton.Size = new System.Drawing.Size(75, 23);
			this._okButton.TabIndex = 0;
			this._okButton.Text = "OK";
			this._okButton.UseVisualStyleBackColor = true;
			// 
			// _cancelButton
			// 
			this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._cancelButton.Location = new System.Drawing.Point(217, 371);
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.Size = new System.Drawing.Size(75, 23);
			this._cancelButton.TabIndex = 1;
			this._cancelButton.Text = "Cancel";
			this._cancelButton.UseVisualStyleBackColor = true;
			// 
			// _checkBoxPanel
			// 
			this._checkBoxPanel.AutoScroll = true;
			this._checkBoxPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this._checkBoxPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._checkBoxPanel.Location = new System.Drawing.Point(1, 89);
			this._checkBoxPanel.Name = "_checkBoxPanel";
			this._checkBoxPanel.Size = new System.Drawing.Size(291, 265);
			this._checkBoxPanel.TabIndex = 2;
			// 
			// newContextLinkLabel
			// 
			this.newContextLinkLabel.AutoSize = true;
			this.newContextLinkLabel.Location = new System.Drawing.Point(161, 9);
			this.newContextLinkLabel.Name = "newContextLinkLabel";
			this.newContextLinkLabel.Size = new System.Drawing.Size(68, 13);
			this.newContextLinkLabel.TabIndex = 3;
			this.newContextLinkLabel.TabStop = true;
			this.newContextLinkLabel.Text = "New Context";
			this.newContextLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newContextLinkLabel_LinkClicked);
			// 
			// clearAllLinkLabel
			// 
			this.clearAllLinkLabel.AutoSize = true;
			this.clearAllLinkLabel.Location = new System.Drawing.Point(235, 9);
			this.clearAllLinkLabel.Name = "clearAllLinkLabel";
			this.clearAllLinkLabel.Size = new System.Drawing.Size(45, 13);
			this.clearAllLinkLabel.TabIndex = 4;
			this.clearAllLinkLabel.TabStop = true;
			this.clearAllLinkLabel.Text = "Clear All";
			this.clearAllLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clearAllLinkLabel_LinkClicked);
			// 
			// _selectionSummaryTextBox
			// 
			this._selectionSummaryTextBox.BackColor = System.Drawing.SystemColors.Control;
			this._selectionSummaryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._selectionSummaryTextBox.Location = new System.Drawing.Point(1, 38);
			this._selectionSummaryTextBox.Multiline = true;
			this._selectionSummaryTextBox.Name = "_selectionSummaryTextBox";
			this._selectionSummaryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._selectionSummaryTextBox.Size = new System.Drawing.Size(291, 45);
			this._selectionSummaryTextBox.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(-2, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Selected:";
			// 
			// ContextSelectorPopup
			// 
			this.AcceptButton = this._okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this._cancelButton;
			this.ClientSize = new System.Drawing.Size(295, 406);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._selectionSummaryTextBox);
			this.Controls.Add(this.clearAllLinkLabel);
			this.Controls.Add(this.newContextLinkLabel);
			this.Controls.Add(this._checkBoxPanel);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ContextSelectorPopup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Select Contexts";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Panel _checkBoxPanel;
		private System.Windows.Forms.LinkLabel newContextLinkLabel;
		private System.Windows.Forms.LinkLabel clearAllLinkLabel;
		private System.Windows.Forms.TextBox _selectionSummaryTextBox;
		private System.Windows.Forms.Label label1;
	}
}

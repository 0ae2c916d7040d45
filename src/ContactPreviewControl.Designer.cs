using System.Windows.Forms;
namespace TasksAndProjectsOutlookAddin
{
    partial class ContactPreviewControl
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
            this.detailsTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.displayNameTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.viewContactBtn = new System.Windows.Forms.Button();
            this.nameAndCompanyTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.displayNameLabel = new System.Windows.Forms.Label();
            this.companyLabel = new System.Windows.Forms.Label();
            this.contactPictureBox = new System.Windows.Forms.PictureBox();
            this.contactLineItemControl1 = new TasksAndProjectsOutlookAddin.ContactLineItemControl();
            this.contactLineItemControl2 = new TasksAndProjectsOutlookAddin.ContactLineItemControl();
            this.contactLineItemControl3 = new TasksAndProjectsOutlookAddin.ContactLineItemControl();
            this.contactLineItemControl4 = new TasksAndProjectsOutlookAddin.ContactLineItemControl();
            this.contactLineItemControl5 = new TasksAndProjectsOutlookAddin.ContactLineItemControl();
            this.detailsTablePanel.SuspendLayout();
            this.displayNameTableLayoutPanel.SuspendLayout();
            this.nameAndCompanyTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // detailsTablePanel
            // 
            this.detailsTablePanel.ColumnCount = 1;
            this.detailsTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.detailsTablePanel.Controls.Add(this.displayNameTableLayoutPanel, 0, 0);
            this.detailsTablePanel.Controls.Add(this.contactLineItemControl1, 0, 1);
            this.detailsTablePanel.Controls.Add(this.contactLineItemControl2, 0, 2);
            this.detailsTablePanel.Controls.Add(this.contactLineItemControl3, 0, 3);
            this.detailsTablePanel.Controls.Add(this.contactLineItemControl4, 0, 4);
            this.detailsTablePanel.Controls.Add(this.contactLineItemControl5, 0, 5);
            this.detailsTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsTablePanel.Location = new System.Drawing.Point(0, 0);
            this.detailsTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.detailsTablePanel.Name = "detailsTablePanel";
            this.detailsTablePanel.RowCount = 6;
            this.detailsTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.detailsTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.detailsTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.detailsTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.detailsTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.detailsTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.detailsTablePanel.Size = new System.Drawing.Size(300, 120);
            this.detailsTablePanel.TabIndex = 1;
            // 
            // displayNameTableLayoutPanel
            // 
            this.displayNameTableLayoutPanel.ColumnCount = 3;
            this.displayNameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.displayNameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.displayNameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.displayNameTableLayoutPanel.Controls.Add(this.viewContactBtn, 2, 0);
            this.displayNameTableLayoutPanel.Controls.Add(this.nameAndCompanyTableLayoutPanel, 1, 0);
            this.displayNameTableLayoutPanel.Controls.Add(this.contactPictureBox, 0, 0);
            this.displayNameTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayNameTableLayoutPanel.Location = new System.Drawing.Point(1, 1);
            this.displayNameTableLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.displayNameTableLayoutPanel.Name = "displayNameTableLayoutPanel";
            this.displayNameTableLayoutPanel.RowCount = 1;
            this.displayNameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.displayNameTableLayoutPanel.Size = new System.Drawing.Size(298, 38);
            this.displayNameTableLayoutPanel.TabIndex = 4;
            // 
            // viewContactBtn
            // 
            this.viewContactBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewContactBtn.Location = new System.Drawing.Point(219, 1);
            this.viewContactBtn.Margin = new System.Windows.Forms.Padding(1);
            this.viewContactBtn.Name = "viewContactBtn";
            this.viewContactBtn.Size = new System.Drawing.Size(78, 36);
            this.viewContactBtn.TabIndex = 0;
            this.viewContactBtn.Text = "View Contact";
            this.viewContactBtn.UseVisualStyleBackColor = true;
            this.viewContactBtn.Click += new System.EventHandler(this.viewContactBtn_Click);
            // 
            // nameAndCompanyTableLayoutPanel
            // 
            this.nameAndCompanyTableLayoutPanel.ColumnCount = 1;
            this.nameAndCompanyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.nameAndCompanyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.nameAndCompanyTableLayoutPanel.Controls.Add(this.displayNameLabel, 0, 0);
            this.nameAndCompanyTableLayoutPanel.Controls.Add(this.companyLabel, 0, 1);
            this.nameAndCompanyTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameAndCompanyTableLayoutPanel.Location = new System.Drawing.Point(38, 3);
            this.nameAndCompanyTableLayoutPanel.Name = "nameAndCompanyTableLayoutPanel";
            this.nameAndCompanyTableLayoutPanel.RowCount = 2;
            this.nameAndCompanyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.nameAndCompanyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.nameAndCompanyTableLayoutPanel.Size = new System.Drawing.Size(177, 32);
            this.nameAndCompanyTableLayoutPanel.TabIndex = 1;
            // 
            // displayNameLabel
            // 
            this.displayNameLabel.AutoSize = true;
            this.displayNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayNameLabel.Location = new System.Drawing.Point(3, 0);
            this.displayNameLabel.Name = "displayNameLabel";
            this.displayNameLabel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.displayNameLabel.Size = new System.Drawing.Size(171, 16);
            this.displayNameLabel.TabIndex = 0;
            // 
            // companyLabel
            // 
            this.companyLabel.AutoSize = true;
            this.companyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.companyLabel.Location = new System.Drawing.Point(3, 16);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Size = new System.Drawing.Size(171, 16);
            this.companyLabel.TabIndex = 1;
            // 
            // contactPictureBox
            // 
            this.contactPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactPictureBox.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.contact2;
            this.contactPictureBox.Location = new System.Drawing.Point(5, 5);
            this.contactPictureBox.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
            this.contactPictureBox.Name = "contactPictureBox";
            this.contactPictureBox.Size = new System.Drawing.Size(27, 30);
            this.contactPictureBox.TabIndex = 12;
            this.contactPictureBox.TabStop = false;
            // 
            // contactLineItemControl1
            // 
            this.contactLineItemControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactLineItemControl1.Location = new System.Drawing.Point(0, 40);
            this.contactLineItemControl1.Margin = new System.Windows.Forms.Padding(0);
            this.contactLineItemControl1.Name = "contactLineItemControl1";
            this.contactLineItemControl1.Size = new System.Drawing.Size(300, 16);
            this.contactLineItemControl1.TabIndex = 5;
            // 
            // contactLineItemControl2
            // 
            this.contactLineItemControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactLineItemControl2.Location = new System.Drawing.Point(0, 56);
            this.contactLineItemControl2.Margin = new System.Windows.Forms.Padding(0);
            this.contactLineItemControl2.Name = "contactLineItemControl2";
            this.contactLineItemControl2.Size = new System.Drawing.Size(300, 16);
            this.contactLineItemControl2.TabIndex = 6;
            // 
            // contactLineItemControl3
            // 
            this.contactLineItemControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactLineItemControl3.Location = new System.Drawing.Point(0, 72);
            this.contactLineItemControl3.Margin = new System.Windows.Forms.Padding(0);
            this.contactLineItemControl3.Name = "contactLineItemControl3";
            this.contactLineItemControl3.Size = new System.Drawing.Size(300, 16);
            this.contactLineItemControl3.TabIndex = 7;
            // 
            // contactLineItemControl4
            // 
            this.contactLineItemControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactLineItemControl4.Location = new System.Drawing.Point(0, 88);
            this.contactLineItemControl4.Margin = new System.Windows.Forms.Padding(0);
            this.contactLineItemControl4.Name = "contactLineItemControl4";
            this.contactLineItemControl4.Size = new System.Drawing.Size(300, 16);
            this.contactLineItemControl4.TabIndex = 8;
            // 
            // contactLineItemControl5
            // 
            this.contactLineItemControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactLineItemControl5.Location = new System.Drawing.Point(0, 104);
            this.contactLineItemControl5.Margin = new System.Windows.Forms.Padding(0);
            this.contactLineItemControl5.Name = "contactLineItemControl5";
            this.contactLineItemControl5.Size = new System.Drawing.Size(300, 16);
            this.contactLineItemControl5.TabIndex = 9;
            // 
            // ContactPreviewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.detailsTablePanel);
            this.Name = "ContactPreviewControl";
            this.Size = new System.Drawing.Size(300, 120);
            this.detailsTablePanel.ResumeLayout(false);
            this.displayNameTableLayoutPanel.ResumeLayout(false);
            this.nameAndCompanyTableLayoutPanel.ResumeLayout(false);
            this.nameAndCompanyTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button viewContactBtn;
        private System.Windows.Forms.TableLayoutPanel detailsTablePanel;
        private System.Windows.Forms.Label displayNameLabel;
        private System.Windows.Forms.TableLayoutPanel displayNameTableLayoutPanel;
        private TasksAndProjectsOutlookAddin.ContactLineItemControl contactLineItemControl1;
        private TasksAndProjectsOutlookAddin.ContactLineItemControl contactLineItemControl2;
        private TasksAndProjectsOutlookAddin.ContactLineItemControl contactLineItemControl3;
        private TasksAndProjectsOutlookAddin.ContactLineItemControl contactLineItemControl4;
        private TasksAndProjectsOutlookAddin.ContactLineItemControl contactLineItemControl5;
        private System.Windows.Forms.TableLayoutPanel nameAndCompanyTableLayoutPanel;
        private System.Windows.Forms.Label companyLabel;
        private System.Windows.Forms.PictureBox contactPictureBox;
    }
}

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    partial class ProjectListControl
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.projectsGridView = new System.Windows.Forms.DataGridView();
            this.StarColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ProjectLinkCol = new System.Windows.Forms.DataGridViewLinkColumn();
            this.EditCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.DelColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.newProjectButton = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addStarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.delegateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectsGridView)).BeginInit();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.projectsGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.newProjectButton, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.57219F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(296, 374);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // projectsGridView
            // 
            this.projectsGridView.AllowUserToAddRows = false;
            this.projectsGridView.AllowUserToDeleteRows = false;
            this.projectsGridView.AllowUserToResizeColumns = false;
            this.projectsGridView.AllowUserToResizeRows = false;
            this.projectsGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.projectsGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.projectsGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.projectsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.projectsGridView.ColumnHeadersVisible = false;
            this.projectsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StarColumn,
            this.ProjectLinkCol,
            this.EditCol,
            this.DelColumn});
            this.projectsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectsGridView.Location = new System.Drawing.Point(0, 52);
            this.projectsGridView.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.projectsGridView.MultiSelect = false;
            this.projectsGridView.Name = "projectsGridView";
            this.projectsGridView.ReadOnly = true;
            this.projectsGridView.RowHeadersVisible = false;
            this.projectsGridView.Size = new System.Drawing.Size(296, 322);
            this.projectsGridView.TabIndex = 1;
            // 
            // StarColumn
            // 
            this.StarColumn.DataPropertyName = "StarImage";
            this.StarColumn.HeaderText = "";
            this.StarColumn.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.Star;
            this.StarColumn.MinimumWidth = 20;
            this.StarColumn.Name = "StarColumn";
            this.StarColumn.ReadOnly = true;
            this.StarColumn.Width = 25;
            // 
            // ProjectLinkCol
            // 
            this.ProjectLinkCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProjectLinkCol.DataPropertyName = "Name";
            this.ProjectLinkCol.HeaderText = "Projects";
            this.ProjectLinkCol.Name = "ProjectLinkCol";
            this.ProjectLinkCol.ReadOnly = true;
            this.ProjectLinkCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ProjectLinkCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // EditCol
            // 
            this.EditCol.HeaderText = "";
            this.EditCol.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.EditImage;
            this.EditCol.Name = "EditCol";
            this.EditCol.ReadOnly = true;
            this.EditCol.Width = 25;
            // 
            // DelColumn
            // 
            this.DelColumn.HeaderText = "";
            this.DelColumn.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DeleteImage;
            this.DelColumn.Name = "DelColumn";
            this.DelColumn.ReadOnly = true;
            this.DelColumn.Width = 25;
            // 
            // newProjectButton
            // 
            this.newProjectButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.newProjectButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.newProjectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newProjectButton.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.NewImageSmall;
            this.newProjectButton.Location = new System.Drawing.Point(0, 2);
            this.newProjectButton.Margin = new System.Windows.Forms.Padding(0, 2, 2, 8);
            this.newProjectButton.Name = "newProjectButton";
            this.newProjectButton.Size = new System.Drawing.Size(40, 40);
            this.newProjectButton.TabIndex = 0;
            this.newProjectButton.UseVisualStyleBackColor = false;
            this.newProjectButton.Click += new System.EventHandler(this.newProjectButtonClick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.EditImage;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 25;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DeleteImage;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 25;
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator1,
            this.editToolStripMenuItem,
            this.addStarToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.printToolStripMenuItem,
            this.delegateToolStripMenuItem});
            this.cms.Name = "projectControlCMS";
            this.cms.Size = new System.Drawing.Size(153, 170);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.NewImageSmall;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.EditImage;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // addStarToolStripMenuItem
            // 
            this.addStarToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.Star;
            this.addStarToolStripMenuItem.Name = "addStarToolStripMenuItem";
            this.addStarToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addStarToolStripMenuItem.Text = "Add Star";
            this.addStarToolStripMenuItem.Click += new System.EventHandler(this.addStarToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DeleteImage;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // delegateToolStripMenuItem
            // 
            this.delegateToolStripMenuItem.Name = "delegateToolStripMenuItem";
            this.delegateToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.delegateToolStripMenuItem.Text = "Delegate";
            this.delegateToolStripMenuItem.Click += new System.EventHandler(this.delegateToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // ProjectListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProjectListControl";
            this.Size = new System.Drawing.Size(296, 374);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectsGridView)).EndInit();
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView projectsGridView;
        private System.Windows.Forms.Button newProjectButton;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addStarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.DataGridViewImageColumn StarColumn;
        private System.Windows.Forms.DataGridViewLinkColumn ProjectLinkCol;
        private System.Windows.Forms.DataGridViewImageColumn EditCol;
        private System.Windows.Forms.DataGridViewImageColumn DelColumn;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delegateToolStripMenuItem;
    }
}

/*
 * Lets the user tick contexts for a task in a popup. The constructor builds one checkbox per
 * context from the data model, and the EditedTask setter pre-ticks that task's contexts. OK writes
 * the ticked set back through DataModel.UpdateTask, then closes. Each tick change rebuilds the
 * comma-separated summary box, except during Clear All, which refreshes it once at the end.
 * Creating a new context rebuilds the whole panel and restores the selection, and when shown the
 * window is pulled inside the screen's working area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
	public partial class ContextSelectorPopup : Form
    {
		private IList<Context> _allContexts;
		private Task _editedTask;
		private DataModel _dataModel;
		/// <summary>
		/// True only while Clear All is unticking boxes, so that chk_CheckedChanged skips
		/// rebuilding the summary for every box.
		/// </summary>
		private bool _clearAllOngoing;
		/// <summary>
		/// Maps each displayed context to its checkbox so PopulateInitialValues can tick boxes by
		/// context; it must be cleared whenever the panel's controls are rebuilt.
		/// </summary>
		private Dictionary<Context, CheckBox> _checkboxLookup;

		public ContextSelectorPopup(DataModel dataModel)
		{
			InitializeComponent();
			_okButton.Click += OkButtonClick;
			_cancelButton.Click += CancelButtonClick;

			_dataModel = dataModel;
			_allContexts = _dataModel.getContextsToDisplay();
			_checkboxLookup = new Dictionary<Context, CheckBox>();
			
            LoadContextCheckboxes();

			this.Shown += new System.EventHandler(this.ContextSelectorPopup_Shown);
		}

		private void ContextSelectorPopup_Shown(object sender, EventArgs e)
		{
			EnsureVisible();
        }

        /// <summary>
        /// Rows are 22 pixels apart: for index 2 the checkbox sits at y 49, and a starred context
        /// also gets a star image at x 3, y 52, to its left. Dictionary.Add throws if the same
        /// context appears twice in the list.
        /// </summary>
        private void LoadContextCheckboxes()
        {
            for(int i=0;i<_allContexts.Count;i++)
			{
                if (_allContexts[i].Star)
                {
                    PictureBox pb = new PictureBox();
                    pb.Image = TasksAndProjectsOutlookAddin.Properties.Resources.Star;
                    pb.Location = new System.Drawing.Point(3, 22 * i + 8);
                    pb.Width = 22;
                    pb.Height = 22;
                    _checkBoxPanel.Controls.Add(pb);
                }

                ContextCheckBox chk = new ContextCheckBox(_allContexts[i]);
                chk.Tag = _allContexts[i].Name;
                chk.Text = _allContexts[i].Name;
                chk.Location = new System.Drawing.Point(25, 22 * i + 5);
                chk.Width = _checkBoxPanel.Width - 45;
                _checkBoxPanel.Controls.Add(chk);
                _checkboxLookup.Add(_allContexts[i], chk);
                chk.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			}
        }

        public List<Context> SelectedContexts
        {
            get { return extractSelectedContexts(); }
        }

		public Task EditedTask
		{
			get { return _editedTask; }
			// Only ticks boxes for the task's contexts; boxes already ticked stay ticked, and
			// contexts with no checkbox are skipped.
			set
			{
				_editedTask = value;
				PopulateInitialValues(_editedTask.GetContexts());
			}
		}


		private void CancelButtonClick(object sender, EventArgs e)
		{
			Close();
		}

		private void OkButtonClick(object sender, EventArgs e)
		{
			if (_editedTask != null)
			{
				Dictionary<string, object> propertyUpdates = new Dictionary<string, object>();
				propertyUpdates.Add(DataModel.PROPNAME_CONTEXTS, extractSelectedContexts());
				_dataModel.UpdateTask(_editedTask, propertyUpdates);
			}

			Close();
		}

		public void chk_CheckedChanged(object sender, EventArgs e)
		{
			if (_clearAllOngoing)
				return;

			UpdateSummaryBox();
		}

		private void UpdateSummaryBox()
		{
			// The names come in panel control order, which is the order of the displayed contexts.
			List<Context> selectedContexts = extractSelectedContexts();
			_selectionSummaryTextBox.Text = "";
			for (int i = 0; i < selectedContexts.Count; i++)
			{
				_selectionSummaryTextBox.Text += selectedContexts[i].Name;
				if (i != selectedContexts.Count - 1)
					_selectionSummaryTextBox.Text += ", ";
			}
		}

		private List<Context> extractSelectedContexts()
		{
			List<Context> selectedContexts = new List<Context>();
			// The star PictureBoxes share the panel, so the as-cast filters them out.
			for (int i = 0; i < _checkBoxPanel.Controls.Count; i++)
			{
				ContextCheckBox chkBox = _checkBoxPanel.Controls[i] as ContextCheckBox;
				if ((chkBox != null) && (chkBox.Checked))
				{
					selectedContexts.Add(chkBox.Context);
				}
			}
			return selectedContexts;
		}

		public void PopulateInitialValues(List<Context> contexts)
		{
			foreach (Context ctx in contexts)
			{
				CheckBox chk;
				if(_checkboxLookup.TryGetValue(ctx, out chk))
				{
					chk.Checked = true;
				}
			}
		}

		private void newContextLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (formContext dialog = new formContext())
			{
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
				{
					Context createdContext = _dataModel.createNewContext(dialog.ContextName, dialog.ContextNote);
					// The selection is read before the controls are disposed below, and the new
					// context is added to it so that it comes back ticked.
					List<Context> userSelectedContexts = extractSelectedContexts();
					userSelectedContexts.Add(createdContext);

					// Runs backwards so that removing at i does not shift the indexes still to be
					// visited.
					for (int i = _checkBoxPanel.Controls.Count - 1; i >= 0; i--)
					{
						Control removed = _checkBoxPanel.Controls[i];
						_checkBoxPanel.Controls.RemoveAt(i);
						removed.Dispose();
					}
					_checkboxLookup.Clear();

					_allContexts = _dataModel.getContextsToDisplay();
					LoadContextCheckboxes();

					PopulateInitialValues(userSelectedContexts);
				}
			}
		}

		private void clearAllLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_clearAllOngoing = true;
			for (int i = 0; i < _checkBoxPanel.Controls.Count; i++)
			{
				ContextCheckBox chkBox = _checkBoxPanel.Controls[i] as ContextCheckBox;
				if (chkBox != null)
					chkBox.Checked = false;
			}
			_clearAllOngoing = false;
			UpdateSummaryBox();
		}

		public void EnsureVisible()
		{
			Rectangle result = Screen.GetWorkingArea(this);

			// The right and bottom edges are pulled in first, then the left and top. With a
			// working area at Left 0, Width 1920, a form at Left 1800, Width 300 moves by -80 to
			// 1720 and the second step leaves it there; a form at Left -50 moves to 0. A form
			// wider than the area ends up aligned to its left edge.
			Left += System.Math.Min(0, result.Left + result.Width - Left - Width);
			Left -= System.Math.Min(0, Left - result.Left);
			Top += System.Math.Min(0, result.Top + result.Height - Top - Height);
			Top -= System.Math.Min(0, Top - result.Top);
		}
	}
}

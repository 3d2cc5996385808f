using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ExControls;

namespace App.DataBrowser
{
	/// <summary>
	/// The validation window: one row per validation error of the window's data set (or per
	/// error given), ordered by code, with the columns ValidationError shows.
	/// </summary>
	public class ValidationForm : ExForm
	{
		private readonly RenderOptions project;
		private readonly IEnumerable<App.Geometry.ValidationError> errors;
		private readonly ExDataGridView dataGridView = new ExDataGridView();

		/// <summary>
		/// The rows the window lists.
		/// </summary>
		internal List<ValidationError> Errors { get; private set; }

		/// <summary>
		/// Lists the given errors; null lists those of the window's data set.
		/// </summary>
		public ValidationForm(RenderOptions project, IEnumerable<App.Geometry.ValidationError> errors)
		{
			this.project = project;
			this.errors = errors;
			dataGridView.Dock = DockStyle.Fill;
			dataGridView.ReadOnly = true;
			dataGridView.AllowUserToAddRows = false;
			dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Controls.Add(dataGridView);
			ClientSize = new Size(900, 400);
			Text = project?.Manager.FileName;
			ShowErrors();
		}

		/// <summary>
		/// Lists the errors as they stand now.
		/// </summary>
		internal void ShowErrors()
		{
			Errors = (errors ?? project.Manager.Errors).Select(e => new ValidationError(e)).ToList();
			Errors.Sort();
			dataGridView.DataSource = new BindingSource { DataSource = Errors };
		}
	}
}

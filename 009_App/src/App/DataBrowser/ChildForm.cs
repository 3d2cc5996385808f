using System;
using System.Drawing;
using System.Windows.Forms;
using ExControls;

namespace App.DataBrowser
{
	/// <summary>
	/// The note templates: edited as text, one template a line, and kept in the user settings
	/// when the window closes.
	/// </summary>
	public class ChildForm : ExForm
	{
		private readonly TextBox templatesTextBox = new TextBox();

		public ChildForm()
		{
			templatesTextBox.Multiline = true;
			templatesTextBox.AcceptsReturn = true;
			templatesTextBox.ScrollBars = ScrollBars.Both;
			templatesTextBox.WordWrap = false;
			templatesTextBox.Dock = DockStyle.Fill;
			templatesTextBox.Text = AppSettings.Default.Notatki_Szablony;
			Controls.Add(templatesTextBox);
			ClientSize = new Size(500, 300);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			AppSettings.Default.Notatki_Szablony = templatesTextBox.Text;
			AppSettings.Default.Save();
			base.OnFormClosing(e);
		}
	}
}

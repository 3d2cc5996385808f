using System;
using System.Windows.Forms;

namespace App.DataBrowser
{
	// Issue 11 fills the validation dialog, the note templates and MainForm2's missing members;
	// until then they are declared here so that the program compiles.
	public partial class MainForm2
	{
		private RenderOptions project;

		private void nextButton_Click(object sender, EventArgs e) { }

		private int ValidateParcelNumbers() => 0;

		private int ValidateBuildingNumbers() => 0;
	}

	public class ValidationForm : ExControls.ExForm
	{
		public ValidationForm(RenderOptions project, object errors) { }
	}

	public class ChildForm : Form
	{
	}
}

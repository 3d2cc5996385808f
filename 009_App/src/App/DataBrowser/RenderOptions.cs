namespace App.DataBrowser
{
	/// <summary>
	/// The main window, which the layer renderers and the tool forms are given. Its window code
	/// (MainForm.cs) is joined to it by the main-window work; this part only declares the type.
	/// </summary>
	public partial class RenderOptions : ExControls.ExForm
	{
	}
}

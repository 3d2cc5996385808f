namespace App.DataBrowser
{
	/// <summary>
	/// Texts shared by the grid rows: the two values of the STAN column, the same as the EGiB
	/// rows show.
	/// </summary>
	internal static class CRes
	{
		internal static string esStanAktualny => "AKTUALNY".t();
		internal static string esStanArchiwlany => "ARCHIWALNY".t();
	}
}

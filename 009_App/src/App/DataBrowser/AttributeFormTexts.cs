namespace App.DataBrowser
{
	/// <summary>
	/// Texts of the attribute form: the placeholder a field shows when several objects are edited
	/// at once, the suffix that names the edit button beside a reference box, and the parts of a
	/// nested form's title.
	/// </summary>
	internal static class Strings
	{
		internal static string jw => "j.w.";
		internal static string guzik => "guzik";
		internal static string edycjaW => "Edycja w ";
		internal static string afterEdit => " - ";
		internal static string odszukajIUzupelnijInneWlasciwosci => "Odszukaj i uzupełnij inne właściwości";
	}
}

namespace uwt.lng
{
	/// <summary>
	/// The attribute form's language texts (title fields, the closing question and its caption).
	/// The table's data is not part of the sources, so every text is empty.
	/// </summary>
	internal static class RR
	{
		internal static class lng
		{
			internal static string c2 => string.Empty;
			internal static string c3 => string.Empty;
			internal static string c4 => string.Empty;
			internal static string c5 => string.Empty;
			internal static string c8 => string.Empty;
		}
	}
}

using System.Configuration;
using Raporty;

namespace App.DataBrowser
{
	/// <summary>
	/// User settings of the data browser, kept by the .NET settings store; each starts from the
	/// default given on it.
	/// </summary>
	internal sealed partial class AppSettings : ApplicationSettingsBase
	{
		private static AppSettings defaultInstance = (AppSettings)Synchronized(new AppSettings());

		public static AppSettings Default => defaultInstance;

		/// <summary>
		/// Smooth edges of map shapes and labels.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool Mapa_Antyaliasing { get => (bool)this[nameof(Mapa_Antyaliasing)]; set => this[nameof(Mapa_Antyaliasing)] = value; }

		/// <summary>
		/// Append the subject's address to its name in ownership columns and reports.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool Raporty_AdreswNazwiePodmiotu { get => (bool)this[nameof(Raporty_AdreswNazwiePodmiotu)]; set => this[nameof(Raporty_AdreswNazwiePodmiotu)] = value; }

		/// <summary>
		/// The note templates, one a line, as the template window edits them.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string Notatki_Szablony { get => (string)this[nameof(Notatki_Szablony)]; set => this[nameof(Notatki_Szablony)] = value; }

		[UserScopedSetting, DefaultSettingValue("DOCX")]
		public FormatRaportu Raporty_Format { get => (FormatRaportu)this[nameof(Raporty_Format)]; set => this[nameof(Raporty_Format)] = value; }

		/// <summary>
		/// Append the death information to a person's name.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool Raporty_InformacjaOSmierci { get => (bool)this[nameof(Raporty_InformacjaOSmierci)]; set => this[nameof(Raporty_InformacjaOSmierci)] = value; }

		/// <summary>
		/// Write a person's surname before the first names.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool Raporty_NazwiskoPierwsze { get => (bool)this[nameof(Raporty_NazwiskoPierwsze)]; set => this[nameof(Raporty_NazwiskoPierwsze)] = value; }

		/// <summary>
		/// Append PESEL (persons) or REGON (institutions) to the subject's name.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool Raporty_PESELREGONwNazwiePodmiotu { get => (bool)this[nameof(Raporty_PESELREGONwNazwiePodmiotu)]; set => this[nameof(Raporty_PESELREGONwNazwiePodmiotu)] = value; }

		/// <summary>
		/// Show parcels by their full identifier, not their number, in boundary determinations and
		/// re-establishments.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool UstaleniaIWznowienia_PelnyIdDzialki { get => (bool)this[nameof(UstaleniaIWznowienia_PelnyIdDzialki)]; set => this[nameof(UstaleniaIWznowienia_PelnyIdDzialki)] = value; }
	}
}

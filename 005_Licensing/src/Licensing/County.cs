/*
 * Holds a county record of teryt, a name, przestrzenNazw and a BoundingBox, read from and written
 * to one line split by Separator.
 */
namespace Licensing
{
	using System;
	using Localization;

	public class County
	{
		private const char Separator = ';';

        private string teryt;

        private string nazwa;

        private string przestrzenNazw;

        private BoundingBox zakres;

        public string Teryt => teryt;

        public string Name { get => nazwa; }

        public string PrzestrzenNazw { get => przestrzenNazw; }

        public BoundingBox Zakres { get => zakres; }

        public County(string teryt, string nazwa, string przestrzenNazw, BoundingBox zakres)
		{
            this.teryt = teryt;
            this.nazwa = nazwa;
            this.zakres = zakres;
            this.przestrzenNazw = przestrzenNazw;
		}

		/// <summary>
		/// Wymagany znak średnika w nazwie powiatu!
		/// </summary>
		public static County Parse(string text)
		{
			// Fields 0 to 2 are taken as they stand and field 3 goes to BoundingBox.Parse; fewer
			// than four fields throw, and any after the fourth are ignored.
			string[] t = text.Split(Separator);
			string teryt = t[0];
			string nazwa = t[1];
			string przesNaz = t[2];
			BoundingBox zakres = BoundingBox.Parse(t[3]);
			return new County(teryt, nazwa, przesNaz, zakres);
		}

		public override string ToString()
		{
			// Uses the same seven-argument Text39 pattern as BoundingBox.ToString, with Separator
			// between fields and Zakres formatted by BoundingBox.ToString.
			return string.Format(StringTable.Text39(), teryt, Separator, nazwa, Separator, przestrzenNazw, Separator, Zakres);
		}
	} 
}

namespace Bdot500Conversion
{
	public static partial class EgibConverter
	{
		/// <summary>
		/// Null in gives null out, so an optional identifier stays absent instead of becoming an
		/// empty one.
		/// </summary>
		public static GMLLib2.EGiB.EGB_IdentyfikatorIIP ConvertIdentifier(GMLLib.ModelPodstawowy.BT_Identyfikator c)
		{
			if (c == null) return null;

			// The three fields are passed by position in the order LokalnyId, PrzestrzenNazw,
			// WersjaId. This order must match the constructor parameters. If they share a type, a
			// swap still compiles and mislabels the identifier.
			return new GMLLib2.EGiB.EGB_IdentyfikatorIIP(
				c.LokalnyId,
				c.PrzestrzenNazw, 
				c.WersjaId);
		}
		/// <summary>
		/// All converters after ConvertIdentifier share this one name and are picked by parameter
		/// type. A call needs an argument of the exact nullable enum type. An untyped null literal
		/// cannot pick an overload, so the call does not compile.
		/// </summary>
		public static GMLLib2.EGiB.EGB_RodzajDokumentu? ConvertAccuracyConditionStatus(GMLLib.ModelPodstawowy.DC_RodzajDokumentu? c)
		{
			switch (c)
			{
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.AktNotarialny: return GMLLib2.EGiB.EGB_RodzajDokumentu.AktNotarialny;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.DokumentBankowy: return GMLLib2.EGiB.EGB_RodzajDokumentu.DokumentBankowy;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.DokumentFinansowyOswiadczenie: return GMLLib2.EGiB.EGB_RodzajDokumentu.DokumentFinansowyOswiadczenie;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.DokumentScaleniaPodzialu: return GMLLib2.EGiB.EGB_RodzajDokumentu.DokumentScaleniaPodzialu;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.ExpertyzaTechniczna: return GMLLib2.EGiB.EGB_RodzajDokumentu.ExpertyzaTechniczna;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.FormularzGeodezyjny: return GMLLib2.EGiB.EGB_RodzajDokumentu.FormularzGeodezyjny;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.ObwieszczenieNormalizacyjne: return GMLLib2.EGiB.EGB_RodzajDokumentu.ObwieszczenieNormalizacyjne;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.PostanowienieSadowe: return GMLLib2.EGiB.EGB_RodzajDokumentu.PostanowienieSadowe;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.RuchLandRejestracji: return GMLLib2.EGiB.EGB_RodzajDokumentu.RuchLandRejestracji;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.RuchLandWpisGranicy: return GMLLib2.EGiB.EGB_RodzajDokumentu.RuchLandWpisGranicy;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.SprawozdanieZWykonania: return GMLLib2.EGiB.EGB_RodzajDokumentu.SprawozdanieZWykonania;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.UstalenieWskazowZastabilizowaniemPunktu: return GMLLib2.EGiB.EGB_RodzajDokumentu.UstalenieWskazowZastabilizowaniemPunktu;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.WierszBazodanowy: return GMLLib2.EGiB.EGB_RodzajDokumentu.WierszBazodanowy;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.ZawiadomienieOZaliczeniuDoEwidencji: return GMLLib2.EGiB.EGB_RodzajDokumentu.ZawiadomienieOZaliczeniuDoEwidencji;
				// KartaWegla has no counterpart of its own and shares the AktNotarialny target.
				// Two source values therefore become one, and the original cannot be recovered
				// from the converted record.
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.KartaWegla: return GMLLib2.EGiB.EGB_RodzajDokumentu.AktNotarialny;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.DokumentKsiegiWieczystej: return GMLLib2.EGiB.EGB_RodzajDokumentu.DokumentKsiegiWieczystej;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.DzialkaEwidencyjna: return GMLLib2.EGiB.EGB_RodzajDokumentu.DzialkaEwidencyjna;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.Budynek: return GMLLib2.EGiB.EGB_RodzajDokumentu.Budynek;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.Lokal: return GMLLib2.EGiB.EGB_RodzajDokumentu.Lokal;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.InnyDokument: return GMLLib2.EGiB.EGB_RodzajDokumentu.InnyDokument;
			}
			// Null input, and any source value without a case, yield null. The result does not
			// default to InnyDokument.
			return null;
		}
		public static GMLLib2.EGiB.EGB_SpelnienieWarunkowDokladnosciowych? ConvertAccuracyConditionStatus(GMLLib.EGiB.PunktGraniczny.EGB_BladPolozeniaWzgledemOsnowy? c)
		{
			// Null stays null. Only an actual value falls through to the default below.
			if (c == null) return null;
			switch (c)
			{
				case GMLLib.EGiB.PunktGraniczny.EGB_BladPolozeniaWzgledemOsnowy.WieszczaSieOni:
				case GMLLib.EGiB.PunktGraniczny.EGB_BladPolozeniaWzgledemOsnowy.MiejscaPoLozone: return GMLLib2.EGiB.EGB_SpelnienieWarunkowDokladnosciowych.Spelnione;
			}
			// Every non-null value not listed above becomes NieSpelnione. That includes any member
			// added to the source enum later, so a new member needs a case here if it should count
			// as Spelnione.
			return GMLLib2.EGiB.EGB_SpelnienieWarunkowDokladnosciowych.NieSpelnione;
		}
		/// <summary>
		/// Null in gives null out. Every non-null value gives exactly one of two acquisition
		/// methods.
		/// </summary>
		public static GMLLib2.EGiB.EGB_SposobPozyskania? ConvertAccuracyConditionStatus (GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD? c)
		{
			if (c == null) return null;
			switch (c)
			{
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.DoSurowki:
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.W_domu_wzyscy_tanczyliscie:
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.Z_doliny:
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.Zielonykonik:
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.X_y:	return GMLLib2.EGiB.EGB_SposobPozyskania.Pomiar;
			}
			// Every non-null value not listed above becomes Numeryczny. Only the five listed
			// values give Pomiar, and a new source member lands here unless it gets a case.
			return GMLLib2.EGiB.EGB_SposobPozyskania.Numeryczny;
		}
		public static GMLLib2.EGiB.EGB_KodStabilizacji? ConvertAccuracyConditionStatus(GMLLib.EGiB.PunktGraniczny.EGB_KodStabilizacji? c)
		{
			// This converts through the underlying integer value, not by member name. Both enums
			// must keep the same numeric value for each code. A value that one side renumbers is
			// silently taken as a different code. An undefined number passes through unchecked as
			// a value that is not a named member.
			return c == null ? 
				(GMLLib2.EGiB.EGB_KodStabilizacji?)null : 
				(GMLLib2.EGiB.EGB_KodStabilizacji?)c.Value;
		}
		/// <summary>
		/// Only three groups carry over. Null and every other group yield null.
		/// </summary>
		public static GMLLib2.EGiB.EGB_GrupaRej? ConvertAccuracyConditionStatus(GMLLib.EGiB.PodstawaPrawna.EGB_GrupaRej? c)
		{
			switch (c)
			{
				case GMLLib.EGiB.PodstawaPrawna.EGB_GrupaRej.ObwarowanieGranicy:return GMLLib2.EGiB.EGB_GrupaRej.ObwarowanieGranicy;
				case GMLLib.EGiB.PodstawaPrawna.EGB_GrupaRej.PowierzchniaEwidencyjnaJednostekEwidencyjnych: return GMLLib2.EGiB.EGB_GrupaRej.PowierzchniaEwidencyjnaJednostekEwidencyjnych;
				case GMLLib.EGiB.PodstawaPrawna.EGB_GrupaRej.ProstaWynikowa: return GMLLib2.EGiB.EGB_GrupaRej.ProstaWynikowa;
			}
			return null;
		}
		/// <summary>
		/// This overload takes a subgroup but returns the group enum. Several subgroups share each
		/// target, so the subgroup detail is dropped. Mapa and Ortofotomapa, for example, both
		/// become MapaZasadnicza.
		/// </summary>
		public static GMLLib2.EGiB.EGB_GrupaRej? ConvertAccuracyConditionStatus(GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej? c)
		{
			switch (c)
			{
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.AktWyjasnieniaGranic: return GMLLib2.EGiB.EGB_GrupaRej.MapaZasadnicza;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.KalkulacjaPowierzchni: return GMLLib2.EGiB.EGB_GrupaRej.MapaZasadnicza;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.Mapa: return GMLLib2.EGiB.EGB_GrupaRej.MapaZasadnicza;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.MapaPodzialuNieruchomosci: return GMLLib2.EGiB.EGB_GrupaRej.MapaZasadnicza;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.MapaZewidencjaGruntowIBudynkow:return GMLLib2.EGiB.EGB_GrupaRej.MapaZasadnicza;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ObliczeniaPowierzchni: return GMLLib2.EGiB.EGB_GrupaRej.MapaZasadnicza;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.OpisSytuacyjnoWysokosciowy: return GMLLib2.EGiB.EGB_GrupaRej.MapaZasadnicza;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.Ortofotomapa: return GMLLib2.EGiB.EGB_GrupaRej.MapaZasadnicza;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.PlanSyruacyjnyNieruchomisci: return GMLLib2.EGiB.EGB_GrupaRej.GruntyRolneILesne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.SzkicGranic: return GMLLib2.EGiB.EGB_GrupaRej.GruntyRolneILesne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.SzkicPolowy: return GMLLib2.EGiB.EGB_GrupaRej.GruntyRolneILesne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.SzkicSytuacyjny: return GMLLib2.EGiB.EGB_GrupaRej.GruntyRolneILesne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyjasnienieTozsamosciGranic: return GMLLib2.EGiB.EGB_GrupaRej.KsiegaArchiwalna;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZalaczniGraficznyPWG: return GMLLib2.EGiB.EGB_GrupaRej.KsiegaArchiwalna;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZalacznikKartograficzny: return GMLLib2.EGiB.EGB_GrupaRej.KsiegaArchiwalna;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.Zalegalizowany: return GMLLib2.EGiB.EGB_GrupaRej.RejestrPodzialowInformacji;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZalegalizowanyFragmentRoboczo: return GMLLib2.EGiB.EGB_GrupaRej.RejestrPodzialowInformacji;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.Mozaika: return GMLLib2.EGiB.EGB_GrupaRej.RejestrPodzialowInformacji;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ObliczeniaFragmenty: return GMLLib2.EGiB.EGB_GrupaRej.RejestrPodzialowInformacji;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ObliczeniaOpracowan: return GMLLib2.EGiB.EGB_GrupaRej.ObrzedyGruntowe;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ObliczeniaOperatu: return GMLLib2.EGiB.EGB_GrupaRej.ObrzedyGruntowe;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ObliczeniaUsytuowaniaBudynkow: return GMLLib2.EGiB.EGB_GrupaRej.ObrzedyGruntowe;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ObliczeniaWielkosciIPolozeniaBudynkow: return GMLLib2.EGiB.EGB_GrupaRej.DziennikPomiarow;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ODDLZ: return GMLLib2.EGiB.EGB_GrupaRej.DziennikPomiarow;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.Swiadectwo: return GMLLib2.EGiB.EGB_GrupaRej.RejestrPracGeodezyjnychIKartograficznych;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.Wieza: return GMLLib2.EGiB.EGB_GrupaRej.RejestrPracGeodezyjnychIKartograficznych;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysGranic: return GMLLib2.EGiB.EGB_GrupaRej.RejestrPracGeodezyjnychIKartograficznych;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysKomasacji: return GMLLib2.EGiB.EGB_GrupaRej.Grupa11;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysMiezowania1982r: return GMLLib2.EGiB.EGB_GrupaRej.Grupa11;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysMiezowania1996r: return GMLLib2.EGiB.EGB_GrupaRej.Grupa11;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysPrzekroju: return GMLLib2.EGiB.EGB_GrupaRej.Grupa12;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysRoznicowy: return GMLLib2.EGiB.EGB_GrupaRej.Grupa12;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysSytuacyjnyPozostalosciCiekuwod: return GMLLib2.EGiB.EGB_GrupaRej.Grupa12;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysWartoscPowierzchni: return GMLLib2.EGiB.EGB_GrupaRej.Grupa12;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WyrysZGruntow: return GMLLib2.EGiB.EGB_GrupaRej.Grupa13;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.WzorWando: return GMLLib2.EGiB.EGB_GrupaRej.Grupa13;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZapisBonitacyjny: return GMLLib2.EGiB.EGB_GrupaRej.Grupa13;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZapisDoJOPolygon: return GMLLib2.EGiB.EGB_GrupaRej.Grupa14;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZapisPowierzchni: return GMLLib2.EGiB.EGB_GrupaRej.Grupa14;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZapisSM1: return GMLLib2.EGiB.EGB_GrupaRej.Grupa14;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZapisSM2: return GMLLib2.EGiB.EGB_GrupaRej.Grupa14;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZapisSM3: return GMLLib2.EGiB.EGB_GrupaRej.Grupa15;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZapisSM4: return GMLLib2.EGiB.EGB_GrupaRej.Grupa16;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.ZapisSM5: return GMLLib2.EGiB.EGB_GrupaRej.Grupa16;
			}
			// Null, and any subgroup without a case, yield null rather than a default group.
			// Callers must allow for a missing group on output.
			return null;
		}
		/// <summary>
		/// Most cases pair members with the same meaning whose casing changes after the prefix. For
		/// example, BM_budynekMieszkalny becomes BM_BudynekMieszkalny.
		/// </summary>
		public static GMLLib2.EGiB.EGB_OFU? ConvertAccuracyConditionStatus(GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU? c)
		{
			switch (c)
			{
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budowlaRuchuKolejowego: return GMLLib2.EGiB.EGB_OFU.BM_BudowlaRuchuKolejowego;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budowlaRuchuLotniczego: return GMLLib2.EGiB.EGB_OFU.BM_BudowlaRuchuLotniczego;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budowlaRuchuMorskiego: return GMLLib2.EGiB.EGB_OFU.BM_BudowlaRuchuMorskiego;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekHandlowoUslugowy: return GMLLib2.EGiB.EGB_OFU.BM_BudynekHandlowoUslugowy;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekLacznosci: return GMLLib2.EGiB.EGB_OFU.BM_BudynekLacznosci;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekMieszkalny: return GMLLib2.EGiB.EGB_OFU.BM_BudynekMieszkalny;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekMieszkalnyZUslugami: return GMLLib2.EGiB.EGB_OFU.BM_BudynekMieszkalnyZUslugami;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekMuzeum: return GMLLib2.EGiB.EGB_OFU.BM_BudynekMuzeum;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekOPieceZbiorowejZasilaniaWCieplo: return GMLLib2.EGiB.EGB_OFU.BM_BudynekOPieceZbiorowejZasilaniaWCieplo;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekObslugujacyHandel: return GMLLib2.EGiB.EGB_OFU.BM_BudynekObslugujacyHandel;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekUslugaMazyniowa: return GMLLib2.EGiB.EGB_OFU.BM_BudynekUslugaMazyniowa;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekUslugaTechniczna: return GMLLib2.EGiB.EGB_OFU.BM_BudynekUslugaTechniczna;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekUslugiOswiaty: return GMLLib2.EGiB.EGB_OFU.BM_BudynekUslugiOswiaty;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekUslugiOswiatyINaukiZWspolnymLokaluPracowni: return GMLLib2.EGiB.EGB_OFU.BM_BudynekUslugiOswiatyINaukiZWspolnymLokaluPracowni;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekUslugowyHandlowy: return GMLLib2.EGiB.EGB_OFU.BM_BudynekUslugowyHandlowy;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_budynekUslugowyMieszkalny: return GMLLib2.EGiB.EGB_OFU.BM_BudynekUslugowyMieszkalny;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_dzwigowka: return GMLLib2.EGiB.EGB_OFU.BM_Dzwigowka;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_innaBudowlaNaPowierzchniZiemi: return GMLLib2.EGiB.EGB_OFU.BM_InnaBudowlaNaPowierzchniZiemi;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_referencjaNaBudynek: return GMLLib2.EGiB.EGB_OFU.BM_ReferencjaNaBudynek;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_urzadzenieTechniczne: return GMLLib2.EGiB.EGB_OFU.BM_UrzadzenieTechniczne;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BP_BudowlaMelioracjiWodnych: return GMLLib2.EGiB.EGB_OFU.BP_BudowlaMelioracjiWodnych;
				// The source member name contains a Polish diacritic, while the target name is
				// plain ASCII. The two members are paired explicitly because their spellings
				// differ.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BP_BudowlaUjeciaIPiętrzeniaWody: return GMLLib2.EGiB.EGB_OFU.BP_BudowlaUjeciaIPietrzeniaWody;
				// BP_BudowlaUjeciaOponUrzadzen maps to a target with a different name,
				// BP_BudowlaUjeciaWod. BM_przeznaczenie28 also maps to that target.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BP_BudowlaUjeciaOponUrzadzen: return GMLLib2.EGiB.EGB_OFU.BP_BudowlaUjeciaWod;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BP_InnaBudowlaGospodarkiWodnej: return GMLLib2.EGiB.EGB_OFU.BP_InnaBudowlaGospodarkiWodnej;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BP_LamaHydrogeologiczna: return GMLLib2.EGiB.EGB_OFU.BP_LamaHydrogeologiczna;
				// The numbered przeznaczenie21 to przeznaczenie30 values have no members of their
				// own in the target list. Each is folded onto a named member that another case
				// also produces. BM_przeznaczenie21 and BM_budowlaRuchuKolejowego, for example,
				// both yield BM_BudowlaRuchuKolejowego.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie21: return GMLLib2.EGiB.EGB_OFU.BM_BudowlaRuchuKolejowego;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie22: return GMLLib2.EGiB.EGB_OFU.BM_BudynekHandlowoUslugowy;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie23: return GMLLib2.EGiB.EGB_OFU.BM_BudowlaRuchuMorskiego;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie24: return GMLLib2.EGiB.EGB_OFU.BM_BudynekObslugujacyHandel;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie25: return GMLLib2.EGiB.EGB_OFU.BM_BudynekMuzeum;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie26: return GMLLib2.EGiB.EGB_OFU.BM_BudynekOPieceZbiorowejZasilaniaWCieplo;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie27: return GMLLib2.EGiB.EGB_OFU.BP_BudowlaUjeciaIPietrzeniaWody;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie28: return GMLLib2.EGiB.EGB_OFU.BP_BudowlaUjeciaWod;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie29: return GMLLib2.EGiB.EGB_OFU.BM_BudynekMieszkalnyZUslugami;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.BM_przeznaczenie30: return GMLLib2.EGiB.EGB_OFU.BP_BudowlaMelioracjiWodnych;
			}
			// Null, and any building function without a case, yield null.
			return null;
		}
		/// <summary>
		/// Only five land use codes are handled. Null and all other values yield null.
		/// </summary>
		public static GMLLib2.EGiB.EGB_OZU? ConvertAccuracyConditionStatus(GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU? c)
		{
			switch (c)
			{
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.BP_Kopalnia: return GMLLib2.EGiB.EGB_OZU.BP_Kopalnia;
				// Both the source and target names differ here, so the pairing is explicit rather
				// than by matching names.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.BZ_BPlaceSkladowe: return GMLLib2.EGiB.EGB_OZU.BZ_PlacSkladowy;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.P_ZM_PlacParkingowyLukaInneMiejscaParkingowe: return GMLLib2.EGiB.EGB_OZU.P_Zm_PlacParkingowyLukaInneMiejscaParkingowe;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.S_WDFruwarnie: return GMLLib2.EGiB.EGB_OZU.S_WDFruwarnie;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.T_STKolejowe: return GMLLib2.EGiB.EGB_OZU.T_STKolejowe;
			}
			return null;
		}
	}
}

/*
 * Translates values from the GMLLib model into their counterparts in the GMLLib2 EGiB model. It
 * holds one identifier mapper and a family of ConvertEnum overloads, and the compiler picks the
 * overload from the argument's nullable enum type. Each method is a pure static function with no
 * shared state, so the methods can be called in any order. Most enum overloads use an explicit
 * case table that returns null for anything unlisted. Two collapse their input into a yes/no style
 * result with a fallback. One converts by numeric value.
 */
namespace Bdot500Conversion
{
	public static partial class EgibConverter
	{
		/// <summary>
		/// Copies the three parts of a basic identifier into the EGiB identifier type and reads
		/// nothing else from the source object.
		/// </summary>
		public static GMLLib2.EGiB.EGB_IdentyfikatorIIP ConvertIdentifier(GMLLib.ModelPodstawowy.BT_Identyfikator c)
		{
			// A null identifier yields null rather than an empty EGiB identifier, so callers
			// storing the result must accept a missing identifier.
			if (c == null) return null;

			// The arguments are passed by position. Reordering them would still compile wherever
			// the parameter types match, and would silently swap local id, namespace and version.
			return new GMLLib2.EGiB.EGB_IdentyfikatorIIP(
				c.LokalnyId,
				c.PrzestrzenNazw, 
				c.WersjaId);
		}
		/// <summary>
		/// Every overload is named ConvertEnum and takes a nullable enum, so a bare null literal
		/// argument is ambiguous and will not compile. The argument needs a typed variable or cast.
		/// </summary>
		public static GMLLib2.EGiB.EGB_RodzajDokumentu? ConvertEnum(GMLLib.ModelPodstawowy.DC_RodzajDokumentu? c)
		{
			// A null argument matches no case label and falls through to the final return null. So
			// does any member without a case, so the caller cannot tell a null input from an
			// unmapped document kind.
			switch (c)
			{
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.umowaAktNotarialny: return GMLLib2.EGiB.EGB_RodzajDokumentu.umowaAktNotarialny;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.aktWlasnosciZiemi: return GMLLib2.EGiB.EGB_RodzajDokumentu.aktWlasnosciZiemi;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.decyzjaAdminInnaNizAWZ: return GMLLib2.EGiB.EGB_RodzajDokumentu.decyzjaAdminInnaNizAWZ;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.orzeczenieSaduPostanowienieWyrok: return GMLLib2.EGiB.EGB_RodzajDokumentu.orzeczenieSaduPostanowienieWyrok;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.wyciagOdpisZKsiegiWieczystej: return GMLLib2.EGiB.EGB_RodzajDokumentu.wyciagOdpisZKsiegiWieczystej;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.wyciagOdpisZKsiegiHipotecznej: return GMLLib2.EGiB.EGB_RodzajDokumentu.wyciagOdpisZKsiegiHipotecznej;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.odpisAktKWLubZbioruDokumentu: return GMLLib2.EGiB.EGB_RodzajDokumentu.odpisAktKWLubZbioruDokumentu;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.zawiadomienieZWydzialuKW: return GMLLib2.EGiB.EGB_RodzajDokumentu.zawiadomienieZWydzialuKW;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.wniosekWSprawieZmiany: return GMLLib2.EGiB.EGB_RodzajDokumentu.wniosekWSprawieZmiany;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.wyciagZDokumentacjiBudowyBudynku: return GMLLib2.EGiB.EGB_RodzajDokumentu.wyciagZDokumentacjiBudowyBudynku;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.protokol: return GMLLib2.EGiB.EGB_RodzajDokumentu.protokol;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.ustawa: return GMLLib2.EGiB.EGB_RodzajDokumentu.ustawa;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.rozporzadzenie: return GMLLib2.EGiB.EGB_RodzajDokumentu.rozporzadzenie;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.uchwala: return GMLLib2.EGiB.EGB_RodzajDokumentu.uchwala;
				// umowaDzierzawy has no counterpart of its own and shares the umowaAktNotarialny target.
				// Two source values therefore become one, and the original cannot be recovered
				// from the converted record.
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.umowaDzierzawy: return GMLLib2.EGiB.EGB_RodzajDokumentu.umowaAktNotarialny;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.zarzadzenie: return GMLLib2.EGiB.EGB_RodzajDokumentu.zarzadzenie;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.odpisWyciagZInnegoRejestruPublicznego: return GMLLib2.EGiB.EGB_RodzajDokumentu.odpisWyciagZInnegoRejestruPublicznego;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.pelnomocnictwo: return GMLLib2.EGiB.EGB_RodzajDokumentu.pelnomocnictwo;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.innyDokument: return GMLLib2.EGiB.EGB_RodzajDokumentu.innyDokument;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.dokArchitektoniczoBud: return GMLLib2.EGiB.EGB_RodzajDokumentu.dokArchitektoniczoBud;
				case GMLLib.ModelPodstawowy.DC_RodzajDokumentu.dokPlanistyczny: return GMLLib2.EGiB.EGB_RodzajDokumentu.dokPlanistyczny;
			}
			// Reached for null input and for any DC_RodzajDokumentu member not listed above; the
			// document kind is then dropped rather than defaulted.
			return null;
		}
		/// <summary>
		/// Reduces a positional-error class to a two-valued result: whether the accuracy condition
		/// is met.
		/// </summary>
		public static GMLLib2.EGiB.EGB_SpelnienieWarunkowDokladnosciowych? ConvertEnum(GMLLib.EGiB.PunktGraniczny.EGB_BladPolozeniaWzgledemOsnowy? c)
		{
			// This explicit check is required because the fallback after the switch is niespelnia,
			// not null. Without it, a missing error class would be recorded as failing the
			// accuracy condition.
			if (c == null) return null;
			switch (c)
			{
				// The two stacked labels share one return, so both listed error classes produce
				// spelnia.
				case GMLLib.EGiB.PunktGraniczny.EGB_BladPolozeniaWzgledemOsnowy.BPP_0_00_0_10:
				case GMLLib.EGiB.PunktGraniczny.EGB_BladPolozeniaWzgledemOsnowy.BPP_0_11_0_30: return GMLLib2.EGiB.EGB_SpelnienieWarunkowDokladnosciowych.spelnia;
			}
			// Every non-null value not listed above becomes niespelnia. That includes any member
			// added to the source enum later, so a new member needs a case here if it should count
			// as spelnia.
			return GMLLib2.EGiB.EGB_SpelnienieWarunkowDokladnosciowych.niespelnia;
		}
		/// <summary>
		/// Reduces the data-source code to whether the acquisition method counts as determined
		/// (ustalony) or not (nieustalony).
		/// </summary>
		public static GMLLib2.EGiB.EGB_SposobPozyskania? ConvertEnum (GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD? c)
		{
			// As in the accuracy overload, the fallback is a real value, so null must be caught
			// first or it would turn into nieustalony.
			if (c == null) return null;
			switch (c)
			{
				// Stacked labels: ZRD1, ZRD3, ZRD5 and ZRD6 all reach the single ustalony return.
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.ZRD1:
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.ZRD3:
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.ZRD5:
				case GMLLib.EGiB.PunktGraniczny.EGB_ZrodloDanychZRD.ZRD6:	return GMLLib2.EGiB.EGB_SposobPozyskania.ustalony;
			}
			// Every non-null value not listed above becomes nieustalony. Only the four listed
			// values give ustalony, and a new source member lands here unless it gets a case.
			return GMLLib2.EGiB.EGB_SposobPozyskania.nieustalony;
		}
		/// <summary>
		/// Unlike the other overloads, this one has no case table and converts by the enum's
		/// underlying number, not by name. A source member whose number is 3 becomes whatever
		/// target member holds 3. A number the target does not define passes through as an unnamed
		/// value. Reordering or renumbering either enum changes results without any compile error.
		/// </summary>
		public static GMLLib2.EGiB.EGB_KodStabilizacji? ConvertEnum(GMLLib.EGiB.PunktGraniczny.EGB_KodStabilizacji? c)
		{
			// Both branches are cast to the nullable target type so the conditional expression has
			// one type. c.Value is read only after the null test, so it cannot throw for a missing
			// value.
			return c == null ? 
				(GMLLib2.EGiB.EGB_KodStabilizacji?)null : 
				(GMLLib2.EGiB.EGB_KodStabilizacji?)c.Value;
		}
		/// <summary>
		/// Maps group to group, but only three members have cases; any other group, and null, comes
		/// back as null.
		/// </summary>
		public static GMLLib2.EGiB.EGB_GrupaRej? ConvertEnum(GMLLib.EGiB.PodstawaPrawna.EGB_GrupaRej? c)
		{
			switch (c)
			{
				case GMLLib.EGiB.PodstawaPrawna.EGB_GrupaRej.panstwowaOsobaPrawna:return GMLLib2.EGiB.EGB_GrupaRej.panstwowaOsobaPrawna;
				// The source and target names differ here (singular kosciolIZwiazekWyznaniowy
				// against plural kosciolyIZwiazkiWyznaniowe), which is why each pair is written
				// out instead of matched by name.
				case GMLLib.EGiB.PodstawaPrawna.EGB_GrupaRej.kosciolIZwiazekWyznaniowy: return GMLLib2.EGiB.EGB_GrupaRej.kosciolyIZwiazkiWyznaniowe;
				case GMLLib.EGiB.PodstawaPrawna.EGB_GrupaRej.wspolnotaGruntowa: return GMLLib2.EGiB.EGB_GrupaRej.wspolnotaGruntowa;
			}
			return null;
		}
		/// <summary>
		/// This overload takes a subgroup but returns the group enum. Several subgroups share each
		/// target, so the subgroup detail is dropped. agencjaNieruchomRolnych and lasPanstwowy, for example, both
		/// become skarbPanstwa.
		/// </summary>
		public static GMLLib2.EGiB.EGB_GrupaRej? ConvertEnum(GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej? c)
		{
			// The cases follow one pattern per tier. Subgroups whose names contain UzytkownikWiecz
			// go to the group with the ZUW suffix, and the rest of that tier go to the plain
			// group. For example, osobaFizUzytkownikWieczSP gives skarbPanstwaZUW, while
			// lasPanstwowy gives skarbPanstwa. Null and any unlisted subgroup fall through to
			// null.
			switch (c)
			{
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.agencjaNieruchomRolnych: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.lasPanstwowy: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.panstwowaJednOrganizacyjnaNiePosiadajacaOsobowosciPrawnej: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organAdmPubGospodarujacyGruntamiSP: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.agencjaMieniaWojsk:return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.wojskAgencjaMieszk: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organGospodarujacyGruntamiSPPodWodami: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organJednOrganizZadaniaZarzadcyDrogKraj: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwa;
				// Each of these four subgroups ends in UzytkownikWieczSP and targets
				// skarbPanstwaZUW rather than skarbPanstwa.
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.osobaFizUzytkownikWieczSP: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwaZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.panstwowaOsobaPrawnaUzytkownikWieczSP: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwaZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.spoldzMieszkanUzytkownikWieczSP: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwaZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.innaOsobaUzytkownikWieczSP: return GMLLib2.EGiB.EGB_GrupaRej.skarbPanstwaZUW;
				// Several target members here and below contain non-ASCII letters
				// (gminyIZwiazkiMiędzygminne, powiatyIZwiązkiPowiatow), so they must be typed
				// exactly as the target enum spells them.
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organGminyGospodarujacyGminnymZasobem: return GMLLib2.EGiB.EGB_GrupaRej.gminyIZwiazkiMiędzygminne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.jednOrganGminy: return GMLLib2.EGiB.EGB_GrupaRej.gminyIZwiazkiMiędzygminne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organJednOrganizZadaniaZarzadcyDrogGminnych: return GMLLib2.EGiB.EGB_GrupaRej.gminyIZwiazkiMiędzygminne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.osobaFizUzytkownikWieczGruntowGminy: return GMLLib2.EGiB.EGB_GrupaRej.gminyIZwiazkiMiędzygminneZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.gminnaOsobaPrawnaUzytkownikWieczGruntowGminn: return GMLLib2.EGiB.EGB_GrupaRej.gminyIZwiazkiMiędzygminneZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.spoldzMieszkUzytkownikWieczGruntowGmin: return GMLLib2.EGiB.EGB_GrupaRej.gminyIZwiazkiMiędzygminneZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.innaOsobaUzytkownikWieczGruntowGmin: return GMLLib2.EGiB.EGB_GrupaRej.gminyIZwiazkiMiędzygminneZUW;
				// Legal persons of all three local tiers go to the one JSTOsobaPrawna group, not
				// to their own tier's group. gminnaOsobaPrawna gives JSTOsobaPrawna, while
				// gminnaOsobaPrawnaUzytkownikWieczGruntowGminn gives gminyIZwiazkiMiędzygminneZUW.
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.gminnaOsobaPrawna: return GMLLib2.EGiB.EGB_GrupaRej.JSTOsobaPrawna;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.powiatowaOsobaPrawna: return GMLLib2.EGiB.EGB_GrupaRej.JSTOsobaPrawna;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.wojewodzkaOsobaPrawna: return GMLLib2.EGiB.EGB_GrupaRej.JSTOsobaPrawna;
				// Both owner subgroups collapse onto osobyFizyczne, so the agricultural-holding
				// distinction is lost.
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.wlascicielWladajacyGruntemGospodarstwaRolnego: return GMLLib2.EGiB.EGB_GrupaRej.osobyFizyczne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.wlascicielWladajacyGruntem: return GMLLib2.EGiB.EGB_GrupaRej.osobyFizyczne;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.rolniczaSpoldzielniaProdukcyjna: return GMLLib2.EGiB.EGB_GrupaRej.spoldzielnie;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.spoldzielniaMieszkaniowa: return GMLLib2.EGiB.EGB_GrupaRej.spoldzielnie;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.innaSpoldzielnia: return GMLLib2.EGiB.EGB_GrupaRej.spoldzielnie;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organPowiatuGospodarujacyZasobemPowiatu: return GMLLib2.EGiB.EGB_GrupaRej.powiatyIZwiązkiPowiatow;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.jednOrganizacyjnaPowiatu: return GMLLib2.EGiB.EGB_GrupaRej.powiatyIZwiązkiPowiatow;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organJednOrganizZadaniaZarzadcyDrogPowiatowych: return GMLLib2.EGiB.EGB_GrupaRej.powiatyIZwiązkiPowiatow;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.osobaFizUzytkownikWieczGruntowPowiatow: return GMLLib2.EGiB.EGB_GrupaRej.powiatyIZwiązkiPowiatowZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.powiatowaOsobaPrawnaUzytkownikWieczGruntowPowiatow: return GMLLib2.EGiB.EGB_GrupaRej.powiatyIZwiązkiPowiatowZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.spoldzMieszkUzytkownikWieczGruntowPowiatow: return GMLLib2.EGiB.EGB_GrupaRej.powiatyIZwiązkiPowiatowZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.innaOsobaUzytkownikWieczGruntowPowiatow: return GMLLib2.EGiB.EGB_GrupaRej.powiatyIZwiązkiPowiatowZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organGospodZasobemWojewodzkim: return GMLLib2.EGiB.EGB_GrupaRej.wojewodztwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.jednOrganizacyjnaWojew: return GMLLib2.EGiB.EGB_GrupaRej.wojewodztwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.organIJednOrganizZadaniaZarzadcyDrogWoj: return GMLLib2.EGiB.EGB_GrupaRej.wojewodztwa;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.osobaFizUzytkownikWieczGruntowWoj: return GMLLib2.EGiB.EGB_GrupaRej.wojewodztwaZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.wojewodzkaOsobaPrawnaUzytkownikWieczGruntowWoj: return GMLLib2.EGiB.EGB_GrupaRej.wojewodztwaZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.spoldzMieszkUzytkownikWieczGruntowWoj: return GMLLib2.EGiB.EGB_GrupaRej.wojewodztwaZUW;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.innaOsobaUzytkownikWieczGruntowWoj: return GMLLib2.EGiB.EGB_GrupaRej.wojewodztwaZUW;
				// spolkaHandlowa is the only subgroup that produces spolkiPrawaHandlowego.
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.spolkaHandlowa: return GMLLib2.EGiB.EGB_GrupaRej.spolkiPrawaHandlowego;
				// partiaPolityczna and inneOsoby both become innePodmioty.
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.partiaPolityczna: return GMLLib2.EGiB.EGB_GrupaRej.innePodmioty;
				case GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.inneOsoby: return GMLLib2.EGiB.EGB_GrupaRej.innePodmioty;
			}
			// Reached for null and for any subgroup without a case above, so the registration
			// group is left empty.
			return null;
		}
		/// <summary>
		/// Most cases pair members with the same meaning whose names differ between the models. For
		/// example, gruntOrny becomes ArableLand.
		/// </summary>
		public static GMLLib2.EGiB.EGB_OFU? ConvertEnum(GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU? c)
		{
			// A null argument matches no case and reaches the return null at the end of the
			// method. Each listed member returns directly, and the ecological members further down
			// reuse targets already produced by the ordinary uses.
			switch (c)
			{
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntOrny: return GMLLib2.EGiB.EGB_OFU.ArableLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.sad: return GMLLib2.EGiB.EGB_OFU.Orchard;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.lakaTrwala: return GMLLib2.EGiB.EGB_OFU.Ł;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.pastwiskoTrwale: return GMLLib2.EGiB.EGB_OFU.PermanentPasture;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntRolnyZabudowany: return GMLLib2.EGiB.EGB_OFU.BuiltUpAgriculturalLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntPodStawem: return GMLLib2.EGiB.EGB_OFU.LandUnderPond;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntPodRowem: return GMLLib2.EGiB.EGB_OFU.LandUnderDitch;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.rolnyGruntZadrzewionyIZakrzewiony: return GMLLib2.EGiB.EGB_OFU.AgriculturalWoodedLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.las: return GMLLib2.EGiB.EGB_OFU.Forest;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntZadrzewionyIZakrzewiony: return GMLLib2.EGiB.EGB_OFU.WoodedLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.terenMieszkaniowy: return GMLLib2.EGiB.EGB_OFU.ResidentialArea;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.terenPrzemyslowy: return GMLLib2.EGiB.EGB_OFU.IndustrialArea;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.innyTerenZabudowany: return GMLLib2.EGiB.EGB_OFU.OtherBuiltUpArea;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.zurbanizowanyTerenNiezabudowanyLubWTrakcieZabudowy: return GMLLib2.EGiB.EGB_OFU.UrbanUndevelopedArea;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.terenRekreacyjnoWypoczynkowy: return GMLLib2.EGiB.EGB_OFU.RecreationArea;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekKopalny: return GMLLib2.EGiB.EGB_OFU.MiningLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.droga: return GMLLib2.EGiB.EGB_OFU.Road;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.terenKolejowy: return GMLLib2.EGiB.EGB_OFU.RailwayArea;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.innyTerenKomunikacyjny: return GMLLib2.EGiB.EGB_OFU.OtherTransportArea;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntPrzeznaczonyPodBudoweDrogPublLubLiniiKolej: return GMLLib2.EGiB.EGB_OFU.LandReservedForRoadOrRailway;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.nieuzytek: return GMLLib2.EGiB.EGB_OFU.Wasteland;
				// The source member name is Polish, while the target name is
				// English. The two members are paired explicitly because their spellings
				// differ.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntPodWodamiPowierzchniowymiPlynacymi: return GMLLib2.EGiB.EGB_OFU.LandUnderFlowingWater;
				// gruntPodWodamiPowierzchniowymiStojacymi maps to a target with a different name,
				// LandUnderStandingWater. uzytekEkologicznyNaGrunciePodWodaPowierzchniowaStojaca also maps to that target.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntPodWodamiPowierzchniowymiStojacymi: return GMLLib2.EGiB.EGB_OFU.LandUnderStandingWater;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.gruntPodMorskimiWodamiWewnetrznymi: return GMLLib2.EGiB.EGB_OFU.LandUnderInternalSeaWaters;
				// terenRozny becomes MixedArea; it is the last one-to-one pair before the
				// ecological members.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.terenRozny: return GMLLib2.EGiB.EGB_OFU.MixedArea;
				// The ecological uses (values 21 to 30) have no members of their
				// own in the target list. Each is folded onto a named member that another case
				// also produces. uzytekEkologicznyNaGruncieOrnym and gruntOrny, for example,
				// both yield ArableLand.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaGruncieOrnym: return GMLLib2.EGiB.EGB_OFU.ArableLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaPastwiskuTrwalym: return GMLLib2.EGiB.EGB_OFU.PermanentPasture;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaLaceTrwalej: return GMLLib2.EGiB.EGB_OFU.Ł;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaGruncieZadrzewionymIZakrzewionym: return GMLLib2.EGiB.EGB_OFU.WoodedLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaRolnymGruncieZadrzewionymIZakrzewionym: return GMLLib2.EGiB.EGB_OFU.AgriculturalWoodedLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaLesie: return GMLLib2.EGiB.EGB_OFU.Forest;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaGrunciePodWodaPowierzchniowaPlynaca: return GMLLib2.EGiB.EGB_OFU.LandUnderFlowingWater;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaGrunciePodWodaPowierzchniowaStojaca: return GMLLib2.EGiB.EGB_OFU.LandUnderStandingWater;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaGrunciePodRowem: return GMLLib2.EGiB.EGB_OFU.LandUnderDitch;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaNieuzytku: return GMLLib2.EGiB.EGB_OFU.Wasteland;
			}
			// Reached for null and for any land-use member without a case; the use is then dropped
			// rather than replaced by a default such as MixedArea.
			return null;
		}
		/// <summary>
		/// Covers only five land-use members. These are separate enum types from EGB_OFU, so the
		/// OFU cases cannot be reused even where the member names match.
		/// </summary>
		public static GMLLib2.EGiB.EGB_OZU? ConvertEnum(GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU? c)
		{
			switch (c)
			{
				// Same pairing as in the OFU overload (gruntOrny to ArableLand, lakaTrwala to Ł),
				// but on the OZU enums.
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.gruntOrny: return GMLLib2.EGiB.EGB_OZU.ArableLand;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.lakaTrwala: return GMLLib2.EGiB.EGB_OZU.Ł;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.pastwiskoTrwale: return GMLLib2.EGiB.EGB_OZU.PermanentPasture;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.las: return GMLLib2.EGiB.EGB_OZU.Forest;
				case GMLLib.EGiB.DanePrzedmiotowe.EGB_OZU.gruntZadrzewionyIZakrzewiony: return GMLLib2.EGiB.EGB_OZU.WoodedLand;
			}
			// Null and every member besides the five above become null, for example sad, which the
			// OFU overload does map.
			return null;
		}
	}
}

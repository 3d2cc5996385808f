/*
 * Converts EGiB registry records from the GMLLib model into their GMLLib2 counterparts, with one
 * static mapping method per record kind. The enum converters map members by name and return null
 * for anything else, including a null input. The dispatchers for register units and subjects
 * return the mapping of the first populated variant, checked in a fixed order. Versioned feature
 * objects first pass through MapGeneralObject, and each target constructor then receives its
 * shared identifier, lifetime dates, document references and legal-basis references. Links to
 * other objects are carried as XLink references built from an identifier or href rather than
 * converted inline.
 */
using EGiB2 = GMLLib2.EGiB;
using GmlCore = GMLLib2.GML;
using PointGeometry = Temporal.Point;
using UnitGeometry = Temporal.BuildingSurface;
using ContourGeometry = Temporal.PolygonSurface;

namespace Bdot500Conversion {
	using System;
	using System.Collections.Generic;
	using App.Resources;
	using GMLLib;
	using GMLLib.EGiB;
	using GMLLib.EGiB.DanePrzedmiotowe;
	using GMLLib.EGiB.OgolnyObiekt;
	using GMLLib.EGiB.PodstawaPrawna;
	using GMLLib.EGiB.PrawaDoNieruchomosci;
	using GMLLib.EGiB.PunktGraniczny;
	using GMLLib.GML;
	using GMLLib.GML.Geometry;
	using GMLLib.ModelPodstawowy;
	
	public static partial class EgibConverter {
		/// <summary>
		/// Maps ownership kinds member by member; a null or unlisted value yields null, so callers
		/// must accept a missing kind.
		/// </summary>
		public static EGiB2.EGB_RodzajWladania? ConvertEnum(EGB_RodzajWladania? c) {
			switch (c) {
				case EGB_RodzajWladania.uzytkowanieWieczyste:
					return EGiB2.EGB_RodzajWladania.uzytkowanieWieczyste;
				case EGB_RodzajWladania.trwalyZarzad:
					return EGiB2.EGB_RodzajWladania.trwalyZarzad;
				case EGB_RodzajWladania.zarzad:
					return EGiB2.EGB_RodzajWladania.zarzad;
				case EGB_RodzajWladania.uzytkowanie:
					return EGiB2.EGB_RodzajWladania.uzytkowanie;
				case EGB_RodzajWladania.innyRodzajWladania:
					return EGiB2.EGB_RodzajWladania.innyRodzajWladania;
				default:
					return null;
			}
		}

		/// <summary>
		/// Folds the separate permission-kind enum into the target's ownership-kind enum, which
		/// holds these four values next to the ones above; any other value, including null, gives
		/// null.
		/// </summary>
		public static EGiB2.EGB_RodzajWladania? ConvertEnum(EGB_RodzajUprawnien? c) {
			switch (c) {
				case EGB_RodzajUprawnien.wykonywaniePrawaWlasnosciSPIInnychPrawRzeczowych:
					return EGiB2.EGB_RodzajWladania.wykonywaniePrawaWlasnosciSPIInnychPrawRzeczowych;
				case EGB_RodzajUprawnien.gospodarowanieZasobemNieruchomosciSPLubGmPowWoj:
					return EGiB2.EGB_RodzajWladania.gospodarowanieZasobemNieruchomosciSPLubGmPowWoj;
				case EGB_RodzajUprawnien.gospodarowanieGruntemSPPokrytymWodamiPowierzchniowymi:
					return EGiB2.EGB_RodzajWladania.gospodarowanieGruntemSPPokrytymWodamiPowierzchniowymi;
				case EGB_RodzajUprawnien.wykonywanieZadanZarzadcyDrogPub:
					return EGiB2.EGB_RodzajWladania.wykonywanieZadanZarzadcyDrogPub;
				default:
					return null;
			}
		}

		/// <summary>
		/// Treats the source as holding one of three register unit kinds and checks land, then
		/// building, then premises; if several are set the earlier one wins, and with none set the
		/// result is null.
		/// </summary>
		public static EGiB2.EGB_JednostkaRejestrowa MapRegisterUnit(EGB_JednostkaRejestrowa c) {
			if(c == null) return null;
			if(c.Jrg != null) return MapLandRegistryUnit(c.Jrg);
			if(c.Jrb != null) return MapBuildingRegistryUnit(c.Jrb);
			if(c.Jrl != null) return MapPremisesRegistryUnit(c.Jrl);
			return null;
		}
		
		/// <summary>
		/// Uses the same first-match rule in the order natural person, marriage, institution, group
		/// entity; an object with none of them set maps to null.
		/// </summary>
		public static EGiB2.EGB_Podmiot MapSubject(EGB_Podmiot c) {
			if(c == null) return null;
			if(c.OsobaFizyczna5 != null) return ToNaturalPerson(c.OsobaFizyczna5);
			if(c.Malzenstwo4 != null) return ToMarriage(c.Malzenstwo4);
			if(c.Instytucja3 != null) return ToInstitution(c.Instytucja3);
			if(c.PodmiotGrupowy1 != null) return ToGroupEntity(c.PodmiotGrupowy1);
			return null;
		}

		public static GmlCore.Reference<EGiB2.PrezentacjaGraficzna, EGiB2.EGB_OgolnyObiekt> MapObjectReference(BT_ReferencjaDoObiektu c) {
			if(c == null) return null;
			// Only the IIP identifier produces a link: ToGmlid turns it into the xlink target,
			// with the default link type; a reference without one maps to null.
			if(c.IdIIP != null) return new GmlCore.Reference<EGiB2.PrezentacjaGraficzna, EGiB2.EGB_OgolnyObiekt>(new GmlCore.XLink(c.IdIIP.ToGmlid(), default(GmlCore.XLinkType)), LazyStringTable.LazyString594());
			return null;			
		}
		
		/// <summary>
		/// Yields a single reference, not a list: the first element whose IdIIP is set wins and the
		/// rest are ignored, while an empty list or one with no identifiers returns null.
		/// </summary>
		public static GmlCore.Reference<EGiB2.PrezentacjaGraficzna, EGiB2.EGB_OgolnyObiekt> MapObjectReferences(List<BT_ReferencjaDoObiektu> c) {
			if(c == null) return null;
			foreach(var e in c) {
				if(e.IdIIP != null) return new GmlCore.Reference<EGiB2.PrezentacjaGraficzna, EGiB2.EGB_OgolnyObiekt>(new GmlCore.XLink(e.IdIIP.ToGmlid(), default(GmlCore.XLinkType)), LazyStringTable.LazyString594());
			}
			return null;			
		}
		
		public static EGiB2.Etykieta MapLabel(KR_Etykieta c) {
			if(c == null) return null;
			PointGeometry start = null;
			// The label anchor is the first coordinate of Geom, keeping the id, SRS name and
			// dimension of Geom's first member; without coordinates the anchor stays null.
			if(c.Geom?.Coordinates?.Count > 0) start = new PointGeometry(c.Geom.Coordinates[0].X, c.Geom.Coordinates[0].Y, c.Geom[0].GmlId, c.Geom[0].SrsName, c.Geom[0].SrsDimension);
			PointGeometry end = null;
			// The leader end is the second coordinate of Odnosnik, so the reference line needs at
			// least two points; with a single point the end stays null.
			if(((GM_Object)c.Odnosnik)?.Coordinates?.Count > 1) end = new PointGeometry(c.Odnosnik.Coordinates[1].X, c.Odnosnik.Coordinates[1].Y, c.Odnosnik.GmlId, c.Odnosnik.SrsName, c.Odnosnik.SrsDimension);
			// The rotation angle is turned from degrees to radians, so 90 becomes 90 × π/180 ≈
			// 1.5708; a missing angle stays null.
			return new EGiB2.Etykieta(start, c.Justyfikacja, c?.KatObrotu != null ? c.KatObrotu * (Math.PI / 180.0) : null, end, null, c.Tekst, null);
		}

		/// <summary>
		/// Gathers the attributes every versioned object shares so that each feature mapper below
		/// can pass them into its own constructor. Expects c and c.Dokument2 to be non-null, since
		/// ConvertAll is called on the list directly.
		/// </summary>
		private static GeneralObjectState MapGeneralObject(EGB_OgolnyObiekt c) {
			var podstawaWersji = (GmlCore.Reference<EGiB2.EGB_OgolnyObiekt, EGiB2.EGB_Zmiana>) null;
			// The legal bases for creating a version or deleting the object become references by
			// href only; absent ones stay null.
			if(c.PodstawaPrawnaUtworzeniaWersjiObiektu != null) podstawaWersji = new GmlCore.Reference<EGiB2.EGB_OgolnyObiekt, EGiB2.EGB_Zmiana>(
				new GmlCore.XLink(c.PodstawaPrawnaUtworzeniaWersjiObiektu.Href, null), LazyStringTable.LazyString596());
			var podstawaUsuniecia = (GmlCore.Reference<EGiB2.EGB_OgolnyObiekt, EGiB2.EGB_Zmiana>) null;
			if(c.PodstawaPrawnaUsunieciaObiektu != null) podstawaUsuniecia = new GmlCore.Reference<EGiB2.EGB_OgolnyObiekt, EGiB2.EGB_Zmiana>(
				new GmlCore.XLink(c.PodstawaPrawnaUsunieciaObiektu.Href, null), LazyStringTable.LazyString597());
			var ot = (GmlCore.ReferenceList<EGiB2.EGB_OgolnyObiekt, EGiB2.EGB_OperatTechniczny>) null;
			
			return new GeneralObjectState(ConvertIdentifier(c.IdIIP), c.StartObiekt, c.StartWersjaObiekt, c.KoniecWersjaObiekt, c.KoniecObiekt, 
				new GmlCore.ReferenceList<EGiB2.EGB_OgolnyObiekt, EGiB2.EGB_Dokument>(c.Dokument2.ConvertAll<GmlCore.Reference<EGiB2.EGB_OgolnyObiekt, EGiB2.EGB_Dokument>>(ToDocumentObjectRef)),
				ot, podstawaWersji, podstawaUsuniecia
			);
		}
		
		/// <summary>
		/// Attached documents are carried as references built from their hrefs, not converted
		/// again here.
		/// </summary>
		public static EGiB2.EGB_Dokument MapDocument(BT_Dokument c) {
			// Documents do not go through MapGeneralObject, so only their identifier is converted
			// and the remaining fields are copied or enum-converted; ZalacznikDokumentu must be
			// non-null for ConvertAll.
			var xxx = ConvertIdentifier(c.IdIIP);
			return new EGiB2.EGB_Dokument(xxx, c.StartObiekt, c.Tytul, c.NazwaTworcyDokumentu,  c.OpisDokumentu, ConvertEnum(c.RodzajDokumentu), c.SygnaturaDokumentu, c.OznKancelaryjneDokumentu, c.KoniecObiekt, c.DataDokumentu, c.ZasobSieciowy,
				new GmlCore.ReferenceList<EGiB2.EGB_Dokument, EGiB2.EGB_Dokument>(c.ZalacznikDokumentu.ConvertAll<GmlCore.Reference<EGiB2.EGB_Dokument, EGiB2.EGB_Dokument>>(ToDocumentSelfRef))
			);
		}

		public static EGiB2.EGB_OperatTechniczny MapTechnicalOperat(EGB_OperatTechniczny c) {
			// Copies the operat's dates, PZGIK identifier, creator and description directly; only
			// the identifier goes through a conversion.
			var xxx = ConvertIdentifier(c.IdIIP);
			return new EGiB2.EGB_OperatTechniczny(xxx, c.StartObiekt, c.DataPrzyjeciaDoPZGIK, c.DataSporzadzenia, c.IdentyfikatorOperatuWgPZGIK, null, c.KoniecObiekt, c.NazwaTworcy, c.OpisOperatu);
		}

		public static EGiB2.EGB_Zmiana MapChange(EGB_Zmiana c) {
			var xxx = ConvertIdentifier(c.IdIIP);
			// Both the change's documents and its technical operats become reference lists, so
			// Dokument1 and OperatTechniczny must be non-null.
			return new EGiB2.EGB_Zmiana(xxx, c.StartObiekt, c.DataAkceptacjiZmiany, c.DataPrzyjeciaZgloszeniaZmiany, c.NrZmiany, c.OpisZmiany, null, 
				new GmlCore.ReferenceList<EGiB2.EGB_Zmiana, EGiB2.EGB_Dokument>(c.Dokument1.ConvertAll<GmlCore.Reference<EGiB2.EGB_Zmiana, EGiB2.EGB_Dokument>>(ToChangeDocumentRef)),
				new GmlCore.ReferenceList<EGiB2.EGB_Zmiana, EGiB2.EGB_OperatTechniczny>(c.OperatTechniczny.ConvertAll<GmlCore.Reference<EGiB2.EGB_Zmiana, EGiB2.EGB_OperatTechniczny>>(ToChangeTechnicalOperatRef))
			);
		}

		public static EGiB2.EGB_PunktGraniczny MapBoundaryPoint(EGB_PunktGraniczny c) {
			var xxx = MapGeneralObject((EGB_OgolnyObiekt)c);
			string opis = null;
			// The description is taken from the PZGIK identifier of the first technical operat
			// attached to the version's legal basis; with no legal basis or an empty operat list
			// it stays null.
			if(c.PodstawaPrawnaUtworzeniaWersjiObiektu != null && c.PodstawaPrawnaUtworzeniaWersjiObiektu.OperatTechniczny.Count > 0) opis = c.PodstawaPrawnaUtworzeniaWersjiObiektu.OperatTechniczny[0].IdentyfikatorOperatuWgPZGIK;
			string informacje = c.DodatkoweInformacje;
			// Points sourced as ZRD9 get a provenance note: an empty note is replaced by a full
			// sentence, while an existing note such as "abc" becomes "abc", a newline and a
			// shorter sentence.
			if(c.ZrodloDanychZRD == EGB_ZrodloDanychZRD.ZRD9) {
				if(string.IsNullOrEmpty(informacje)) informacje = "Przebieg granicy działki ewidencyjnej ustalony na podstawie danych " +
			"z aktualizacji osnowy geodezyjnej wykonanej dla operatu detaliczno-pomiarowego.";
				else informacje = informacje + Environment.NewLine + "Dane pochodzą z operatu detaliczno-pomiarowego.";
			}
			
			// The shared state from MapGeneralObject supplies the identifier, version dates and
			// references, and the identifier is cast to the IIP identifier type the target
			// expects.
			return new EGiB2.EGB_PunktGraniczny((EGiB2.EGB_IdentyfikatorIIP)xxx.IdIIP, xxx.StartObiekt, xxx.StartWersjaObiekt, (PointGeometry)GeometryConverter.ToGeometry((GM_Object)c.Geometria), c.IdPunktu, 
				ConvertEnum(c.BladPolozeniaWzgledemOsnowy), ConvertEnum(c.KodStabilizacji), xxx.KoniecWersjaObiekt, xxx.KoniecObiekt, xxx.Dokument2, xxx.OperatTechniczny2, xxx.PodstawaUtworzeniaWersjiObiektu, xxx.PodstawaUsunieciaObiektu, ConvertEnum(c.ZrodloDanychZRD), c.OznWMaterialeZrodlowym,
				opis, informacje
			);
		}

		public static EGiB2.EGB_JednostkaEwidencyjna MapRegistrationUnit(EGB_JednostkaEwidencyjna c) {
			var xxx = MapGeneralObject((EGB_OgolnyObiekt)c);
			// Boundary points are carried as references built from their hrefs; the points
			// themselves are converted by MapBoundaryPoint.
			return new EGiB2.EGB_JednostkaEwidencyjna((EGiB2.EGB_IdentyfikatorIIP)xxx.IdIIP, xxx.StartObiekt, xxx.StartWersjaObiekt, c.IdJednostkiEwid, 
				new GmlCore.ReferenceList<EGiB2.EGB_JednostkaEwidencyjna, EGiB2.EGB_PunktGraniczny>(c.PunktGranicyJednostkiEwidencyjnej.ConvertAll<GmlCore.Reference<EGiB2.EGB_JednostkaEwidencyjna, EGiB2.EGB_PunktGraniczny>>(ToRegistrationUnitPointRef)),
				xxx.KoniecWersjaObiekt, xxx.KoniecObiekt, xxx.Dokument2, xxx.OperatTechniczny2, xxx.PodstawaUtworzeniaWersjiObiektu, xxx.PodstawaUsunieciaObiektu, (UnitGeometry)GeometryConverter.ToGeometry((GM_Object)c.Geometria), c.NazwaWlasna
			);
		}

		public static EGiB2.EGB_ObrebEwidencyjny MapRegistrationDistrict(EGB_ObrebEwidencyjny c) {
			var xxx = MapGeneralObject((EGB_OgolnyObiekt)c);
			var ze = (GmlCore.Reference<EGiB2.EGB_ObrebEwidencyjny, EGiB2.EGB_JednostkaEwidencyjna>) null;
			// The unit that holds the district is linked by href with a null title, while most
			// other references here carry a title string.
			if(c.LokalizacjaObrebu != null) ze = new GmlCore.Reference<EGiB2.EGB_ObrebEwidencyjny, EGiB2.EGB_JednostkaEwidencyjna>(
				new GmlCore.XLink(c.LokalizacjaObrebu.Href, null), null);
			return new EGiB2.EGB_ObrebEwidencyjny((EGiB2.EGB_IdentyfikatorIIP)xxx.IdIIP, xxx.StartObiekt, xxx.StartWersjaObiekt, c.IdObrebu, 
				new GmlCore.ReferenceList<EGiB2.EGB_ObrebEwidencyjny, EGiB2.EGB_PunktGraniczny>(c.PunktGranicyObrebu.ConvertAll<GmlCore.Reference<EGiB2.EGB_ObrebEwidencyjny, EGiB2.EGB_PunktGraniczny>>(ToDistrictPointRef)),
				ze, xxx.KoniecWersjaObiekt, xxx.KoniecObiekt, xxx.Dokument2, xxx.OperatTechniczny2, xxx.PodstawaUtworzeniaWersjiObiektu, xxx.PodstawaUsunieciaObiektu, 
				(UnitGeometry)GeometryConverter.ToGeometry((GM_Object)c.Geometria), c.NazwaWlasna
			);
		}
		
		public static EGiB2.EGB_KonturUzytkuGruntowego MapLandUseContour(EGB_KonturUzytkuGruntowego c) {
			var xxx = MapGeneralObject((EGB_OgolnyObiekt)c);
			var ze = (GmlCore.Reference<EGiB2.EGB_KonturUzytkuGruntowego, EGiB2.EGB_ObrebEwidencyjny>) null;
			// The land-use contour links to its district by href; without LokalizacjaUzytku the
			// link is null.
			if(c.LokalizacjaUzytku != null) ze = new GmlCore.Reference<EGiB2.EGB_KonturUzytkuGruntowego, EGiB2.EGB_ObrebEwidencyjny>(
				new GmlCore.XLink(c.LokalizacjaUzytku.Href, null), LazyStringTable.LazyString600());
			return new EGiB2.EGB_KonturUzytkuGruntowego((EGiB2.EGB_IdentyfikatorIIP)xxx.IdIIP, xxx.StartObiekt, xxx.StartWersjaObiekt, (ContourGeometry)GeometryConverter.ToGeometry((GM_Object)c.Geometria), c.IdUzytku, 
				ConvertEnum(c.Ofu), ze, xxx.KoniecWersjaObiekt, xxx.KoniecObiekt, xxx.Dokument2, xxx.OperatTechniczny2, xxx.PodstawaUtworzeniaWersjiObiektu, xxx.PodstawaUsunieciaObiektu
			);
		}
		
	}
}

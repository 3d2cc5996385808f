/*
 * Converts subject-data objects (buildings, building blocks, attached objects, rooms, independent
 * units) and party-data objects (natural persons, marriages, institutions) from the GMLLib EGiB
 * model into their GMLLib2 counterparts. Each method follows the same path. It first runs
 * MapGeneralObject on the source, viewed as its EGB_OgolnyObiekt base, to get the shared identity,
 * lifecycle and document fields. Next it turns each non-null link into a typed Reference built
 * from that link's Href. It then passes everything positionally to the target constructor, with
 * the shared fields always in the order id, start, versionStart, then later versionEnd, end,
 * documents, operats, creationChange, deletionChange. The methods share no state, so they can be
 * called in any order.
 */
using System.Linq;

namespace Bdot500Conversion
{
	public static partial class EgibConverter
	{
		/// <summary>
		/// Assembles the GMLLib2 building from the shared general-object state, the building's own
		/// attributes, its converted area values and geometry, and three kinds of links: plots,
		/// addresses and the registration unit.
		/// </summary>
		public static GMLLib2.EGiB.EGB_Budynek ToBuilding(GMLLib.EGiB.DanePrzedmiotowe.EGB_Budynek source)
		{
			// The 'as' cast only widens to the base type. The state returned here supplies the
			// nine shared arguments that are copied into locals below.
			EgibConverter.GeneralObjectState state=MapGeneralObject(source as GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt);
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Budynek,GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow> unitRef=null;
			// The unit link is optional. When JRdlaBudynku is null the reference stays null and
			// the constructor receives null in its last position. Otherwise only the link's Href
			// is carried over, wrapped in an XLink together with a lazily loaded string from the
			// resource table.
			if((object)(source.JRdlaBudynku)!=null)unitRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Budynek,GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow>(new GMLLib2.GML.XLink(source.JRdlaBudynku.Href),App.Resources.LazyStringTable.LazyString607());
			// Casting through object turns this into a runtime cast. A null IdIIP passes through
			// as null, but an object of any other type throws InvalidCastException.
			var id=(GMLLib2.EGiB.EGB_IdentyfikatorIIP)(object)state.IdIIP;
			var start=state.StartObiekt;
			var versionStart=state.StartWersjaObiekt;
			var versionEnd=state.KoniecWersjaObiekt;
			var end=state.KoniecObiekt;
			var documents=state.Dokument2;
			var operats=state.OperatTechniczny2;
			var creationChange=state.PodstawaUtworzeniaWersjiObiektu;
			var deletionChange=state.PodstawaUsunieciaObiektu;
			// The geometry is cast through object to BuildingSurface at run time, so a converter
			// result of another type throws. The KW list puts the electronic numbers first and
			// keeps duplicates: ["A"] and ["B","C"] give ["A","B","C"]. Both KW sources,
			// DzialkaZabudowanaBudynkiem and AdresBudynku must be non-null, because the List
			// constructor and ConvertAll need an instance. ConvertAll keeps the source order of
			// plots and addresses.
			return new
			GMLLib2.EGiB.EGB_Budynek(id,start,versionStart,source.IdBudynku,ConvertEnum(source.RodzajWgKST),source.LiczbaKondygnacjiNadziemnych,source.LiczbaKondygnacjiPodziemnych,GeometryConverter.ConvertArea(source.PowZabudowy),
			new GMLLib2.GML.ReferenceList<GMLLib2.EGiB.EGB_Budynek,GMLLib2.EGiB.EGB_DzialkaEwidencyjna>(source.DzialkaZabudowanaBudynkiem.ConvertAll(ToBuildingPlotRef)),
			versionEnd,end,documents,operats,creationChange,deletionChange,(Temporal.BuildingSurface)(object)GeometryConverter.ToGeometry(source.Geometria),GeometryConverter.ConvertArea(source.LacznaPowUzytkowaLokaliWyodrebnionych),GeometryConverter.ConvertArea(source.LacznaPowUzytkLokaliNiewyodrebnionych),GeometryConverter.ConvertArea(source.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali),
			null,new System.Collections.Generic.List<System.String>(new System.Collections.Generic.List<System.String>(source.NumerElektronicznejKW).Concat<System.String>(source.NumerKW)).ToList(),
			source.DodatkoweInformacje,new GMLLib2.GML.ReferenceList<GMLLib2.EGiB.EGB_Budynek,GMLLib2.EGiB.EGB_AdresNieruchomosci>(source.AdresBudynku.ConvertAll(ToBuildingAddressRef)),unitRef);
		}
		/// <summary>
		/// Builds the GMLLib2 building block. Its single optional link points to the building, and
		/// its geometry must convert to a PolygonSurface.
		/// </summary>
		public static GMLLib2.EGiB.EGB_BlokBudynku ToBuildingBlock(GMLLib.EGiB.DanePrzedmiotowe.EGB_BlokBudynku source)
		{
			EgibConverter.GeneralObjectState state=MapGeneralObject(source as GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt);
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_BlokBudynku,GMLLib2.EGiB.EGB_Budynek> buildingRef=null;
			// A null BudynekZWyodrebnionymBlokiemBudynku leaves buildingRef null. The block is
			// still created, just without a building link.
			if((object)(source.BudynekZWyodrebnionymBlokiemBudynku)!=null)buildingRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_BlokBudynku,GMLLib2.EGiB.EGB_Budynek>(new GMLLib2.GML.XLink(source.BudynekZWyodrebnionymBlokiemBudynku.Href),App.Resources.LazyStringTable.LazyString608());
			var id=(GMLLib2.EGiB.EGB_IdentyfikatorIIP)(object)state.IdIIP;
			var start=state.StartObiekt;
			var versionStart=state.StartWersjaObiekt;
			var versionEnd=state.KoniecWersjaObiekt;
			var end=state.KoniecObiekt;
			var documents=state.Dokument2;
			var operats=state.OperatTechniczny2;
			var creationChange=state.PodstawaUtworzeniaWersjiObiektu;
			var deletionChange=state.PodstawaUsunieciaObiektu;
			// OznaczenieBloku and the two storey numbers are passed through unchanged and follow
			// the shared trailing fields.
			return new
			GMLLib2.EGiB.EGB_BlokBudynku(id,start,versionStart,(Temporal.PolygonSurface)(object)GeometryConverter.ToGeometry(source.Geometria),ConvertEnum(source.RodzajBloku),buildingRef,versionEnd,end,documents,operats,creationChange,deletionChange,source.OznaczenieBloku,source.NumerNajwyzszejKondygnacji,source.NumerNajnizszejKondygnacji);
		}
		/// <summary>
		/// Converts an object permanently attached to a building. It has two geometries: a surface
		/// outline and a directional polyline.
		/// </summary>
		public static GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem ToPermanentlyAttachedObject(GMLLib.EGiB.DanePrzedmiotowe.EGB_ObiektTrwaleZwiazanyZBudynkiem source)
		{
			EgibConverter.GeneralObjectState state=MapGeneralObject(source as GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt);
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem,GMLLib2.EGiB.EGB_Budynek> buildingRef=null;
			// The building link is built only when BudynekZElementamiTrwaleZwiazanymi is present.
			// Otherwise the constructor receives null.
			if((object)(source.BudynekZElementamiTrwaleZwiazanymi)!=null)buildingRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem,GMLLib2.EGiB.EGB_Budynek>(new GMLLib2.GML.XLink(source.BudynekZElementamiTrwaleZwiazanymi.Href),App.Resources.LazyStringTable.LazyString609());
			var id=(GMLLib2.EGiB.EGB_IdentyfikatorIIP)(object)state.IdIIP;
			var start=state.StartObiekt;
			var versionStart=state.StartWersjaObiekt;
			var versionEnd=state.KoniecWersjaObiekt;
			var end=state.KoniecObiekt;
			var documents=state.Dokument2;
			var operats=state.OperatTechniczny2;
			var creationChange=state.PodstawaUtworzeniaWersjiObiektu;
			var deletionChange=state.PodstawaUsunieciaObiektu;
			// Both geometries go through the same ToGeometry call but are cast to different types.
			// The outline must be a BuildingSurface and PoliliniaKierunkowa a CurveGeometry, or
			// the cast throws.
			return new
			GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem(id,start,versionStart,(Temporal.BuildingSurface)(object)GeometryConverter.ToGeometry(source.Geometria),ConvertEnum(source.RodzajObiektuZwiazanegoZBudynkiem),buildingRef,versionEnd,end,documents,operats,creationChange,deletionChange,(Temporal.CurveGeometry)(object)GeometryConverter.ToGeometry(source.PoliliniaKierunkowa));
		}
		/// <summary>
		/// Converts a room attached to a unit. One source link supplies two values: the building
		/// reference and the building identifier.
		/// </summary>
		public static GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu ToAttachedRoom(GMLLib.EGiB.DanePrzedmiotowe.EGB_PomieszczeniePrzynalezneDoLokalu source)
		{
			EgibConverter.GeneralObjectState state=MapGeneralObject(source as GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt);
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu,GMLLib2.EGiB.EGB_Budynek> buildingRef=null;
			// Only the Href of LokalizacjaPomieszczeniaPrzynaleznego is used for the reference.
			// Its IdBudynku is read separately in the constructor call.
			if((object)(source.LokalizacjaPomieszczeniaPrzynaleznego)!=null)buildingRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu,GMLLib2.EGiB.EGB_Budynek>(new GMLLib2.GML.XLink(source.LokalizacjaPomieszczeniaPrzynaleznego.Href),App.Resources.LazyStringTable.LazyString610());
			var id=(GMLLib2.EGiB.EGB_IdentyfikatorIIP)(object)state.IdIIP;
			var start=state.StartObiekt;
			var versionStart=state.StartWersjaObiekt;
			var versionEnd=state.KoniecWersjaObiekt;
			var end=state.KoniecObiekt;
			var documents=state.Dokument2;
			var operats=state.OperatTechniczny2;
			var creationChange=state.PodstawaUtworzeniaWersjiObiektu;
			var deletionChange=state.PodstawaUsunieciaObiektu;
			// The null-conditional ?.IdBudynku yields null when the location link is absent,
			// matching the null buildingRef instead of throwing.
			return new
			GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu(id,start,versionStart,ConvertEnum(source.RodzajPomieszczeniaPrzynaleznego),GeometryConverter.ConvertArea(source.PowierzchniaPomieszczeniaPrzynaleznego),versionEnd,end,documents,operats,creationChange,deletionChange,source.DodatkoweInformacje,source.LokalizacjaPomieszczeniaPrzynaleznego?.IdBudynku,buildingRef);
		}
		/// <summary>
		/// Converts an independent unit with up to three optional links (registration unit,
		/// building, address), an owned-room list and a combined KW number list.
		/// </summary>
		public static GMLLib2.EGiB.EGB_LokalSamodzielny ToIndependentUnit(GMLLib.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny source)
		{
			EgibConverter.GeneralObjectState state=MapGeneralObject(source as GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt);
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_LokalSamodzielny,GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali> unitRef=null;
			// Each of the three references is built on its own. Any subset of them can be null
			// without affecting the others.
			if((object)(source.JRdlaLokalu)!=null)unitRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_LokalSamodzielny,GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali>(new GMLLib2.GML.XLink(source.JRdlaLokalu.Href),App.Resources.LazyStringTable.LazyString611());
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_LokalSamodzielny,GMLLib2.EGiB.EGB_Budynek> buildingRef=null;
			if((object)(source.BudynekZWyodrebnionymLokalem)!=null)buildingRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_LokalSamodzielny,GMLLib2.EGiB.EGB_Budynek>(new GMLLib2.GML.XLink(source.BudynekZWyodrebnionymLokalem.Href),App.Resources.LazyStringTable.LazyString612());
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_LokalSamodzielny,GMLLib2.EGiB.EGB_AdresNieruchomosci> addressRef=null;
			if((object)(source.AdresLokalu)!=null)addressRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_LokalSamodzielny,GMLLib2.EGiB.EGB_AdresNieruchomosci>(new GMLLib2.GML.XLink(source.AdresLokalu.Href),App.Resources.LazyStringTable.LazyString613());
			var id=(GMLLib2.EGiB.EGB_IdentyfikatorIIP)(object)state.IdIIP;
			var start=state.StartObiekt;
			var versionStart=state.StartWersjaObiekt;
			var versionEnd=state.KoniecWersjaObiekt;
			var end=state.KoniecObiekt;
			var documents=state.Dokument2;
			var operats=state.OperatTechniczny2;
			var creationChange=state.PodstawaUtworzeniaWersjiObiektu;
			var deletionChange=state.PodstawaUsunieciaObiektu;
			var unitId=source.IdLokalu;
			// The unit number comes from the address link object rather than from the unit itself,
			// so it is null whenever AdresLokalu is null.
			var unitNumber=source.AdresLokalu?.NrLokalu;
			// As in ToBuilding, the electronic KW numbers come before NumerKW and both must be
			// non-null. PomieszczeniePrzynalezne2 must also be non-null for ConvertAll, and the
			// owned-room references keep its order.
			return new
			GMLLib2.EGiB.EGB_LokalSamodzielny(id,start,versionStart,unitId,ConvertEnum(source.RodzajLokalu),GeometryConverter.ConvertArea(source.PowUzytkowaLokalu),buildingRef,addressRef,versionEnd,end,documents,operats,creationChange,deletionChange,unitNumber,null,new System.Collections.Generic.List<System.String>(new System.Collections.Generic.List<System.String>(source.NumerElektronicznejKW).Concat<System.String>(source.NumerKW)).ToList(),source.LiczbaPomieszczenPrzynaleznych,GeometryConverter.ConvertArea(source.PowPomieszczenPrzynaleznychDoLokalu),source.NrKondygnacji,source.DodatkoweInformacje,new GMLLib2.GML.ReferenceList<GMLLib2.EGiB.EGB_LokalSamodzielny,GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu>(source.PomieszczeniePrzynalezne2.ConvertAll(ToOwnedRoomRef)),unitRef);
		}
		/// <summary>
		/// Converts a natural person, copying the name parts, parent names and the Pesel value
		/// directly from the source.
		/// </summary>
		public static GMLLib2.EGiB.EGB_OsobaFizyczna ToNaturalPerson(GMLLib.EGiB.DanePodmiotowe.EGB_OsobaFizyczna source)
		{
			EgibConverter.GeneralObjectState state=MapGeneralObject(source as GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt);
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OsobaFizyczna,GMLLib2.EGiB.EGB_AdresPodmiotu> addressRef=null;
			// The residence and correspondence addresses are separate, independent references of
			// the same type. Either one, or both, can be null.
			if((object)(source.AdresOsobyFizycznej)!=null)addressRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OsobaFizyczna,GMLLib2.EGiB.EGB_AdresPodmiotu>(new GMLLib2.GML.XLink(source.AdresOsobyFizycznej.Href),App.Resources.LazyStringTable.LazyString614());
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OsobaFizyczna,GMLLib2.EGiB.EGB_AdresPodmiotu> correspondenceRef=null;
			if((object)(source.AdresDoKoresOsobyFiz)!=null)correspondenceRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OsobaFizyczna,GMLLib2.EGiB.EGB_AdresPodmiotu>(new GMLLib2.GML.XLink(source.AdresDoKoresOsobyFiz.Href),App.Resources.LazyStringTable.LazyString615());
			var id=(GMLLib2.EGiB.EGB_IdentyfikatorIIP)(object)state.IdIIP;
			var start=state.StartObiekt;
			var versionStart=state.StartWersjaObiekt;
			var versionEnd=state.KoniecWersjaObiekt;
			var end=state.KoniecObiekt;
			var documents=state.Dokument2;
			var operats=state.OperatTechniczny2;
			var creationChange=state.PodstawaUtworzeniaWersjiObiektu;
			var deletionChange=state.PodstawaUsunieciaObiektu;
			var firstName=source.PierwszeImie;
			var secondName=source.DrugieImie;
			var surnameFirstPart=source.PierwszyCzlonNazwiska;
			var surnameSecondPart=source.DrugiCzlonNazwiska;
			var fatherName=source.ImieOjca;
			var motherName=source.ImieMatki;
			var pesel=source.Pesel;
			// Note the constructor order: the first name and first surname part come before the
			// enums, while the second surname part precedes the second given name in the optional
			// tail.
			return new
			GMLLib2.EGiB.EGB_OsobaFizyczna(id,start,versionStart,firstName,surnameFirstPart,ConvertEnum(source.Plec),ConvertEnum(source.Status),versionEnd,end,documents,operats,creationChange,deletionChange,surnameSecondPart,secondName,fatherName,motherName,pesel,source.InformacjaOSmierci,addressRef,correspondenceRef);
		}
		/// <summary>
		/// Converts a marriage as two person references plus a status. There is no check that both
		/// links exist or that they differ.
		/// </summary>
		public static GMLLib2.EGiB.EGB_Malzenstwo ToMarriage(GMLLib.EGiB.DanePodmiotowe.EGB_Malzenstwo source)
		{
			EgibConverter.GeneralObjectState state=MapGeneralObject(source as GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt);
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Malzenstwo,GMLLib2.EGiB.EGB_OsobaFizyczna> firstPersonRef=null;
			// OsobaFizyczna2 becomes the first person and OsobaFizyczna3 the second. A missing
			// link leaves only that side null.
			if((object)(source.OsobaFizyczna2)!=null)firstPersonRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Malzenstwo,GMLLib2.EGiB.EGB_OsobaFizyczna>(new GMLLib2.GML.XLink(source.OsobaFizyczna2.Href),App.Resources.LazyStringTable.LazyString616());
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Malzenstwo,GMLLib2.EGiB.EGB_OsobaFizyczna> secondPersonRef=null;
			if((object)(source.OsobaFizyczna3)!=null)secondPersonRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Malzenstwo,GMLLib2.EGiB.EGB_OsobaFizyczna>(new GMLLib2.GML.XLink(source.OsobaFizyczna3.Href),App.Resources.LazyStringTable.LazyString617());
			var id=(GMLLib2.EGiB.EGB_IdentyfikatorIIP)(object)state.IdIIP;
			var start=state.StartObiekt;
			var versionStart=state.StartWersjaObiekt;
			var versionEnd=state.KoniecWersjaObiekt;
			var end=state.KoniecObiekt;
			var documents=state.Dokument2;
			var operats=state.OperatTechniczny2;
			var creationChange=state.PodstawaUtworzeniaWersjiObiektu;
			var deletionChange=state.PodstawaUsunieciaObiektu;
			return new
			GMLLib2.EGiB.EGB_Malzenstwo(id,start,versionStart,firstPersonRef,secondPersonRef,ConvertEnum(source.Status),versionEnd,end,documents,operats,creationChange,deletionChange);
		}
		/// <summary>
		/// Converts an institution. It yields at most one address reference even though the source
		/// has two address links.
		/// </summary>
		public static GMLLib2.EGiB.EGB_Instytucja ToInstitution(GMLLib.EGiB.DanePodmiotowe.EGB_Instytucja source)
		{
			EgibConverter.GeneralObjectState state=MapGeneralObject(source as GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt);
			GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Instytucja,GMLLib2.EGiB.EGB_AdresPodmiotu> addressRef=null;
			// AdresInstytucji wins when present. AdresDoKoresInstytucji is used only when
			// AdresInstytucji is null, and both paths attach the same resource string. With both
			// links set, the second is dropped.
			if((object)(source.AdresInstytucji)!=null)
			addressRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Instytucja,GMLLib2.EGiB.EGB_AdresPodmiotu>(new GMLLib2.GML.XLink(source.AdresInstytucji.Href),App.Resources.LazyStringTable.LazyString618());
			else if((object)addressRef==null)
			{if((object)(source.AdresDoKoresInstytucji)!=null)addressRef=new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Instytucja,GMLLib2.EGiB.EGB_AdresPodmiotu>(new GMLLib2.GML.XLink(source.AdresDoKoresInstytucji.Href),App.Resources.LazyStringTable.LazyString618());}
			var id=(GMLLib2.EGiB.EGB_IdentyfikatorIIP)(object)state.IdIIP;
			var start=state.StartObiekt;
			var versionStart=state.StartWersjaObiekt;
			var versionEnd=state.KoniecWersjaObiekt;
			var end=state.KoniecObiekt;
			var documents=state.Dokument2;
			var operats=state.OperatTechniczny2;
			var creationChange=state.PodstawaUtworzeniaWersjiObiektu;
			var deletionChange=state.PodstawaUsunieciaObiektu;
			// The full and short names are copied as is. Regon is passed directly, and the slot
			// before the address reference receives null.
			var fullName=source.NazwaPelna;
			var shortName=source.NazwaSkrocona;
			return new
			GMLLib2.EGiB.EGB_Instytucja(id,start,versionStart,fullName,ConvertEnum(source.Status),versionEnd,end,documents,operats,creationChange,deletionChange,shortName,source.Regon,null,addressRef);
		}
	}
}

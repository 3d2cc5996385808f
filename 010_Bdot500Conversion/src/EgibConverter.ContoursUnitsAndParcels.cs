/*
 * Converts records from the GMLLib EGiB model into the matching GMLLib2 EGiB types: classification
 * contours, land, building and premises registry units, subject and property addresses, and
 * parcels. Each mapper first calls MapGeneralObject and copies its identifier, lifecycle and
 * version dates, documents, operats and change bases into the target constructor, then adds the
 * type's own fields. Links to other objects become Reference or ReferenceList values built from
 * xlink hrefs, and enums and geometry go through ConvertEnum and GeometryConverter. The two
 * address mappers return null unless the address is linked from the right kind of feature, so one
 * source address can yield a subject address, a property address, both or neither.
 */
using System.Collections.Generic;
using System.Linq;
using App.Resources;
using GMLLib2.EGiB;
using GMLLib2.GML;
using XLink = GMLLib2.GML.XLink;
using EGB_AdresNieruchomosci = GMLLib2.EGiB.EGB_AdresNieruchomosci;
using EGB_AdresPodmiotu = GMLLib2.EGiB.EGB_AdresPodmiotu;
using EGB_DzialkaEwidencyjna = GMLLib2.EGiB.EGB_DzialkaEwidencyjna;
using EGB_JednostkaRejestrowaBudynkow = GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow;
using EGB_JednostkaRejestrowaGruntow = GMLLib2.EGiB.EGB_JednostkaRejestrowaGruntow;
using EGB_JednostkaRejestrowaLokali = GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali;
using EGB_KonturKlasyfikacyjny = GMLLib2.EGiB.EGB_KonturKlasyfikacyjny;

namespace Bdot500Conversion {
  public static partial class EgibConverter {
    /// <summary>
    /// The constructor takes its arguments by position, so the order in the return statement must
    /// follow the GMLLib2 signature; reordering the locals above changes nothing, but reordering
    /// the arguments does.
    /// </summary>
    public static EGB_KonturKlasyfikacyjny MapClassificationContour(GMLLib.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny c)
    {
      // The identifier, dates, documents, operats and change bases below all come from this one
      // call, so a change in how shared fields are mapped reaches every mapper in this file.
      var state = MapGeneralObject(c);
      // With no location link the district stays null; otherwise only the href is kept, wrapped in
      // an XLink together with a string from LazyStringTable.
      var district = c.LokalizacjaKonturu == null ? null : new Reference<EGB_KonturKlasyfikacyjny, EGB_ObrebEwidencyjny>(new XLink(c.LokalizacjaKonturu.Href), LazyStringTable.LazyString601());
      var id = (EGB_IdentyfikatorIIP)state.IdIIP;
      var start = state.StartObiekt;
      var versionStart = state.StartWersjaObiekt;
      var versionEnd = state.KoniecWersjaObiekt;
      var end = state.KoniecObiekt;
      var documents = state.Dokument2;
      var operats = state.OperatTechniczny2;
      var creationChange = state.PodstawaUtworzeniaWersjiObiektu;
      var deletionChange = state.PodstawaUsunieciaObiektu;
      // The explicit cast throws if the converter returns geometry that is not a PolygonSurface.
      var geometry = (Temporal.PolygonSurface)GeometryConverter.ToGeometry(c.Geometria);
      var contourId = c.IdKonturu;
      var landUse = ConvertEnum(c.Ozu);
      var soilClass = ConvertEnum(c.Ozk);
      return new(id, start, versionStart, geometry, contourId, landUse, district, versionEnd, end, documents, operats, creationChange, deletionChange, soilClass);
    }

    /// <summary>
    /// The registry group is not read from the unit itself but from an ownership share that points
    /// at it among the unit's incoming relations.
    /// </summary>
    public static EGB_JednostkaRejestrowaGruntow MapLandRegistryUnit(GMLLib.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow c)
    {
      var state = MapGeneralObject(c);
      var district = c.LokalizacjaJRG == null ? null : new Reference<EGB_JednostkaRejestrowaGruntow, EGB_ObrebEwidencyjny>(new XLink(c.LokalizacjaJRG.Href), LazyStringTable.LazyString602());
      EGB_GrupaRej? group = null;
      // Only the first EGB_UdzialWlasnosci in IncomingRelations is used, so later shares are
      // ignored even if their groups differ; with no share the group stays null.
      var share = c.IncomingRelations.OfType<GMLLib.EGiB.PrawaDoNieruchomosci.EGB_UdzialWlasnosci>().FirstOrDefault();
      if (share != null) {
        // The subgroup wins: a share with both PodgrupaRej and GrupaRejestrowa set yields the
        // converted subgroup, the group is used only when the subgroup is null, and with both null
        // the group stays null.
        if (share.PodgrupaRej != null)
          group = ConvertEnum(share.PodgrupaRej);
        else if (share.GrupaRejestrowa != null)
          group = ConvertEnum(share.GrupaRejestrowa);
      }

      var id = (EGB_IdentyfikatorIIP)state.IdIIP;
      var start = state.StartObiekt;
      var versionStart = state.StartWersjaObiekt;
      var versionEnd = state.KoniecWersjaObiekt;
      var end = state.KoniecObiekt;
      var documents = state.Dokument2;
      var operats = state.OperatTechniczny2;
      var creationChange = state.PodstawaUtworzeniaWersjiObiektu;
      var deletionChange = state.PodstawaUsunieciaObiektu;
      return new(id, start, versionStart, c.IdJednostkiRejestrowej, group, district, versionEnd, end, documents, operats, creationChange, deletionChange);
    }

    /// <summary>
    /// The group is derived exactly as for land registry units, and the unit also carries
    /// references to its related land registry units.
    /// </summary>
    public static EGB_JednostkaRejestrowaBudynkow MapBuildingRegistryUnit(GMLLib.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow c)
    {
      var state = MapGeneralObject(c);
      var district = c.LokalizacjaJRB == null ? null : new Reference<EGB_JednostkaRejestrowaBudynkow, EGB_ObrebEwidencyjny>(new XLink(c.LokalizacjaJRB.Href), LazyStringTable.LazyString603());
      EGB_GrupaRej? group = null;
      var share = c.IncomingRelations.OfType<GMLLib.EGiB.PrawaDoNieruchomosci.EGB_UdzialWlasnosci>().FirstOrDefault();
      if (share != null) {
        if (share.PodgrupaRej != null)
          group = ConvertEnum(share.PodgrupaRej);
        else if (share.GrupaRejestrowa != null)
          group = ConvertEnum(share.GrupaRejestrowa);
      }

      var id = (EGB_IdentyfikatorIIP)state.IdIIP;
      var start = state.StartObiekt;
      var versionStart = state.StartWersjaObiekt;
      var versionEnd = state.KoniecWersjaObiekt;
      var end = state.KoniecObiekt;
      var documents = state.Dokument2;
      var operats = state.OperatTechniczny2;
      var creationChange = state.PodstawaUtworzeniaWersjiObiektu;
      var deletionChange = state.PodstawaUsunieciaObiektu;
      // JRGZwiazanaZJRB goes through List.ConvertAll, so it must be a non-null list; an empty list
      // gives an empty ReferenceList, and each element is mapped by ToRegisterLandBuildingsRef.
      return new(id, start, versionStart, c.IdJednostkiRejestrowej, group, new(c.JRGZwiazanaZJRB.ConvertAll(ToRegisterLandBuildingsRef)), district, versionEnd, end, documents, operats, creationChange, deletionChange);
    }

    /// <summary>
    /// Besides the group, premises units carry their share of the common property as numerator and
    /// denominator, links to land registry units and links to buildings of the common property.
    /// </summary>
    public static EGB_JednostkaRejestrowaLokali MapPremisesRegistryUnit(GMLLib.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali c)
    {
      var state = MapGeneralObject(c);
      var district = c.LokalizacjaJRL == null ? null : new Reference<EGB_JednostkaRejestrowaLokali, EGB_ObrebEwidencyjny>(new XLink(c.LokalizacjaJRL.Href), LazyStringTable.LazyString604());
      EGB_GrupaRej? group = null;
      var share = c.IncomingRelations.OfType<GMLLib.EGiB.PrawaDoNieruchomosci.EGB_UdzialWlasnosci>().FirstOrDefault();
      if (share != null) {
        if (share.PodgrupaRej != null)
          group = ConvertEnum(share.PodgrupaRej);
        else if (share.GrupaRejestrowa != null)
          group = ConvertEnum(share.GrupaRejestrowa);
      }

      var id = (EGB_IdentyfikatorIIP)state.IdIIP;
      var start = state.StartObiekt;
      var versionStart = state.StartWersjaObiekt;
      var versionEnd = state.KoniecWersjaObiekt;
      var end = state.KoniecObiekt;
      var documents = state.Dokument2;
      var operats = state.OperatTechniczny2;
      var creationChange = state.PodstawaUtworzeniaWersjiObiektu;
      var deletionChange = state.PodstawaUsunieciaObiektu;
      var unitId = c.IdJednostkiRejestrowej;
      var unitGroup = group;
      // A value that is not a long, including null, becomes null through default; a long is cast
      // to int?, so 25 stays 25.
      var shareNumerator = c.LicznikUdzialuWNieruchomosciWspolnej is long numerator ? (int?) numerator : default;
      var shareDenominator = c.MianownikUdzialuWNieruchomosciWspolnej is long denominator ? (int?) denominator : default;
      // Both link lists are built with List.ConvertAll, so JRGZwiazanaZJRL and
      // NieruchomoscWspolnaDlaLokalu must be non-null; empty lists give empty reference lists.
      var landUnits = new ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow>(c.JRGZwiazanaZJRL.ConvertAll(ToRegisterLandPremisesRef));
      var commonBuildings = new ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_Budynek>(c.NieruchomoscWspolnaDlaLokalu.ConvertAll(ToPremisesRegisterBuildingRef));
      return new(id, start, versionStart, unitId, unitGroup, shareNumerator, shareDenominator, landUnits, district, versionEnd, end, documents, operats, creationChange, deletionChange, commonBuildings);
    }

    public static EGB_AdresPodmiotu MapSubjectAddress(GMLLib.EGiB.Adres.EGB_Adres c)
    {
      bool isSubjectAddress = false;
      // The scan stops at the first incoming relation of one of the five subject types in the
      // pattern below.
      foreach (GMLLib.GML.FeatureMember g in c.IncomingRelations)
        if (g is GMLLib.EGiB.DanePodmiotowe.EGB_OsobaFizyczna or GMLLib.EGiB.DanePodmiotowe.EGB_Malzenstwo or GMLLib.EGiB.DanePodmiotowe.EGB_Instytucja or GMLLib.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy or GMLLib.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej) {
          isSubjectAddress = true;
          break;
        }

      // A null result means no subject links to this address; MapPropertyAddress runs the same
      // kind of check for property features, so an address linked from both kinds is mapped by
      // each method.
      if (!isSubjectAddress)
        return null;

      var state = MapGeneralObject(c);
      var id = (EGB_IdentyfikatorIIP)state.IdIIP;
      var start = state.StartObiekt;
      var versionStart = state.StartWersjaObiekt;
      var versionEnd = state.KoniecWersjaObiekt;
      var end = state.KoniecObiekt;
      var documents = state.Dokument2;
      var operats = state.OperatTechniczny2;
      var creationChange = state.PodstawaUtworzeniaWersjiObiektu;
      var deletionChange = state.PodstawaUsunieciaObiektu;
      // Subject addresses keep the country and postal code but no geometry or TERYT codes, the
      // reverse of what MapPropertyAddress keeps.
      var country = c.Kraj;
      var locality = c.Miejscowosc;
      var houseNumber = c.NumerPorzadkowy;
      var postalCode = c.KodPocztowy;
      var street = c.Ulica;
      var flatNumber = c.NrLokalu;
      return new(id, start, versionStart, versionEnd, end, documents, operats, creationChange, deletionChange, country, locality, houseNumber, postalCode, street, flatNumber);
    }

    public static EGB_AdresNieruchomosci MapPropertyAddress(GMLLib.EGiB.Adres.EGB_Adres c)
    {
      bool isPropertyAddress = false;
      foreach (GMLLib.GML.FeatureMember g in c.IncomingRelations)
        if (g is GMLLib.EGiB.DanePrzedmiotowe.EGB_Budynek or GMLLib.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna or GMLLib.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny) {
          isPropertyAddress = true;
          break;
        }

      if (!isPropertyAddress)
        return null;

      var state = MapGeneralObject(c);
      var id = (EGB_IdentyfikatorIIP)state.IdIIP;
      var start = state.StartObiekt;
      var versionStart = state.StartWersjaObiekt;
      var versionEnd = state.KoniecWersjaObiekt;
      var end = state.KoniecObiekt;
      var documents = state.Dokument2;
      var operats = state.OperatTechniczny2;
      var creationChange = state.PodstawaUtworzeniaWersjiObiektu;
      var deletionChange = state.PodstawaUsunieciaObiektu;
      var locality = c.Miejscowosc;
      // Address geometry is cast to Point, while contours and parcels cast to PolygonSurface; the cast throws
      // if the converter returns another geometry type.
      var geometry = (Temporal.Point)GeometryConverter.ToGeometry(c.Geometria);
      // Locality and street TERYT codes and the point geometry appear only in property addresses.
      var localityTeryt = c.TerytMiejscowosci;
      var street = c.Ulica;
      var streetTeryt = c.TerytUlicy;
      var houseNumber = c.NumerPorzadkowy;
      var flatNumber = c.NrLokalu;
      return new(id, start, versionStart, locality, versionEnd, end, documents, operats, creationChange, deletionChange, localityTeryt, street, streetTeryt, houseNumber, flatNumber, geometry);
    }

    /// <summary>
    /// Parcels carry the most links of any mapper here: a land registry unit, a district, boundary
    /// points, addresses and land-use classes, plus the area with its accuracy and land register
    /// numbers.
    /// </summary>
    public static EGB_DzialkaEwidencyjna MapParcel(GMLLib.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna c)
    {
      var state = MapGeneralObject(c);
      var landUnit = c.Jrg2 == null ? null : new Reference<EGB_DzialkaEwidencyjna, EGB_JednostkaRejestrowaGruntow>(new XLink(c.Jrg2.Href), LazyStringTable.LazyString605());
      // LokalizacjaDzialki2 is preferred; otherwise LokalizacjaDzialki1 is used through its
      // LokalizacjaArkusza href, and if that link is null the XLink gets a null href instead of
      // the district becoming null. The district is null only when both are null.
      var district = c.LokalizacjaDzialki2 != null ? new Reference<EGB_DzialkaEwidencyjna, EGB_ObrebEwidencyjny>(new XLink(c.LokalizacjaDzialki2.Href), LazyStringTable.LazyString606()) : c.LokalizacjaDzialki1 != null ? new Reference<EGB_DzialkaEwidencyjna, EGB_ObrebEwidencyjny>(new XLink(c.LokalizacjaDzialki1.LokalizacjaArkusza?.Href), LazyStringTable.LazyString606()) : null;
      var id = (EGB_IdentyfikatorIIP)state.IdIIP;
      var start = state.StartObiekt;
      var versionStart = state.StartWersjaObiekt;
      var versionEnd = state.KoniecWersjaObiekt;
      var end = state.KoniecObiekt;
      var documents = state.Dokument2;
      var operats = state.OperatTechniczny2;
      var creationChange = state.PodstawaUtworzeniaWersjiObiektu;
      var deletionChange = state.PodstawaUsunieciaObiektu;
      var parcelId = c.IdDzialki;
      // The area goes through GeometryConverter.ConvertArea, while its accuracy is converted
      // separately with ConvertEnum and passed right after it.
      var area = GeometryConverter.ConvertArea(c.PowierzchniaEwidencyjna);
      var areaAccuracy = ConvertEnum(c.InformacjaODokladnReprezentacjiPola);
      var geometry = (Temporal.PolygonSurface)GeometryConverter.ToGeometry(c.Geometria);
      // Land-use classes are converted by value with ToLandUseClass into a plain List, unlike
      // boundary points and addresses, which become ReferenceLists of links.
      var landUseClasses = new List<EGB_Klasouzytek>(c.KlasouzytekWGranicachDzialki.ConvertAll(ToLandUseClass));
      var boundaryPoints = new ReferenceList<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny>(c.PunktGranicyDzialki.ConvertAll(ToPlotPointRef));
      var addresses = new ReferenceList<EGB_DzialkaEwidencyjna, EGB_AdresNieruchomosci>(c.AdresDzialki.ConvertAll(ToPlotAddressRef));
      // NumerElektronicznejKW entries come first and NumerKW entries after them, with no removal
      // of duplicates: ["A"] and ["B", "A"] give ["A", "B", "A"].
      var landRegisterNumbers = ((string[]) [ ..c.NumerElektronicznejKW, ..c.NumerKW ]).ToList();
      // The literal null fills the eighteenth constructor argument, between deletionChange and the
      // land register numbers, so nothing is supplied for that parameter.
      return new(id, start, versionStart, parcelId, geometry, area, areaAccuracy, landUseClasses, landUnit, boundaryPoints, district, versionEnd, end, documents, operats, creationChange, deletionChange, null, landRegisterNumbers, c.DodatkoweInformacje, addresses);
    }
  }
}

/*
 * Writes an EGiB feature collection to a folder as a set of layers, each named by LookupTable and
 * written through WriteLayer with one shared encoding. ExportEgibLayers goes through obj.Values in
 * a fixed order in three passes. First it writes object layers from ReadFeatures. Then it writes
 * link and value layers from ReadRelationFeatures and ReadValueFeatures. Last it writes dictionary
 * layers that ReadTypeFeatures builds from a .NET type rather than from the data. The last two
 * passes run only when withRelations is true, and each dictionary layer is written only if the
 * collection holds an object type that uses it.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using App.Text;
using GMLLib2.EGiB;
using GMLLib2.GML;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace Bdot.Shapefile
{
    public static partial class BdotShapefileExporter
    {
        /// <summary>
        /// Returns nothing; all of its work is done through the WriteLayer calls. A null enc
        /// becomes Encoding.Default, which is the system ANSI code page on .NET Framework and UTF-8
        /// on .NET Core and later, so the bytes written depend on the runtime. There is no
        /// try/catch, so an exception from any Read call or from WriteLayer stops the export at
        /// that layer, and the layers already written stay in the folder. obj.Values is enumerated
        /// again for every layer and for every presence check in the dictionary region.
        /// </summary>
        public static void ExportEgibLayers(GMLLib2.GML.FeatureCollection obj, string path, System.Text.Encoding enc = null, bool withRelations = true)
        {
            // kodowanie do SHP - Default, a nie UTF8 (wg GeoTools)
            if (enc == null)
                enc = System.Text.Encoding.Default;


            #region obiekty


            // Object layers come first, and each passes true as the third argument of WriteLayer,
            // while relation and dictionary layers pass false. The second argument of ReadFeatures
            // is null for this type and for the others given no template. The remaining types get
            // an empty MultiPoint, MultiLineString or MultiPolygon. The split layers further down
            // show that this template chooses which kind of geometry ReadGeometry returns.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText282()), ReadFeatures<GMLLib2.EGiB.EGB_OperatTechniczny>(obj.Values, null), true, enc); // operaty techniczne


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText283()), ReadFeatures<GMLLib2.EGiB.EGB_Dokument>(obj.Values, null), true, enc); // dokumenty


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText284()), ReadFeatures<GMLLib2.EGiB.EGB_Zmiana>(obj.Values, null), true, enc); // zmiany


            // Boundary points get a null template here, like the descriptive types above, even
            // though they are points.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText285()), ReadFeatures<GMLLib2.EGiB.EGB_PunktGraniczny>(obj.Values, null), true, enc); // punkty graniczne


            // Area types from here on pass MultiPolygon.Empty, so ReadFeatures is asked for
            // polygon geometry for them.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText286()), ReadFeatures<GMLLib2.EGiB.EGB_JednostkaEwidencyjna>(obj.Values, MultiPolygon.Empty), true, enc); // jednostki ewidencyjne


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText287()), ReadFeatures<GMLLib2.EGiB.EGB_ObrebEwidencyjny>(obj.Values, MultiPolygon.Empty), true, enc); // obreby


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText288()), ReadFeatures<GMLLib2.EGiB.EGB_KonturKlasyfikacyjny>(obj.Values, MultiPolygon.Empty), true, enc); // kontury klasyfikacyjne


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText289()), ReadFeatures<GMLLib2.EGiB.EGB_KonturUzytkuGruntowego>(obj.Values, MultiPolygon.Empty), true, enc); // kontury użytków gruntowych


            // The three register-unit layers pass null. Their presence in the collection later
            // controls the EGB_GrupaRej dictionary.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText290()), ReadFeatures<GMLLib2.EGiB.EGB_JednostkaRejestrowaGruntow>(obj.Values, null), true, enc); // jednostki rejestrowe gruntów


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText291()), ReadFeatures<GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow>(obj.Values, null), true, enc); // jednostki rejestrowe budynków


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText292()), ReadFeatures<GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali>(obj.Values, null), true, enc); // jednostki rejestrowe lokali


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText293()), ReadFeatures<GMLLib2.EGiB.EGB_AdresPodmiotu>(obj.Values, null), true, enc); // adresy podmiotów


            // Property addresses pass MultiPoint.Empty, while the party addresses just above pass
            // null, so only this address type is asked for point geometry.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText294()), ReadFeatures<GMLLib2.EGiB.EGB_AdresNieruchomosci>(obj.Values, MultiPoint.Empty), true, enc); // adresy nieruchomości


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText295()), ReadFeatures<GMLLib2.EGiB.EGB_DzialkaEwidencyjna>(obj.Values, MultiPolygon.Empty), true, enc); // działki ewidencyjne


            // Buildings also appear as sources in several relation and value layers below, so
            // their object layer gives those rows something to join to.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText296()), ReadFeatures<GMLLib2.EGiB.EGB_Budynek>(obj.Values, MultiPolygon.Empty), true, enc); // budynki


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText297()), ReadFeatures<GMLLib2.EGiB.EGB_BlokBudynku>(obj.Values, MultiPolygon.Empty), true, enc); // bloki budynku


            // One object type is split over three layers by the kind of its geometries. The
            // point layer takes objects with a point geometry, the next those with a line, and the
            // next those with an area. An object with several kinds appears in each matching
            // layer. An object with none of them appears in no layer at all.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText298()), ReadFeatures<GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem>(obj.Values.Where(q => q is GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem o && !ReadGeometry(o, MultiPoint.Empty).IsEmpty), MultiPoint.Empty), true, enc); // obiekt trwale związany z budynkiem - punkt


            // The line layer uses the same test as the point layer, with MultiLineString.Empty as
            // the template. The same object can still pass both filters.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText299()), ReadFeatures<GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem>(obj.Values.Where(q => q is GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem o && !ReadGeometry(o, MultiLineString.Empty).IsEmpty), MultiLineString.Empty), true, enc); // obiekt trwale związany z budynkiem - linia


            // The area layer reads with MultiPolygon.Empty. Whether an object holding only other
            // kinds of geometry is written depends solely on the IsEmpty result for this template.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText300()), ReadFeatures<GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem>(obj.Values.Where(q => q is GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem o && !ReadGeometry(o, MultiPolygon.Empty).IsEmpty), MultiPolygon.Empty), true, enc); // obiekt trwale związany z budynkiem - środek ciężkości


            // Null templates resume here and run through the share layers.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText301()), ReadFeatures<GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu>(obj.Values, null), true, enc); // pomieszczenia


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText302()), ReadFeatures<GMLLib2.EGiB.EGB_LokalSamodzielny>(obj.Values, null), true, enc); // lokale


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText303()), ReadFeatures<GMLLib2.EGiB.EGB_OsobaFizyczna>(obj.Values, null), true, enc); // osoby fizyczne


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText304()), ReadFeatures<GMLLib2.EGiB.EGB_Malzenstwo>(obj.Values, null), true, enc); // małżeństwa


            // The collection is passed whole; ReadFeatures is given only the type argument to
            // select these objects.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText305()), ReadFeatures<GMLLib2.EGiB.EGB_Instytucja>(obj.Values, null), true, enc); // instytucje (KRS).


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText306()), ReadFeatures<GMLLib2.EGiB.EGB_PodmiotGrupowy>(obj.Values, null), true, enc); // podmioty złożone


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText307()), ReadFeatures<GMLLib2.EGiB.EGB_WspolnotaGruntowa>(obj.Values, null), true, enc); // wspólnota gruntowa


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText308()), ReadFeatures<GMLLib2.EGiB.EGB_UdzialWeWlasnosci>(obj.Values, null), true, enc); // udziały we własności


            // This is the last non-split object layer. EGB_UdzialWeWladaniu later decides whether
            // the EGB_RodzajWladania dictionary is written.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText309()), ReadFeatures<GMLLib2.EGiB.EGB_UdzialWeWladaniu>(obj.Values, null), true, enc); // udziały we władaniu


            // PrezentacjaGraficzna is split the same way: points, lines and areas each
            // feed their own layer. An object that has more than one of these is written more than
            // once, and one that has none is not exported.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText310()), ReadFeatures<GMLLib2.EGiB.PrezentacjaGraficzna>(obj.Values.Where(q => q is GMLLib2.EGiB.PrezentacjaGraficzna p && !ReadGeometry(p, MultiPoint.Empty).IsEmpty), MultiPoint.Empty), true, enc); // PrezentacjaGraficzna - punkty


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText311()), ReadFeatures<GMLLib2.EGiB.PrezentacjaGraficzna>(obj.Values.Where(q => q is GMLLib2.EGiB.PrezentacjaGraficzna p && !ReadGeometry(p, MultiLineString.Empty).IsEmpty), MultiLineString.Empty), true, enc); // PrezentacjaGraficzna - linie


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText312()), ReadFeatures<GMLLib2.EGiB.PrezentacjaGraficzna>(obj.Values.Where(q => q is GMLLib2.EGiB.PrezentacjaGraficzna p && !ReadGeometry(p, MultiPolygon.Empty).IsEmpty), MultiPolygon.Empty), true, enc); // PrezentacjaGraficzna - obszary


            #endregion obiekty


            // Returning here skips the dictionary region as well as the relations. With
            // withRelations false, only the object layers above are written, even if objects that
            // use a dictionary are present.
            if (!withRelations) return;


            #region relacje


            // Source objects here are taken as EGB_OgolnyObiekt. Each row links one such object to
            // one of the documents selected by s.Dokument2. The type is given twice because
            // the generic method takes the filter type and the projected type separately.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText313()), ReadRelationFeatures<GMLLib2.EGiB.EGB_OgolnyObiekt, GMLLib2.EGiB.EGB_OgolnyObiekt, GMLLib2.EGiB.EGB_Dokument>(obj.Values, s => s.Dokument2), false, enc); // relacja OgolnyObiekt->Dokument


            // Uses the same source set as the document link layer, read through OperatTechniczny2,
            // so one object can add rows to both layers.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText314()), ReadRelationFeatures<GMLLib2.EGiB.EGB_OgolnyObiekt, GMLLib2.EGiB.EGB_OgolnyObiekt, GMLLib2.EGiB.EGB_OperatTechniczny>(obj.Values, s => s.OperatTechniczny2), false, enc); // relacja OgolnyObiekt->OperatTechniczny


            // Both ends are EGB_Dokument, read through ZalacznikDokumentu, so the source and
            // target of each row come from the same object layer.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText315()), ReadRelationFeatures<GMLLib2.EGiB.EGB_Dokument, GMLLib2.EGiB.EGB_Dokument, GMLLib2.EGiB.EGB_Dokument>(obj.Values, s => s.ZalacznikDokumentu), false, enc); // relacja DOKUMENT->DOKUMENT


            // EGB_Zmiana reads Dokument1 and OperatTechniczny1. These are different properties
            // from the Dokument2 and OperatTechniczny2 read on EGB_OgolnyObiekt above.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText316()), ReadRelationFeatures<GMLLib2.EGiB.EGB_Zmiana, GMLLib2.EGiB.EGB_Zmiana, GMLLib2.EGiB.EGB_Dokument>(obj.Values, s => s.Dokument1), false, enc); // relacja ZMIANY->DOKUMENT


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText317()), ReadRelationFeatures<GMLLib2.EGiB.EGB_Zmiana, GMLLib2.EGiB.EGB_Zmiana, GMLLib2.EGiB.EGB_OperatTechniczny>(obj.Values, s => s.OperatTechniczny1), false, enc); // relacja ZMIANY->OPERAT


            // JednostkaEwidencyjna, ObrebEwidencyjny and parcels each read their own list of
            // boundary points.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText318()), ReadRelationFeatures<GMLLib2.EGiB.EGB_JednostkaEwidencyjna, GMLLib2.EGiB.EGB_JednostkaEwidencyjna, GMLLib2.EGiB.EGB_PunktGraniczny>(obj.Values, s => s.PunktGranicyJednEwid), false, enc); // relacja JEDNOSTKAEWIDENCYJNA->PUNKTPZ


            // Same pattern as the JednostkaEwidencyjna layer, with PunktGranicyObrebu as the list.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText319()), ReadRelationFeatures<GMLLib2.EGiB.EGB_ObrebEwidencyjny, GMLLib2.EGiB.EGB_ObrebEwidencyjny, GMLLib2.EGiB.EGB_PunktGraniczny>(obj.Values, s => s.PunktGranicyObrebu), false, enc); // relacja OBREBEWIDENCYJNY->PUNKTPZ


            // Parcels feed two relation layers: this one for boundary points and the next for
            // AdresDzialki.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText320()), ReadRelationFeatures<GMLLib2.EGiB.EGB_DzialkaEwidencyjna, GMLLib2.EGiB.EGB_DzialkaEwidencyjna, GMLLib2.EGiB.EGB_PunktGraniczny>(obj.Values, s => s.PunktGranicyDzialki), false, enc); // relacja DZIALKEWIDENCYJNE->PUNKTPZ


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText321()), ReadRelationFeatures<GMLLib2.EGiB.EGB_DzialkaEwidencyjna, GMLLib2.EGiB.EGB_DzialkaEwidencyjna, GMLLib2.EGiB.EGB_AdresNieruchomosci>(obj.Values, s => s.AdresDzialki), false, enc); // relacja DZIALKEWIDENCYJNE->ADRES NIERUCHOMOSCI


            // Buildings feed two relation layers: this one through AdresBudynku and the next
            // through DzialkaZabudowana.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText322()), ReadRelationFeatures<GMLLib2.EGiB.EGB_Budynek, GMLLib2.EGiB.EGB_Budynek, GMLLib2.EGiB.EGB_AdresNieruchomosci>(obj.Values, s => s.AdresBudynku), false, enc); // relacja BUDYNEK->ADRES NIERUCHOMOSCI


            // Here DzialkaZabudowana is projected as links from a building to parcels.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText323()), ReadRelationFeatures<GMLLib2.EGiB.EGB_Budynek, GMLLib2.EGiB.EGB_Budynek, GMLLib2.EGiB.EGB_DzialkaEwidencyjna>(obj.Values, s => s.DzialkaZabudowana), false, enc); // relacja BUDYNEK->DZIALKI


            // The source and target types differ from here on. Each call reads one reference list
            // from the source object.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText324()), ReadRelationFeatures<GMLLib2.EGiB.EGB_LokalSamodzielny, GMLLib2.EGiB.EGB_LokalSamodzielny, GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu>(obj.Values, s => s.PomPrzynalezne), false, enc); // relacja LOKAL->pomieszczenie


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText325()), ReadRelationFeatures<GMLLib2.EGiB.EGB_Instytucja, GMLLib2.EGiB.EGB_Instytucja, GMLLib2.EGiB.EGB_OsobaFizyczna>(obj.Values, s => s.CzlonekZarzaduWspolnoty), false, enc); // relacja INSTYTUCJA->OSOBA FIZYCZNA


            // Both register units for buildings and register units for units link to
            // EGB_JednostkaRejestrowaGruntow, through JRGZwiazanaZJRB and JRGZwiazanaZJRL.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText326()), ReadRelationFeatures<GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow, GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow, GMLLib2.EGiB.EGB_JednostkaRejestrowaGruntow>(obj.Values, s => s.JRGZwiazanaZJRB), false, enc); // relacja JEDNOSTKA BUDYNKOW->JEDNOSTKA GRUNTOW


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText327()), ReadRelationFeatures<GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali, GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali, GMLLib2.EGiB.EGB_JednostkaRejestrowaGruntow>(obj.Values, s => s.JRGZwiazanaZJRL), false, enc); // relacja JEDNOSTKA LOKALI->JEDNOSTKA GRUNTOW


            // The register-unit-for-units type feeds two layers: the grounds link above and this
            // building link through CzescWspolnaDlaLokalu.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText328()), ReadRelationFeatures<GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali, GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali, GMLLib2.EGiB.EGB_Budynek>(obj.Values, s => s.CzescWspolnaDlaLokalu), false, enc); // relacja JEDNOSTKA LOKALI->BUDYNEK


            // EGB_PodmiotGrupowy gets three layers, one each for Instytucja, OsobaFizyczna4 and
            // Malzenstwo3.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText329()), ReadRelationFeatures<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_Instytucja>(obj.Values, s => s.Instytucja), false, enc); // relacja PODMIOT GRUPOWY->INSTYTUCJA


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText330()), ReadRelationFeatures<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_OsobaFizyczna>(obj.Values, s => s.OsobaFizyczna4), false, enc); // relacja PODMIOT GRUPOWY->OSOBA FIZYCZNA


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText331()), ReadRelationFeatures<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_Malzenstwo>(obj.Values, s => s.Malzenstwo3), false, enc); // relacja PODMIOT GRUPOWY->MALZENSTWO


            // EGB_WspolnotaGruntowa likewise gets three layers, through PodmiotUprawniony,
            // MalzenstwoUprawnione and OsobaFizycznaUprawniona.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText332()), ReadRelationFeatures<GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_Instytucja>(obj.Values, s => s.PodmiotUprawniony), false, enc); // relacja WSPOLNOTA GRUNTOWA->INSTYTUCJA


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText333()), ReadRelationFeatures<GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_Malzenstwo>(obj.Values, s => s.MalzenstwoUprawnione), false, enc); // relacja WSPOLNOTA GRUNTOWA->MALZENSTWO


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText334()), ReadRelationFeatures<GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_OsobaFizyczna>(obj.Values, s => s.OsobaFizycznaUprawniona), false, enc); // relacja WSPOLNOTA GRUNTOWA->OSOBA FIZYCZNA


            // ReadValueFeatures writes plain string values instead of links to other objects. Each
            // layer pairs one list with its owner. This layer and the next read different lists of
            // the same kind, DokumentWlasnosci and NumerKW, so each
            // list gets its own layer name.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText335()), ReadValueFeatures<GMLLib2.EGiB.EGB_DzialkaEwidencyjna, string>(obj.Values, s => s.DokumentWlasnosci), false, enc); // relacja DZIALKA->AN POW


            // Uses the same owner type as the layer above, but reads NumerKW. Each parcel
            // therefore adds one row per string in each list, and a parcel with an empty list adds
            // no row there.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText336()), ReadValueFeatures<GMLLib2.EGiB.EGB_DzialkaEwidencyjna, string>(obj.Values, s => s.NumerKW), false, enc); // relacja DZIALKA->AN POW


            // Buildings repeat the DokumentWlasnosci and NumerKW pair. The owner type and a
            // separate layer name keep them apart from the parcel rows.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText337()), ReadValueFeatures<GMLLib2.EGiB.EGB_Budynek, string>(obj.Values, s => s.DokumentWlasnosci), false, enc); // relacja BUDYNEK->AN POW


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText338()), ReadValueFeatures<GMLLib2.EGiB.EGB_Budynek, string>(obj.Values, s => s.NumerKW), false, enc); // relacja BUDYNEK->AN POW


            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText339()), ReadValueFeatures<GMLLib2.EGiB.EGB_LokalSamodzielny, string>(obj.Values, s => s.DokumentWlasnosci), false, enc); // relacja LOKAL->AN POW


            // Units close the DokumentWlasnosci and NumerKW pairs. The document layer that follows
            // wraps OpisDokumentu in a one-item array. A null OpisDokumentu gives an empty array,
            // so that document adds no row.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText340()), ReadValueFeatures<GMLLib2.EGiB.EGB_LokalSamodzielny, string>(obj.Values, s => s.NumerKW), false, enc); // relacja LOKAL->AN POW


            // The text of OpisDokumentu becomes a row tied to its document.
            WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText341()), ReadValueFeatures<GMLLib2.EGiB.EGB_Dokument, string>(obj.Values, s => s.OpisDokumentu == null ? new string[0] : new[] { s.OpisDokumentu }), false, enc); // relacja DOKUMENT->wartości

            #endregion relacje


            #region slowniki


            // Dictionary layers are written only when obj.Values holds at least one object of a
            // type named in the condition. Each OfType().Count() walks the whole collection, and
            // the || stops at the first type found. For example, when parcels are present,
            // buildings, units and rooms are not counted. UOM is shared by those four types, hence
            // the joined test.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_DzialkaEwidencyjna>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_Budynek>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_LokalSamodzielny>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu>().Count() > 0)
            {
                // The second argument of ReadTypeFeatures is true here and for EGB_OFU, EGB_OZU,
                // EGB_OZK, EGB_RodzajBloku, EGB_RodzajObiektu and EGB_RodzajWgKST, and false for
                // the other dictionaries.
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText342()), ReadTypeFeatures(typeof(GMLLib2.GML.UOM), true), false, enc); // Jednostki miar
            }


            // Any one of the three register-unit types is enough to write EGB_GrupaRej.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_JednostkaRejestrowaGruntow>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText343()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_GrupaRej), false), false, enc); // grupy rejestrów
            }


            // EGB_PunktGraniczny is tested three separate times, for EGB_KodStabilizacji,
            // EGB_SpelnienieWarunkowDokladnosciowych and EGB_SposobPozyskania, and each test scans
            // the collection again.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_PunktGraniczny>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText344()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_KodStabilizacji), false), false, enc); // kody stabilizacji
            }


            // EGB_OFU depends only on EGB_KonturUzytkuGruntowego; classification contours do not
            // trigger it.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_KonturUzytkuGruntowego>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText345()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_OFU), true), false, enc); // rodzaj ofu
            }


            // A single EGB_KonturKlasyfikacyjny writes both this EGB_OZU layer and the EGB_OZK
            // layer below, because the two tests are the same.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_KonturKlasyfikacyjny>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText346()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_OZU), true), false, enc); // rodzaj ozu
            }


            if (obj.Values.OfType<GMLLib2.EGiB.EGB_KonturKlasyfikacyjny>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText347()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_OZK), true), false, enc); // rodzaj ozk
            }


            // EGB_Plec is written only for EGB_OsobaFizyczna. Marriages and group parties alone do
            // not trigger it.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_OsobaFizyczna>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText348()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_Plec), false), false, enc); // płeć
            }


            if (obj.Values.OfType<GMLLib2.EGiB.EGB_BlokBudynku>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText349()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_RodzajBloku), true), false, enc); // rodzaj bloku budynku
            }


            if (obj.Values.OfType<GMLLib2.EGiB.EGB_Dokument>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText350()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_RodzajDokumentu), false), false, enc); // rodzaj dokumentu
            }


            if (obj.Values.OfType<GMLLib2.EGiB.EGB_LokalSamodzielny>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText351()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_RodzajLokalu), false), false, enc); // rodzaj lokalu
            }


            // The test is on the object type, not on the split geometry layers. An object with no
            // point, line or area geometry is left out of all three layers, but it still causes
            // this dictionary to be written.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText352()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_RodzajObiektu), true), false, enc); // rodzaj obiektu
            }


            if (obj.Values.OfType<GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText353()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_RodzajPomieszczenia), false), false, enc); // rodzaj pomieszczenia
            }


            // The two share types each trigger their own dictionary: EGB_RodzajPrawa here and
            // EGB_RodzajWladania below.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_UdzialWeWlasnosci>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText354()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_RodzajPrawa), false), false, enc); // rodzaj prawa/sposób korzystania
            }


            // Worked case: a collection holding one EGB_Budynek and one EGB_OsobaFizyczna writes
            // four dictionary layers. These are UOM and EGB_RodzajWgKST from the building, and
            // EGB_Plec and EGB_StatusPodmiotuEwid from the person. Object and relation layers are
            // requested for every type whether or not the collection holds any of that type.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_Budynek>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText355()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_RodzajWgKST), true), false, enc); // rodzaj budynku wg KST
            }


            if (obj.Values.OfType<GMLLib2.EGiB.EGB_UdzialWeWladaniu>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText356()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_RodzajWladania), false), false, enc); // rodzaj wladania
            }


            if (obj.Values.OfType<GMLLib2.EGiB.EGB_PunktGraniczny>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText357()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_SpelnienieWarunkowDokladnosciowych), false), false, enc); // spełnienie warunków dokładnościowych
            }


            if (obj.Values.OfType<GMLLib2.EGiB.EGB_PunktGraniczny>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText358()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_SposobPozyskania), false), false, enc); // sposób pozyskania
            }


            // Any of the five party types is enough to write EGB_StatusPodmiotuEwid.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_OsobaFizyczna>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_Malzenstwo>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_Instytucja>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_PodmiotGrupowy>().Count() > 0 || obj.Values.OfType<GMLLib2.EGiB.EGB_WspolnotaGruntowa>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText359()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_StatusPodmiotuEwid), false), false, enc); // status podmiotu ewidencyjnego
            }


            // EGB_ZapisPowDzialki is the last layer written. An exception here leaves every
            // earlier layer already in place.
            if (obj.Values.OfType<GMLLib2.EGiB.EGB_DzialkaEwidencyjna>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(path, LookupTable.GetText360()), ReadTypeFeatures(typeof(GMLLib2.EGiB.EGB_ZapisPowDzialki), false), false, enc); // zapis powierzchni
            }
            #endregion slowniki

        }

    }



}

// The four groups of the text export that ExportAll runs (EGiB, RCN, GESUT, BDOT500), declared
// nowhere in the first commit and written from their caller: one text file per class present, its
// header line, then one record per object built by the Format overloads.
using App.Text;
using GMLLib2.EGiB;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Bdot.Shapefile
{
    public static partial class ValueFormatter
    {
        /// <summary>
        /// A list of links is written as its hrefs joined by GetText004 into one quoted part, like
        /// the other list overloads; the record builders call it for every reference list.
        /// </summary>
        private static string Format<TOwner, TTarget>(IEnumerable<GMLLib2.GML.Reference<TOwner, TTarget>> values) where TOwner : App.Geometry.IGmlReferenceable where TTarget : App.Geometry.IGmlReferenceable
        {
            // A null reference, or one without an XLink, gives a null href, and string.Join writes
            // null as an empty string, so its position still shows as an empty part between
            // separators. For example, hrefs a, null and b give a, separator, separator, b before
            // the joined text goes to the string overload of Format. An empty list gives an empty
            // string.
            return Format(string.Join(LookupTable.GetText004(), values.Select(reference => reference?.XLink?.Href)));
        }

        /// <summary>
        /// Writes the header and one record per object of T to path. Nothing is written when the
        /// collection holds no object of T. A null encoding falls back to the system ANSI code
        /// page, as in the shapefile export. A class that shares its column layout with an earlier
        /// one takes that class's header.
        /// </summary>
        private static void WriteRecords<T>(GMLLib2.GML.FeatureCollection data, string path, string header, Func<T, string> format, Encoding encoding)
        {
            // OfType<T> keeps the objects that are T, including derived classes, and drops null
            // values. ToList runs format once per object and fixes the record order to the
            // enumeration order of data.Values, so the count check below does not format anything
            // twice.
            var records = data.Values.OfType<T>().Select(format).ToList();
            // With no records the method returns before touching the file system, so no
            // header-only file is produced and any file already at path is left as it is.
            if (records.Count == 0)
                return;
            // File.WriteAllLines creates or overwrites the file and ends every line, the last
            // included, with the platform line terminator. The header is concatenated first, so it
            // is always line one. An exception from the file system, such as a missing folder,
            // propagates to the caller and stops the remaining WriteRecords calls of the group.
            File.WriteAllLines(path, new[] { header }.Concat(records), encoding ?? Encoding.Default);
        }

        /// <summary>
        /// Land-registry (EGiB) records.
        /// </summary>
        private static void ExportFirstGroup(GMLLib2.GML.FeatureCollection data, string outputPath, Encoding encoding, bool flag)
        {
            // Each call passes the method group Format, and the compiler picks the Format overload
            // that accepts T to fill Func<T, string>. A class with no such overload would not
            // compile here. Path and header texts come in adjacent pairs of the lookup table,
            // GetText006 with GetText007 and so on. The calls are independent, so their order only
            // sets the order in which files are written.
            WriteRecords<EGB_OperatTechniczny>(data, Path.Combine(outputPath, LookupTable.GetText006()), LookupTable.GetText007(), Format, encoding);
            WriteRecords<EGB_Dokument>(data, Path.Combine(outputPath, LookupTable.GetText008()), LookupTable.GetText009(), Format, encoding);
            WriteRecords<EGB_Zmiana>(data, Path.Combine(outputPath, LookupTable.GetText010()), LookupTable.GetText011(), Format, encoding);
            WriteRecords<EGB_PunktGraniczny>(data, Path.Combine(outputPath, LookupTable.GetText012()), LookupTable.GetText013(), Format, encoding);
            WriteRecords<EGB_JednostkaEwidencyjna>(data, Path.Combine(outputPath, LookupTable.GetText014()), LookupTable.GetText015(), Format, encoding);
            WriteRecords<EGB_ObrebEwidencyjny>(data, Path.Combine(outputPath, LookupTable.GetText016()), LookupTable.GetText017(), Format, encoding);
            WriteRecords<EGB_KonturUzytkuGruntowego>(data, Path.Combine(outputPath, LookupTable.GetText018()), LookupTable.GetText019(), Format, encoding);
            WriteRecords<EGB_KonturKlasyfikacyjny>(data, Path.Combine(outputPath, LookupTable.GetText020()), LookupTable.GetText021(), Format, encoding);
            WriteRecords<EGB_JednostkaRejestrowaGruntow>(data, Path.Combine(outputPath, LookupTable.GetText022()), LookupTable.GetText023(), Format, encoding);
            WriteRecords<EGB_JednostkaRejestrowaBudynkow>(data, Path.Combine(outputPath, LookupTable.GetText024()), LookupTable.GetText025(), Format, encoding);
            WriteRecords<EGB_JednostkaRejestrowaLokali>(data, Path.Combine(outputPath, LookupTable.GetText026()), LookupTable.GetText027(), Format, encoding);
            // Subject addresses and property addresses are separate classes and go to separate
            // files with their own headers.
            WriteRecords<EGB_AdresPodmiotu>(data, Path.Combine(outputPath, LookupTable.GetText028()), LookupTable.GetText029(), Format, encoding);
            WriteRecords<EGB_AdresNieruchomosci>(data, Path.Combine(outputPath, LookupTable.GetText030()), LookupTable.GetText031(), Format, encoding);
            WriteRecords<EGB_DzialkaEwidencyjna>(data, Path.Combine(outputPath, LookupTable.GetText032()), LookupTable.GetText033(), Format, encoding);
            WriteRecords<EGB_Budynek>(data, Path.Combine(outputPath, LookupTable.GetText034()), LookupTable.GetText035(), Format, encoding);
            WriteRecords<EGB_BlokBudynku>(data, Path.Combine(outputPath, LookupTable.GetText036()), LookupTable.GetText037(), Format, encoding);
            WriteRecords<EGB_ObiektTrwaleZwiazanyZBudynkiem>(data, Path.Combine(outputPath, LookupTable.GetText038()), LookupTable.GetText039(), Format, encoding);
            WriteRecords<EGB_PomieszczeniePrzynalezneDoLokalu>(data, Path.Combine(outputPath, LookupTable.GetText040()), LookupTable.GetText041(), Format, encoding);
            WriteRecords<EGB_LokalSamodzielny>(data, Path.Combine(outputPath, LookupTable.GetText042()), LookupTable.GetText043(), Format, encoding);
            // Natural persons, marriages, institutions, group subjects and land communities each
            // get a file only if present, so an export with no subject data produces none of these
            // five files.
            WriteRecords<EGB_OsobaFizyczna>(data, Path.Combine(outputPath, LookupTable.GetText044()), LookupTable.GetText045(), Format, encoding);
            WriteRecords<EGB_Malzenstwo>(data, Path.Combine(outputPath, LookupTable.GetText046()), LookupTable.GetText047(), Format, encoding);
            WriteRecords<EGB_Instytucja>(data, Path.Combine(outputPath, LookupTable.GetText048()), LookupTable.GetText049(), Format, encoding);
            WriteRecords<EGB_PodmiotGrupowy>(data, Path.Combine(outputPath, LookupTable.GetText050()), LookupTable.GetText051(), Format, encoding);
            WriteRecords<EGB_WspolnotaGruntowa>(data, Path.Combine(outputPath, LookupTable.GetText052()), LookupTable.GetText053(), Format, encoding);
            WriteRecords<EGB_UdzialWeWlasnosci>(data, Path.Combine(outputPath, LookupTable.GetText054()), LookupTable.GetText055(), Format, encoding);
            WriteRecords<EGB_UdzialWeWladaniu>(data, Path.Combine(outputPath, LookupTable.GetText056()), LookupTable.GetText057(), Format, encoding);
            // This unqualified PrezentacjaGraficzna is written with header GetText059. The
            // utility-network group uses that same header for GMLLib2.GESUT.PrezentacjaGraficzna,
            // but writes it to a different path (GetText058 here versus GetText177 there).
            WriteRecords<PrezentacjaGraficzna>(data, Path.Combine(outputPath, LookupTable.GetText058()), LookupTable.GetText059(), Format, encoding);
        }
        /// <summary>
        /// Real-estate price register (RCN) records.
        /// </summary>
        private static void ExportSecondGroup(GMLLib2.GML.FeatureCollection data, string outputPath, Encoding encoding, bool flag)
        {
            // The price-register classes follow the same pattern with GetText115 to GetText128.
            // Each one has its own header, unlike several classes of the utility-network group.
            WriteRecords<GMLLib2.RCN.RCN_Adres>(data, Path.Combine(outputPath, LookupTable.GetText115()), LookupTable.GetText116(), Format, encoding);
            WriteRecords<GMLLib2.RCN.RCN_Dokument>(data, Path.Combine(outputPath, LookupTable.GetText117()), LookupTable.GetText118(), Format, encoding);
            WriteRecords<GMLLib2.RCN.RCN_Lokal>(data, Path.Combine(outputPath, LookupTable.GetText119()), LookupTable.GetText120(), Format, encoding);
            WriteRecords<GMLLib2.RCN.RCN_Budynek>(data, Path.Combine(outputPath, LookupTable.GetText121()), LookupTable.GetText122(), Format, encoding);
            WriteRecords<GMLLib2.RCN.RCN_Dzialka>(data, Path.Combine(outputPath, LookupTable.GetText123()), LookupTable.GetText124(), Format, encoding);
            WriteRecords<GMLLib2.RCN.RCN_Nieruchomosc>(data, Path.Combine(outputPath, LookupTable.GetText125()), LookupTable.GetText126(), Format, encoding);
            WriteRecords<GMLLib2.RCN.RCN_Transakcja>(data, Path.Combine(outputPath, LookupTable.GetText127()), LookupTable.GetText128(), Format, encoding);
        }
        /// <summary>
        /// Utility-network (GESUT) records.
        /// </summary>
        private static void ExportThirdGroup(GMLLib2.GML.FeatureCollection data, string outputPath, Encoding encoding, bool flag)
        {
            WriteRecords<GMLLib2.GESUT.GES_Rzedna>(data, Path.Combine(outputPath, LookupTable.GetText145()), LookupTable.GetText146(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_PrzewodCieplowniczy>(data, Path.Combine(outputPath, LookupTable.GetText147()), LookupTable.GetText148(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_PrzewodElektroenergetyczny>(data, Path.Combine(outputPath, LookupTable.GetText149()), LookupTable.GetText150(), Format, encoding);
            // Gas conduits reuse the heat conduit header GetText148, as do special and water
            // conduits below, so these four files share one column layout. Electric, sewer,
            // unidentified and telecom conduits have headers of their own.
            WriteRecords<GMLLib2.GESUT.GES_PrzewodGazowy>(data, Path.Combine(outputPath, LookupTable.GetText151()), LookupTable.GetText148(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_PrzewodKanalizacyjny>(data, Path.Combine(outputPath, LookupTable.GetText152()), LookupTable.GetText153(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_PrzewodNiezidentyfikowany>(data, Path.Combine(outputPath, LookupTable.GetText154()), LookupTable.GetText155(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_PrzewodSpecjalny>(data, Path.Combine(outputPath, LookupTable.GetText156()), LookupTable.GetText148(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_PrzewodTelekomunikacyjny>(data, Path.Combine(outputPath, LookupTable.GetText157()), LookupTable.GetText158(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_PrzewodWodociagowy>(data, Path.Combine(outputPath, LookupTable.GetText159()), LookupTable.GetText148(), Format, encoding);
            // The two accompanying-device classes have their own headers, GetText161 and
            // GetText163.
            WriteRecords<GMLLib2.GESUT.GES_InneUrzadzeniaTowarzyszace>(data, Path.Combine(outputPath, LookupTable.GetText160()), LookupTable.GetText161(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_UrzadzeniaTowarzyszczaceLiniowe>(data, Path.Combine(outputPath, LookupTable.GetText162()), LookupTable.GetText163(), Format, encoding);
            // From the heat-network devices through the unidentified devices, all eight device
            // classes share header GetText165. Changing the record layout of one of them leaves
            // that header out of step unless all eight Format overloads change together.
            WriteRecords<GMLLib2.GESUT.GES_UrzadzeniaSiecCieplownicza>(data, Path.Combine(outputPath, LookupTable.GetText164()), LookupTable.GetText165(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_UrzadzeniaSiecElektroenergetyczna>(data, Path.Combine(outputPath, LookupTable.GetText166()), LookupTable.GetText165(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_UrzadzeniaSiecGazowa>(data, Path.Combine(outputPath, LookupTable.GetText167()), LookupTable.GetText165(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_UrzadzeniaSiecKanalizacyjna>(data, Path.Combine(outputPath, LookupTable.GetText168()), LookupTable.GetText165(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna>(data, Path.Combine(outputPath, LookupTable.GetText169()), LookupTable.GetText165(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_UrzadzeniaSiecWodociagowa>(data, Path.Combine(outputPath, LookupTable.GetText170()), LookupTable.GetText165(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_UrzadzeniaTechniczneSieciSpecjalnej>(data, Path.Combine(outputPath, LookupTable.GetText171()), LookupTable.GetText165(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.GES_UrzadzenieNiezidentyfikowane>(data, Path.Combine(outputPath, LookupTable.GetText172()), LookupTable.GetText165(), Format, encoding);
            WriteRecords<GMLLib2.GESUT.PrezentacjaGraficzna>(data, Path.Combine(outputPath, LookupTable.GetText177()), LookupTable.GetText059(), Format, encoding);
        }
        /// <summary>
        /// Topographic (BDOT500) records.
        /// </summary>
        private static void ExportFourthGroup(GMLLib2.GML.FeatureCollection data, string outputPath, Encoding encoding, bool flag)
        {
            // Topographic elevations open the group with their own header, GetText200. The other
            // classes of this group also have their own headers, except land development, which
            // reuses the sports and recreation header.
            WriteRecords<GMLLib2.BDOT500.OT_Rzedna>(data, Path.Combine(outputPath, LookupTable.GetText199()), LookupTable.GetText200(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_BudynekNiewykazanyWEGIB>(data, Path.Combine(outputPath, LookupTable.GetText201()), LookupTable.GetText202(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_BlokBudynku>(data, Path.Combine(outputPath, LookupTable.GetText203()), LookupTable.GetText204(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_ObiektTrwaleZwiazanyZBudynkami>(data, Path.Combine(outputPath, LookupTable.GetText205()), LookupTable.GetText206(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_Budowle>(data, Path.Combine(outputPath, LookupTable.GetText207()), LookupTable.GetText208(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_Komunikacja>(data, Path.Combine(outputPath, LookupTable.GetText209()), LookupTable.GetText210(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_Ogrodzenia>(data, Path.Combine(outputPath, LookupTable.GetText211()), LookupTable.GetText212(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_Skarpa>(data, Path.Combine(outputPath, LookupTable.GetText213()), LookupTable.GetText214(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_SportIRekreacja>(data, Path.Combine(outputPath, LookupTable.GetText215()), LookupTable.GetText216(), Format, encoding);
            WriteRecords<GMLLib2.BDOT500.OT_Wody>(data, Path.Combine(outputPath, LookupTable.GetText217()), LookupTable.GetText218(), Format, encoding);
            // Land development uses header GetText216, written above for sports and recreation, so
            // both files share one column layout.
            WriteRecords<GMLLib2.BDOT500.OT_ZagospodarowanieTerenu>(data, Path.Combine(outputPath, LookupTable.GetText219()), LookupTable.GetText216(), Format, encoding);
        }
    }
}

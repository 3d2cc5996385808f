/*
 * Wraps one EGB_Malzenstwo record and flattens it into string-valued properties that a grid or
 * property browser can show as columns. Each value is read on demand from the public Record field
 * through chains of null-conditional accesses. Nothing is cached, and a missing link anywhere in a
 * chain yields null instead of an exception. The properties form two mirrored blocks: one follows
 * the OsobaFizyczna2 reference and one follows OsobaFizyczna3. Each block exposes the person's
 * reference text, identifier, names, parents' names, PESEL, death information and two addresses.
 * Attributes set captions, grouping, column order, width and default visibility; the conversion
 * operator and constructor create views, and ToString joins the two person summaries.
 */
using App.DataBrowser;
using App.Resources;
using EgibReference;
using GMLLib2.EGiB;
using System.ComponentModel;
using System.Resources;

namespace Cadastre
{
  /// <summary>
  /// DisplayName and Category give the type its caption and group when it is browsed, while the
  /// attributes on each property below describe one column. The class derives from EgibObject,
  /// which supplies the DescribeReference helper used by the two person summary columns and
  /// declares the FeatureMember member overridden here.
  /// </summary>
  [DisplayName("Małżeństwo")]
  [Category("Ewidencja gruntów i budynków")]
  public class MarriageView : EgibObject
  {
    /// <summary>
    /// The wrapped record. Every property reads it live, so assigning a different record changes
    /// all column values at once. It is public and mutable, and the constructor does not check it
    /// for null; the chained columns then simply return null.
    /// </summary>
    public GMLLib2.EGiB.EGB_Malzenstwo Record;
    /// <summary>
    /// Browsable(false) keeps this member out of the generated columns. It returns Record cast to
    /// the GML FeatureMember type, so base-class code can reach the record without knowing the
    /// marriage type.
    /// </summary>
    [Browsable(false)]
    public override GMLLib2.GML.FeatureMember FeatureMember => (GMLLib2.GML.FeatureMember) this.Record;
    /// <summary>
    /// Summary column for the person held in the OsobaFizyczna2 reference, shown by default because
    /// it has no Visible(false). The reference, which is null when Record is null, is passed to the
    /// inherited DescribeReference with the record and person types as type arguments, so that
    /// helper decides the text.
    /// </summary>
    [Browsable(true)]
    [ExControls.DisplayIndex(10)]
    [Category("Referencje")]
    [DisplayName("ŻONA")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa")]
    [ExControls.ColumnWidth(200)]
    public string OsobaFizyczna2 => this.DescribeReference<GMLLib2.EGiB.EGB_Malzenstwo, GMLLib2.EGiB.EGB_OsobaFizyczna>(this.Record?.OsobaFizyczna2);
    /// <summary>
    /// Follows the reference to its TargetObject and resolves that object's IdIIP with
    /// ResolveLocalId(true). If Record, the reference, its target or IdIIP is null, the column is
    /// null.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(11)]
    [Category("Referencje")]
    [DisplayName("ŻONA (IIP)")]
    [Description("Identyfikator IIP osoby fizycznej płci żeńskiej, wchodzącej w skład małżeństwa")]
    [ExControls.ColumnWidth(450)]
    public string OsobaFizyczna2IIP => this.Record?.OsobaFizyczna2?.TargetObject?.IdIIP?.ResolveLocalId(true);
    /// <summary>
    /// From here to the PESEL column, each property copies one plain field of the referenced person
    /// and sits in the Atrybuty category, apart from the reference-derived columns in Referencje.
    /// Example: a record whose OsobaFizyczna2 is set but whose TargetObject is null yields null
    /// here rather than throwing.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(12)]
    [Category("Atrybuty")]
    [DisplayName("ŻONA (PIERWSZE IMIĘ)")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa (pierwsze imię)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna2PierwszeImie => this.Record?.OsobaFizyczna2?.TargetObject?.PierwszeImie;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(13)]
    [Category("Atrybuty")]
    [DisplayName("ŻONA (DRUGIE IMIĘ)")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa (drugie imię)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna2DrugieImie => this.Record?.OsobaFizyczna2?.TargetObject?.DrugieImie;
    /// <summary>
    /// First part of a possibly two-part surname; the second part has its own column, and the two
    /// are never combined in this class.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(14)]
    [Category("Atrybuty")]
    [DisplayName("ŻONA (PIERWSZY CZŁON NAZWISKA)")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa (pierwszy człon nazwiska)")]
    [ExControls.ColumnWidth(250)]
    public string OsobaFizyczna2PierwszyCzlonNazwiska => this.Record?.OsobaFizyczna2?.TargetObject?.PierwszyCzlonNazwiska;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(15)]
    [Category("Atrybuty")]
    [DisplayName("ŻONA (DRUGI CZŁON NAZWISKA)")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa (drugi człon nazwiska)")]
    [ExControls.ColumnWidth(250)]
    public string OsobaFizyczna2DrugiCzlonNazwiska => this.Record?.OsobaFizyczna2?.TargetObject?.DrugiCzlonNazwiska;
    /// <summary>
    /// The parents' names are returned exactly as the person record stores them, null included; no
    /// default text is substituted.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(16)]
    [Category("Atrybuty")]
    [DisplayName("ŻONA (IMIĘ OJCA)")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa (imię ojca)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna2ImieOjca => this.Record?.OsobaFizyczna2?.TargetObject?.ImieOjca;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(17)]
    [Category("Atrybuty")]
    [DisplayName("ŻONA (IMIĘ MATKI)")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa (imię matki)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna2ImieMatki => this.Record?.OsobaFizyczna2?.TargetObject?.ImieMatki;
    /// <summary>
    /// Returned as stored in the person record, with no formatting or validation applied here.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(18)]
    [Category("Atrybuty")]
    [DisplayName("ŻONA (PESEL)")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa (pesel)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna2Pesel => this.Record?.OsobaFizyczna2?.TargetObject?.Pesel;
    /// <summary>
    /// DisplayIndex jumps from 18 to 21 here, so indices 19 and 20 are not used by any property in
    /// this class.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(21)]
    [Category("Atrybuty")]
    [DisplayName("ŻONA (INFORMACJA O ŚMIERCI)")]
    [Description("Osoba fizyczna płci żeńskiej, wchodząca w skład małżeństwa (informacja o śmierci)")]
    [ExControls.ColumnWidth(250)]
    public string OsobaFizyczna2InformacjaOSmierci => this.Record?.OsobaFizyczna2?.TargetObject?.InformacjaOSmierci;
    /// <summary>
    /// Summary of the person's AdresZameldowania target: it is cast to EGB_AdresPodmiotuData and
    /// turned into text by that type's ToString. The ?. after the cast means a null anywhere up to
    /// the target gives null instead of an exception.
    /// </summary>
    [Browsable(true)]
    [ExControls.DisplayIndex(22)]
    [Category("Referencje")]
    [DisplayName("ADRES ŻONY")]
    [Description("Adres żony")]
    [ExControls.ColumnWidth(200)]
    public string AdresZony => ((EGB_AdresPodmiotuData) this.Record?.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject)?.ToString();
    /// <summary>
    /// This and the following columns split the same AdresZameldowania target into identifier,
    /// country, locality, postal code, street, house number and unit number. Each is read straight
    /// from the target, without the cast that the summary column above uses.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(23)]
    [Category("Referencje")]
    [DisplayName("ADRES ŻONY (IIP)")]
    [Description("Identyfikator IIP adresu żony")]
    [ExControls.ColumnWidth(450)]
    public string AdresZonyIIP => this.Record?.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject?.IdIIP?.ResolveLocalId(true);
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(24)]
    [Category("Referencje")]
    [DisplayName("ADRES ŻONY (KRAJ)")]
    [Description("Adres żony (kraj)")]
    [ExControls.ColumnWidth(150)]
    public string AdresZonyKraj => this.Record?.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject?.Kraj;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(25)]
    [Category("Referencje")]
    [DisplayName("ADRES ŻONY (MIEJSCOWOŚĆ)")]
    [Description("Adres żony (miejscowość)")]
    [ExControls.ColumnWidth(200)]
    public string AdresZonyMiejscowosc => this.Record?.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject?.Miejscowosc;
    /// <summary>
    /// Postal code returned as stored; no formatting is applied.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(26)]
    [Category("Referencje")]
    [DisplayName("ADRES ŻONY (KOD POCZTOWY)")]
    [Description("Adres żony (kod pocztowy)")]
    [ExControls.ColumnWidth(100)]
    public string AdresZonyKodPocztowy => this.Record?.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject?.KodPocztowy;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(27)]
    [Category("Referencje")]
    [DisplayName("ADRES ŻONY (ULICA)")]
    [Description("Adres żony (ulica)")]
    [ExControls.ColumnWidth(250)]
    public string AdresZonyUlica => this.Record?.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject?.Ulica;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(28)]
    [Category("Referencje")]
    [DisplayName("ADRES ŻONY (NR PORZĄDKOWY)")]
    [Description("Adres żony (nr porządkowy)")]
    [ExControls.ColumnWidth(100)]
    public string AdresZonyNumerPorzadkowy => this.Record?.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject?.NumerPorzadkowy;
    /// <summary>
    /// Unit number is kept apart from the house-number column, so each shows exactly what its own
    /// field holds.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(29)]
    [Category("Referencje")]
    [DisplayName("ADRES ŻONY (NR LOKALU)")]
    [Description("Adres żony (nr lokalu)")]
    [ExControls.ColumnWidth(100)]
    public string AdresZonyNumerLokalu => this.Record?.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject?.NumerLokalu;
    /// <summary>
    /// This block reads the person's AdresStalegoPobytu reference, the second address the person
    /// record holds, instead of AdresZameldowania. The summary uses the same cast-then-ToString
    /// pattern as the first address block, so the two blocks can show different addresses for one
    /// person.
    /// </summary>
    [Browsable(true)]
    [ExControls.DisplayIndex(30)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES ŻONY")]
    [Description("Adres do korespondencji żony")]
    [ExControls.ColumnWidth(200)]
    public string AdresKorespondencyjnyZony => ((EGB_AdresPodmiotuData) this.Record?.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject)?.ToString();
    /// <summary>
    /// Identifier of the AdresStalegoPobytu target, resolved the same way as the person's own IIP
    /// column and null when any link is missing.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(31)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES ŻONY (IIP)")]
    [Description("Identyfikator IIP adresu do korespondencji żony")]
    [ExControls.ColumnWidth(450)]
    public string AdresKorespondencyjnyZonyIIP => this.Record?.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject?.IdIIP?.ResolveLocalId(true);
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(32)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES ŻONY (KRAJ)")]
    [Description("Adres korespondencyjny żony (kraj)")]
    [ExControls.ColumnWidth(150)]
    public string AdresKorespondencyjnyZonyKraj => this.Record?.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject?.Kraj;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(33)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES ŻONY (MIEJSCOWOŚĆ)")]
    [Description("Adres korespondencyjny żony (miejscowość)")]
    [ExControls.ColumnWidth(200)]
    public string AdresKorespondencyjnyZonyMiejscowosc => this.Record?.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject?.Miejscowosc;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(34)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES ŻONY (KOD POCZTOWY)")]
    [Description("Adres korespondencyjny żony (kod pocztowy)")]
    [ExControls.ColumnWidth(100)]
    public string AdresKorespondencyjnyZonyKodPocztowy => this.Record?.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject?.KodPocztowy;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(35)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES ŻONY (ULICA)")]
    [Description("Adres korespondencyjny żony (ulica)")]
    [ExControls.ColumnWidth(250)]
    public string AdresKorespondencyjnyZonyUlica => this.Record?.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject?.Ulica;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(36)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES ŻONY (NR PORZĄDKOWY)")]
    [Description("Adres korespondencyjny żony (nr porządkowy)")]
    [ExControls.ColumnWidth(100)]
    public string AdresKorespondencyjnyZonyNumerPorzadkowy => this.Record?.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject?.NumerPorzadkowy;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(37)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES ŻONY (NR LOKALU)")]
    [Description("Adres korespondencyjny żony (nr lokalu)")]
    [ExControls.ColumnWidth(100)]
    public string AdresKorespondencyjnyZonyNumerLokalu => this.Record?.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject?.NumerLokalu;
    /// <summary>
    /// Second half of the view. From here on, every property mirrors the first block but starts
    /// from OsobaFizyczna3. Each column's DisplayIndex is exactly 28 higher than its counterpart's
    /// (10 becomes 38, 37 becomes 65), so all of these columns follow the first person's. Like the
    /// other summary columns, this one has no Visible(false).
    /// </summary>
    [Browsable(true)]
    [ExControls.DisplayIndex(38)]
    [Category("Referencje")]
    [DisplayName("MĄŻ")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa")]
    [ExControls.ColumnWidth(200)]
    public string OsobaFizyczna3 => this.DescribeReference<GMLLib2.EGiB.EGB_Malzenstwo, GMLLib2.EGiB.EGB_OsobaFizyczna>(this.Record?.OsobaFizyczna3);
    /// <summary>
    /// Null when Record, OsobaFizyczna3, its target or IdIIP is missing; otherwise the result of
    /// ResolveLocalId(true) on that identifier.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(39)]
    [Category("Referencje")]
    [DisplayName("MĄŻ (IIP)")]
    [Description("Identyfikator IIP osoby fizycznej płci męskiej, wchodzącej w skład małżeństwa")]
    [ExControls.ColumnWidth(450)]
    public string OsobaFizyczna3IIP => this.Record?.OsobaFizyczna3?.TargetObject?.IdIIP?.ResolveLocalId(true);
    /// <summary>
    /// Person fields for OsobaFizyczna3 in the Atrybuty category, each null when any link from
    /// Record to the person is missing.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(40)]
    [Category("Atrybuty")]
    [DisplayName("MĄŻ (PIERWSZE IMIĘ)")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa (pierwsze imię)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna3PierwszeImie => this.Record?.OsobaFizyczna3?.TargetObject?.PierwszeImie;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(41)]
    [Category("Atrybuty")]
    [DisplayName("MĄŻ (DRUGIE IMIĘ)")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa (drugie imię)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna3DrugieImie => this.Record?.OsobaFizyczna3?.TargetObject?.DrugieImie;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(42)]
    [Category("Atrybuty")]
    [DisplayName("MĄŻ (PIERWSZY CZŁON NAZWISKA)")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa (pierwszy człon nazwiska)")]
    [ExControls.ColumnWidth(250)]
    public string OsobaFizyczna3PierwszyCzlonNazwiska => this.Record?.OsobaFizyczna3?.TargetObject?.PierwszyCzlonNazwiska;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(43)]
    [Category("Atrybuty")]
    [DisplayName("MĄŻ (DRUGI CZŁON NAZWISKA)")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa (drugi człon nazwiska)")]
    [ExControls.ColumnWidth(250)]
    public string OsobaFizyczna3DrugiCzlonNazwiska => this.Record?.OsobaFizyczna3?.TargetObject?.DrugiCzlonNazwiska;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(44)]
    [Category("Atrybuty")]
    [DisplayName("MĄŻ (IMIĘ OJCA)")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa (imię ojca)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna3ImieOjca => this.Record?.OsobaFizyczna3?.TargetObject?.ImieOjca;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(45)]
    [Category("Atrybuty")]
    [DisplayName("MĄŻ (IMIĘ MATKI)")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa (imię matki)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna3ImieMatki => this.Record?.OsobaFizyczna3?.TargetObject?.ImieMatki;
    /// <summary>
    /// PESEL of the OsobaFizyczna3 person, taken unchanged from the record.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(46)]
    [Category("Atrybuty")]
    [DisplayName("MĄŻ (PESEL)")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa (pesel)")]
    [ExControls.ColumnWidth(150)]
    public string OsobaFizyczna3Pesel => this.Record?.OsobaFizyczna3?.TargetObject?.Pesel;
    /// <summary>
    /// The index jumps from 46 to 49, the same gap as 18 to 21 in the first block, which keeps the
    /// 28-position offset between matching columns.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(49)]
    [Category("Atrybuty")]
    [DisplayName("MĄŻ (INFORMACJA O ŚMIERCI)")]
    [Description("Osoba fizyczna płci męskiej, wchodząca w skład małżeństwa (informacja o śmierci)")]
    [ExControls.ColumnWidth(250)]
    public string OsobaFizyczna3InformacjaOSmierci => this.Record?.OsobaFizyczna3?.TargetObject?.InformacjaOSmierci;
    /// <summary>
    /// Address summary for the OsobaFizyczna3 person, taken from AdresZameldowania through the
    /// EGB_AdresPodmiotuData cast and that type's ToString.
    /// </summary>
    [Browsable(true)]
    [ExControls.DisplayIndex(50)]
    [Category("Referencje")]
    [DisplayName("ADRES MĘŻA")]
    [Description("Adres męża")]
    [ExControls.ColumnWidth(200)]
    public string AdresMeza => ((EGB_AdresPodmiotuData) this.Record?.OsobaFizyczna3?.TargetObject?.AdresZameldowania?.TargetObject)?.ToString();
    /// <summary>
    /// Identifier of the AdresZameldowania target of OsobaFizyczna3; null when that address link or
    /// its IdIIP is unset.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(51)]
    [Category("Referencje")]
    [DisplayName("ADRES MĘŻA (IIP)")]
    [Description("Identyfikator IIP adresu męża")]
    [ExControls.ColumnWidth(450)]
    public string AdresMezaIIP => this.Record?.OsobaFizyczna3?.TargetObject?.AdresZameldowania?.TargetObject?.IdIIP?.ResolveLocalId(true);
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(52)]
    [Category("Referencje")]
    [DisplayName("ADRES MĘŻA (KRAJ)")]
    [Description("Adres męża (kraj)")]
    [ExControls.ColumnWidth(150)]
    public string AdresMezaKraj => this.Record?.OsobaFizyczna3?.TargetObject?.AdresZameldowania?.TargetObject?.Kraj;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(53)]
    [Category("Referencje")]
    [DisplayName("ADRES MĘŻA (MIEJSCOWOŚĆ)")]
    [Description("Adres męża (miejscowość)")]
    [ExControls.ColumnWidth(200)]
    public string AdresMezaMiejscowosc => this.Record?.OsobaFizyczna3?.TargetObject?.AdresZameldowania?.TargetObject?.Miejscowosc;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(54)]
    [Category("Referencje")]
    [DisplayName("ADRES MĘŻA (KOD POCZTOWY)")]
    [Description("Adres męża (kod pocztowy)")]
    [ExControls.ColumnWidth(100)]
    public string AdresMezaKodPocztowy => this.Record?.OsobaFizyczna3?.TargetObject?.AdresZameldowania?.TargetObject?.KodPocztowy;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(55)]
    [Category("Referencje")]
    [DisplayName("ADRES MĘŻA (ULICA)")]
    [Description("Adres męża (ulica)")]
    [ExControls.ColumnWidth(250)]
    public string AdresMezaUlica => this.Record?.OsobaFizyczna3?.TargetObject?.AdresZameldowania?.TargetObject?.Ulica;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(56)]
    [Category("Referencje")]
    [DisplayName("ADRES MĘŻA (NR PORZĄDKOWY)")]
    [Description("Adres męża (nr porządkowy)")]
    [ExControls.ColumnWidth(100)]
    public string AdresMezaNumerPorzadkowy => this.Record?.OsobaFizyczna3?.TargetObject?.AdresZameldowania?.TargetObject?.NumerPorzadkowy;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(57)]
    [Category("Referencje")]
    [DisplayName("ADRES MĘŻA (NR LOKALU)")]
    [Description("Adres męża (nr lokalu)")]
    [ExControls.ColumnWidth(100)]
    public string AdresMezaNumerLokalu => this.Record?.OsobaFizyczna3?.TargetObject?.AdresZameldowania?.TargetObject?.NumerLokalu;
    /// <summary>
    /// Reads AdresStalegoPobytu, like the matching column for the first person at index 30 (30 + 28
    /// = 58).
    /// </summary>
    [Browsable(true)]
    [ExControls.DisplayIndex(58)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES MĘŻA")]
    [Description("Adres do korespondencji męża")]
    [ExControls.ColumnWidth(200)]
    public string AdresKorespondencyjnyMeza => ((EGB_AdresPodmiotuData) this.Record?.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu?.TargetObject)?.ToString();
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(59)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES MĘŻA (IIP)")]
    [Description("Identyfikator IIP adresu do korespondencji męża")]
    [ExControls.ColumnWidth(450)]
    public string AdresKorespondencyjnyMezaIIP => this.Record?.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu?.TargetObject?.IdIIP?.ResolveLocalId(true);
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(60)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES MĘŻA (KRAJ)")]
    [Description("Adres korespondencyjny męża (kraj)")]
    [ExControls.ColumnWidth(150)]
    public string AdresKorespondencyjnyMezaKraj => this.Record?.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu?.TargetObject?.Kraj;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(61)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES MĘŻA (MIEJSCOWOŚĆ)")]
    [Description("Adres korespondencyjny męża (miejscowość)")]
    [ExControls.ColumnWidth(200)]
    public string AdresKorespondencyjnyMezaMiejscowosc => this.Record?.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu?.TargetObject?.Miejscowosc;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(62)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES MĘŻA (KOD POCZTOWY)")]
    [Description("Adres korespondencyjny męża (kod pocztowy)")]
    [ExControls.ColumnWidth(100)]
    public string AdresKorespondencyjnyMezaKodPocztowy => this.Record?.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu?.TargetObject?.KodPocztowy;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(63)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES MĘŻA (ULICA)")]
    [Description("Adres korespondencyjny męża (ulica)")]
    [ExControls.ColumnWidth(250)]
    public string AdresKorespondencyjnyMezaUlica => this.Record?.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu?.TargetObject?.Ulica;
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(64)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES MĘŻA (NR PORZĄDKOWY)")]
    [Description("Adres korespondencyjny męża (nr porządkowy)")]
    [ExControls.ColumnWidth(100)]
    public string AdresKorespondencyjnyMezaNumerPorzadkowy => this.Record?.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu?.TargetObject?.NumerPorzadkowy;
    /// <summary>
    /// Last column of the view and the highest DisplayIndex in the class, 65.
    /// </summary>
    [Browsable(true)]
    [ExControls.Visible(false)]
    [ExControls.DisplayIndex(65)]
    [Category("Referencje")]
    [DisplayName("ADRES KORES MĘŻA (NR LOKALU)")]
    [Description("Adres korespondencyjny męża (nr lokalu)")]
    [ExControls.ColumnWidth(100)]
    public string AdresKorespondencyjnyMezaNumerLokalu => this.Record?.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu?.TargetObject?.NumerLokalu;

    /// <summary>
    /// Explicit conversion that maps null to null instead of building a view around a null record.
    /// Casting k to object before the comparison forces a reference check, so any == operator
    /// defined on EGB_Malzenstwo is not used. Each non-null conversion creates a new view, so
    /// converting the same record twice gives two distinct views over one record.
    /// </summary>
    public static explicit operator MarriageView(GMLLib2.EGiB.EGB_Malzenstwo k) => (object) k != null ? new MarriageView(k) : (MarriageView) null;

    /// <summary>
    /// Stores the record reference without checking it. Passing null here, unlike through the
    /// conversion operator, produces a view whose chained columns read as null; what the two
    /// summary columns show is then left to DescribeReference.
    /// </summary>
    public MarriageView(GMLLib2.EGiB.EGB_Malzenstwo k) => this.Record = k;

    /// <summary>
    /// Builds the display text from the two summary columns, OsobaFizyczna2 first and
    /// OsobaFizyczna3 second, passing them to Helpers.JoinNonEmpty with the string from
    /// StringTable.StringAt1197(). Each summary is recomputed through DescribeReference on every
    /// call, and ?. keeps a null summary as null instead of throwing.
    /// </summary>
    public override string ToString() => Helpers.JoinNonEmpty(StringTable.StringAt1197(), new string[] { this.OsobaFizyczna2?.ToString(), this.OsobaFizyczna3?.ToString() });
  }
}

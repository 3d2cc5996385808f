/*
 * Models one ownership share as a fraction (numerator over denominator), together with its
 * register group, subgroup, type of right, validity dates, the subject and registration unit it
 * links, and links to related shares. Objects are built either from explicit arguments, which fill
 * the direct object references, or from an XmlElement, which fills the related-share links only as
 * Relation objects. CheckConstraints collects errors from the base type, from the stored relations
 * and from this type's own presence and range checks into one list. ToXml renames the base element
 * and appends this type's elements. In normal mode it writes links from the object references, and
 * in migrate mode from the Relation hrefs, so which set of fields is filled decides what gets
 * written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.ModelPodstawowy;

namespace GMLLib.EGiB.PrawaDoNieruchomosci
{
    /// <summary>
    /// Udział we własności rozumiany jako przysługujący danemu podmiotowi udział w ogóle własności nieruchomości. Udział dotyczy udziału podmiotu we własności nieruchomości gruntowej lub lokalu. Udział we własności mogą posiadać jedynie osoby fizyczne. Udział jest reprezentowany jako ułamek zwykły.​
    /// </summary>
    [OgolnaAdnotacjaUML("type_UdzialWlasnosci"), ZapiszJakoMigracja("PU")]
    public class EGB_UdzialWlasnosci : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Nullable numerator of the share fraction. Null means "not given" and is reported by
        /// CheckConstraint_BrakLicznika, while a negative value is reported separately by
        /// CheckConstraint_ZakresLicznika.
        /// </summary>
        private long? licznikUlamkaOkreslajacegoWartoscUdzialu;
        /// <summary>
        /// Część ułamka określającego wartość udziału w ogóle własności. Licznik ulamka określającego wartość udziału w ogóle własności nie moze być mniejszy od zera.
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_licznikUlamkaOkreslajacegoWartoscUdzialu:Licznik"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("ULAMEK_LICZNIK")]
        public long? LicznikUlamkaOkreslajacegoWartoscUdzialu { get => licznikUlamkaOkreslajacegoWartoscUdzialu; set => licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
        /// <summary>
        /// Nullable denominator of the share fraction. Null is reported by
        /// CheckConstraint_BrakMianownika, and zero or negative values by
        /// CheckConstraint_ZakresMianownika.
        /// </summary>
        private long? mianownikUlamkaOkreslajacegoWartoscUdzialu;
        /// <summary>
        /// Część ułamka określającego wartość udziału w ogóle własności. Mianownik ułamka określającego wartość udziału w ogóle własności nie może by
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_mianownikUlamkaOkreslajacegoWartoscUdzialu:Mianownik"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("ULAMEK_MIANOWNIK")]
        public long? MianownikUlamkaOkreslajacegoWartoscUdzialu { get => mianownikUlamkaOkreslajacegoWartoscUdzialu; set => mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
        /// <summary>
        /// Optional register group. Unlike rodzajPrawa, no presence check exists for it, and ToXml
        /// writes its element only when it is set, passing it through Dictionaries.GetValue first.
        /// </summary>
        private EGB_GrupaRej? grupaRejestrowa;
        /// <summary>
        /// Oznacza identyfikator w klasyfikacji zawierającej wartości określające związek grupy rejestrowej podmiotu lub jednostki rejestrowej z określoną grupą prawa własności.
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_grupaRejestrowa:GrupaRejestrowa"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("GRUPA_REJ")]
        public EGB_GrupaRej? GrupaRejestrowa { get => grupaRejestrowa; set => grupaRejestrowa = value; }
        /// <summary>
        /// Optional register subgroup. It is handled like grupaRejestrowa: no presence check, and
        /// it is written through Dictionaries.GetValue only when not null.
        /// </summary>
        private EGB_PodgrupaRej? podgrupaRej;
        /// <summary>
        /// Oznacza identyfikator w klasyfikacji zawierającej wartości określające podgrupę grupy rejestrowej w której podmiot lub jednostka rejestrowa, ma przyznane prawo.
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_podgrupaRej:PodgrupaRej"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("PODGRUPA_REJ")]
        public EGB_PodgrupaRej? PodgrupaRej { get => podgrupaRej; set => podgrupaRej = value; }
        /// <summary>
        /// Type of right. It is required by CheckConstraint_BrakRodzajuPrawa and is always appended
        /// by ToXml, even when null.
        /// </summary>
        private EGB_RodzajPrawa? rodzajPrawa;
        /// <summary>
        /// Oznacza identyfikator w klasyfikacji EGB_RodzajPrawa.​
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_rodzajPrawa:RodzajPrawa"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("RODZAJ_PRAWA")]
        public EGB_RodzajPrawa? RodzajPrawa { get => rodzajPrawa; set => rodzajPrawa = value; }
        /// <summary>
        /// Start of validity. A null date is accepted by validation as long as waznoscOd_nilReason
        /// carries a reason.
        /// </summary>
        private DateTime? waznoscOd;
        /// <summary>
        /// Oznacza czas wejścia w życie określonej prawnie sytuacji.
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_waznoscOd:WaznoscOd"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("WAZNY_OD")]
        public DateTime? WaznoscOd { get => waznoscOd; set => waznoscOd = value; }
        /// <summary>
        /// Reason stored alongside a missing waznoscOd. The XML parser fills it through the ref
        /// argument of GetDateTimeFromXml, and ToXml writes it with the date element.
        /// </summary>
        private NilReason? waznoscOd_nilReason;
        public NilReason? WaznoscOd_nilReason { get => waznoscOd_nilReason; set => waznoscOd_nilReason = value; }
        /// <summary>
        /// End of validity. It follows the same value-or-reason rule as waznoscOd, through
        /// CheckConstraint_BrakWaznoscDo.
        /// </summary>
        private DateTime? waznoscDo;
        /// <summary>
        /// Oznacza czas przestania obowiązywania określonej prawnie sytuacji.
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_waznoscDo:WaznoscDo"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("WAZNY_DO")]
        public DateTime? WaznoscDo { get => waznoscDo; set => waznoscDo = value; }
        /// <summary>
        /// Reason paired with waznoscDo. It is filled while parsing, checked in
        /// CheckConstraint_BrakWaznoscDo and emitted by ToXml.
        /// </summary>
        private NilReason? waznoscDo_nilReason;
        public NilReason? WaznoscDo_nilReason { get => waznoscDo_nilReason; set => waznoscDo_nilReason = value; }
        /// <summary>
        /// Subject holding the share. It is required by CheckConstraint_BrakPodmiotuUdzialu and is
        /// parsed from XML as a full nested object, not as a Relation.
        /// </summary>
        private EGB_Podmiot podmiotUdzialuWlasnosci;
        /// <summary>
        /// Oznacza relację udzialu we własności z podmiotem.​
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_podmiotUdzialuWlasnosci:PodmiotUdzialuWlasnosci"), ZapiszJakoMigracja("PU")]
        public EGB_Podmiot PodmiotUdzialuWlasnosci { get => podmiotUdzialuWlasnosci; set => podmiotUdzialuWlasnosci = value; }
        /// <summary>
        /// Registration unit the share applies to. It is required by
        /// CheckConstraint_BrakPrzedmiotuUdzialu and is parsed from a nested element into a full
        /// object.
        /// </summary>
        private EGB_JednostkaRejestrowa przedmiotUdzialuWlasnosci;
        /// <summary>
        /// Oznacza relację udziału z jednostką rejestrową.​
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_przedmiotUdzialuWlasnosci:PrzedmiotUdzialuWlasnosci"), ZapiszJakoMigracja("PU")]
        public EGB_JednostkaRejestrowa PrzedmiotUdzialuWlasnosci { get => przedmiotUdzialuWlasnosci; set => przedmiotUdzialuWlasnosci = value; }
        /// <summary>
        /// The link to another share is held three ways: a direct object, used by ToXml in normal
        /// mode; a Relation, filled by the XML constructor and used in migrate mode and validation;
        /// and a nil reason, written in normal mode when the object is null.
        /// </summary>
        private EGB_UdzialWlasnosci udzialWNieruchomosciWspolnej;
        private Relation udzialWNieruchomosciWspolnej_relation;
        private NilReason? udzialWNieruchomosciWspolnej_nilReason;
        public NilReason? UdzialWNieruchomosciWspolnej_nilReason { get => udzialWNieruchomosciWspolnej_nilReason; set => udzialWNieruchomosciWspolnej_nilReason = value; }
        /// <summary>
        /// Laczenie udziałów w opisie jednostek rejestrowych.​
        ///Udział ten jest nadrzędny nad udziałami obejmującymi nieruchomość wspólną.​
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_udzialWNieruchomosciWspolnej:UdzialWNieruchomosciWspolnej"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("UDZ_NIER_W")]
        public EGB_UdzialWlasnosci UdzialWNieruchomosciWspolnej { get => udzialWNieruchomosciWspolnej; set => udzialWNieruchomosciWspolnej = value; }
        /// <summary>
        /// Laczenie udziałów w opisie jednostek rejestrowych.​
        ///Udział ten jest nadrzędny nad udziałami obejmującymi nieruchomość wspólną.​
        /// </summary>
        public Relation UdzialWNieruchomosciWspolnej_relation { get => udzialWNieruchomosciWspolnej_relation; set => udzialWNieruchomosciWspolnej_relation = value; }
        /// <summary>
        /// Same three-way link pattern as udzialWNieruchomosciWspolnej. The object is set only by
        /// the argument constructor or the property, and the Relation only by the XML constructor
        /// or its property.
        /// </summary>
        private EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzialZwiazany;
        private Relation udzialZwiazany_relation;
        private NilReason? udzialZwiazany_nilReason;
        public NilReason? UdzialZwiazany_nilReason { get => udzialZwiazany_nilReason; set => udzialZwiazany_nilReason = value; }
        /// <summary>
        /// Oznacza relację udziału we władaniu lub udziału w gospodarowaniu związanego z udziałem we własności
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_udzialZwiazany:UdzialZwiazany"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("UDZ_WL_UDZ_WL_DZIEDZ")]
        public EGB_UdzialWeWladaniuNieruchomosciaSPLubJST UdzialZwiazany { get => udzialZwiazany; set => udzialZwiazany = value; }
        /// <summary>
        /// Oznacza relację udziału we władaniu lub udziału w gospodarowaniu związanego z udziałem we własności
        /// </summary>
        public Relation UdzialZwiazany_relation { get => udzialZwiazany_relation; set => udzialZwiazany_relation = value; }
        /// <summary>
        /// List of linked shares with a parallel list of Relation objects. Both start empty, so the
        /// XML constructor can add to the relation list at once, and the two lists are not kept in
        /// step with each other.
        /// </summary>
        private List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST> udzialGospNierSPLubJST = new List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>();
        private List<Relation> udzialGospNierSPLubJST_relation = new List<Relation>();
        /// <summary>
        /// Oznacza udział w gospodarowaniu nieruchomością Skarbu Państwa lub jednostki samorządu terytorialnego związany z udziałem we własności.
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_udzialGospNierSPLubJST:UdzialGospNierSPLubJST")]
        public List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST> UdzialGospNierSPLubJST
        {
            // The getter returns the stored list itself. Callers that add to it change this
            // object's state directly.
            get => udzialGospNierSPLubJST;
            set
            {
                // A null assigned through this setter is replaced by an empty list. This keeps the
                // field non-null for the foreach loops in ToXml.
                if (value == null)
                    value = new List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>();
                udzialGospNierSPLubJST = value;
            }
        }
        /// <summary>
        /// Oznacza udział w gospodarowaniu nieruchomością Skarbu Państwa lub jednostki samorządu terytorialnego związany z udziałem we własności.
        /// </summary>
        public List<Relation> UdzialGospNierSPLubJST_relation { get => udzialGospNierSPLubJST_relation; set => udzialGospNierSPLubJST_relation = value; }
        /// <summary>
        /// Second pair of object and relation lists. It uses the same rules as
        /// udzialGospNierSPLubJST: both start empty and are filled by different constructors.
        /// </summary>
        private List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST> udzialWeWladaniuGruntem = new List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>();
        private List<Relation> udzialWeWladaniuGruntem_relation = new List<Relation>();
        /// <summary>
        /// Oznacza udział Skarbu Państwa i jednostki samorządu terytorialnego we władaniu gruntem związany z udziałem we własności.
        /// </summary>
        [OgolnaAdnotacjaUML("attribute_udzialWeWladaniuGruntem:UdzialWeWladaniuGruntem"), ZapiszJakoMigracja("PU"), ZapiszJakoBaza("UDZ_WL_UDZ_WL_DZIEDZ_W")]
        public List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST> UdzialWeWladaniuGruntem
        {
            // The getter hands out the live list, not a copy.
            get => udzialWeWladaniuGruntem;
            set
            {
                // As with the other list, null becomes an empty list here. The matching _relation
                // setter has no such guard, which is why ToXml and CheckComplexTypes test the
                // relation lists for null.
                if (value == null)
                    value = new List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>();
                udzialWeWladaniuGruntem = value;
            }
        }
        /// <summary>
        /// Oznacza udział Skarbu Państwa i jednostki samorządu terytorialnego we władaniu gruntem związany z udziałem we własności.
        /// </summary>
        public List<Relation> UdzialWeWladaniuGruntem_relation { get => udzialWeWladaniuGruntem_relation; set => udzialWeWladaniuGruntem_relation = value; }

        /// <summary>
        /// Konstruktor użyty przy tworzeniu obiektów z GML
        /// </summary>
        /// <param name="gmlId"></param>
        /// <param name="identifier"></param>
        /// <param name="idIIP"></param>
        /// <param name="startObiekt"></param>
        /// <param name="startWersjaObiekt"></param>
        /// <param name="licznikUlamkaOkreslajacegoWartoscUdzialu"></param>
        /// <param name="mianownikUlamkaOkreslajacegoWartoscUdzialu"></param>
        /// <param name="grupaRejestrowa"></param>
        /// <param name="podgrupaRej"></param>
        /// <param name="rodzajPrawa"></param>
        /// <param name="podmiotUdzialuWlasnosci"></param>
        /// <param name="przedmiotUdzialuWlasnosci"></param>
        /// <param name="udzialWNieruchomosciWspolnej"></param>
        /// <param name="udzialWNieruchomosciWspolnej_nilReason"></param>
        /// <param name="udzialZwiazany"></param>
        /// <param name="udzialZwiazany_nilReason"></param>
        /// <param name="udzialWeWladaniuGruntem"></param>
        /// <param name="udzialGospNierSPLubJST"></param>
        /// <param name="waznoscOd"></param>
        /// <param name="waznoscOd_nilReason"></param>
        /// <param name="waznoscDo"></param>
        /// <param name="waznoscDo_nilReason"></param>
        /// <param name="koniecObiekt"></param>
        /// <param name="koniecWersjaObiekt"></param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu"></param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason"></param>
        /// <param name="podstawaPrawnaUsunieciaObiektu"></param>
        /// <param name="dokument2"></param>
        public EGB_UdzialWlasnosci(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, long? licznikUlamkaOkreslajacegoWartoscUdzialu, long? mianownikUlamkaOkreslajacegoWartoscUdzialu, EGB_GrupaRej? grupaRejestrowa, EGB_PodgrupaRej? podgrupaRej, EGB_RodzajPrawa? rodzajPrawa, EGB_Podmiot podmiotUdzialuWlasnosci, EGB_JednostkaRejestrowa przedmiotUdzialuWlasnosci, EGB_UdzialWlasnosci udzialWNieruchomosciWspolnej, NilReason? udzialWNieruchomosciWspolnej_nilReason, EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzialZwiazany, NilReason? udzialZwiazany_nilReason, List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST> udzialWeWladaniuGruntem = null, List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST> udzialGospNierSPLubJST = null, 
            DateTime? waznoscOd = null, NilReason? waznoscOd_nilReason = null, DateTime? waznoscDo = null, NilReason? waznoscDo_nilReason = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null) :
            base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // Assignments go straight to the fields, so no validation runs at construction time.
            // Errors appear only when CheckConstraints is called.
            this.grupaRejestrowa = grupaRejestrowa;
            this.licznikUlamkaOkreslajacegoWartoscUdzialu = licznikUlamkaOkreslajacegoWartoscUdzialu;
            this.mianownikUlamkaOkreslajacegoWartoscUdzialu = mianownikUlamkaOkreslajacegoWartoscUdzialu;
            this.podgrupaRej = podgrupaRej;
            this.rodzajPrawa = rodzajPrawa;
            this.podmiotUdzialuWlasnosci = podmiotUdzialuWlasnosci;
            this.przedmiotUdzialuWlasnosci = przedmiotUdzialuWlasnosci;
            // Both the object and its nil reason are stored. ToXml in normal mode uses the reason
            // only when the object is null, so passing both means the reason is ignored on output.
            this.udzialWNieruchomosciWspolnej_nilReason = udzialWNieruchomosciWspolnej_nilReason;
            this.udzialWNieruchomosciWspolnej = udzialWNieruchomosciWspolnej;
            this.udzialZwiazany_nilReason = udzialZwiazany_nilReason;
            this.udzialZwiazany = udzialZwiazany;
            // A null list argument becomes a new empty list. A non-null one is kept by reference,
            // so later changes by the caller show up in this object.
            if (udzialWeWladaniuGruntem != null)
                this.udzialWeWladaniuGruntem = udzialWeWladaniuGruntem;
            else
                this.udzialWeWladaniuGruntem = new List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>();
            // Same null-to-empty rule for the second list. It keeps the foreach in ToXml from
            // meeting a null field.
            if (udzialGospNierSPLubJST != null)
                this.udzialGospNierSPLubJST = udzialGospNierSPLubJST;
            else
                this.udzialGospNierSPLubJST = new List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>();
            // The nil reasons for the dates are stored next to the dates. Validation reports a
            // missing date only when its reason is also null.
            this.waznoscOd_nilReason = waznoscOd_nilReason;
            this.waznoscOd = waznoscOd;
            this.waznoscDo_nilReason = waznoscDo_nilReason;
            this.waznoscDo = waznoscDo;
        }

        /// <summary>
        /// Konstruktor użyty przy parsowaniu XMLa
        /// </summary>
        /// <param name="xmlElement"></param>
        public EGB_UdzialWlasnosci(XmlElement xmlElement) : base(xmlElement)
        {
            // Local nil reason shared by the numerator, denominator, group, subgroup and
            // right-type readers. It is not kept in any field after the loop ends.
            NilReason? nilReason = null;
            // OfType<XmlElement> skips text, comment and whitespace nodes, so only child elements
            // reach the switch. Each element's LocalName picks the branch, which ignores any
            // namespace prefix.
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.LocalName)
                {
                    // nameof yields the bare member name, for example "identifier". These
                    // inherited element names therefore match here and break without action,
                    // instead of falling through to the default branch and being recorded as
                    // unknown.
                    case nameof(identifier):
                    case nameof(idIIP):
                    case nameof(startObiekt):
                    case nameof(startWersjaObiekt):
                    case nameof(koniecObiekt):
                    case nameof(koniecWersjaObiekt):
                    case nameof(podstawaPrawnaUtworzeniaWersjiObiektu):
                    case nameof(podstawaPrawnaUsunieciaObiektu):
                    case nameof(dokument2):
                        {
                            break;
                        }
                    case "licznikUlamkaOkreslajacegoWartoscUdzialu":
                        // Parsed values and their problems go into bledy through ref. A later
                        // element with the same name overwrites the earlier value.
                        licznikUlamkaOkreslajacegoWartoscUdzialu = node.GetLongFromXml(ref nilReason, ref bledy);
                        break;
                    case "mianownikUlamkaOkreslajacegoWartoscUdzialu":
                        mianownikUlamkaOkreslajacegoWartoscUdzialu = node.GetLongFromXml(ref nilReason, ref bledy);
                        break;
                    case "grupaRejestrowa":
                        // The group is looked up by value, with catalog code 46000, this object
                        // and the field name passed along for error reporting.
                        grupaRejestrowa = node.GetEnumByValueFromXml<EGB_GrupaRej>(ref nilReason, ref bledy, 46000, this, "grupaRejestrowa");
                        break;
                    case "podgrupaRej":
                        // Subgroup lookup by value works like the group lookup, but reports with
                        // catalog code 46001.
                        podgrupaRej = node.GetEnumByValueFromXml<EGB_PodgrupaRej>(ref nilReason, ref bledy, 46001, this, "podgrupaRej");
                        break;
                    case "rodzajPrawa":
                        // GetEnumFromXml returns a value that is cast to the nullable enum. No
                        // error code or owner is passed for this field, unlike the group and
                        // subgroup.
                        rodzajPrawa = (EGB_RodzajPrawa?)node.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "waznoscOd":
                        // Dates pass their own nil-reason fields by ref, so a nil reason found in
                        // the XML is kept and later satisfies CheckConstraint_BrakWaznoscOd.
                        waznoscOd = node.GetDateTimeFromXml(ref waznoscOd_nilReason, ref bledy);
                        break;
                    case "waznoscDo":
                        waznoscDo = node.GetDateTimeFromXml(ref waznoscDo_nilReason, ref bledy);
                        break;
                    case "podmiotUdzialuWlasnosci":
                        // The nested element is turned into a full EGB_Podmiot rather than a
                        // Relation, so it is validated and written as an embedded object.
                        podmiotUdzialuWlasnosci = new EGB_Podmiot((XmlElement)node, ref bledy);
                        break;
                    case "przedmiotUdzialuWlasnosci":
                        // Likewise, the registration unit is built as a full object from the child
                        // element.
                        przedmiotUdzialuWlasnosci = new EGB_JednostkaRejestrowa((XmlElement)node, ref bledy);
                        break;
                    case "udzialWNieruchomosciWspolnej":
                        // Only the Relation is filled here. The object field stays null, so a
                        // ToXml call in normal mode after parsing writes the empty, nil-reason
                        // form of this element.
                        udzialWNieruchomosciWspolnej_relation = new Relation((XmlElement)node, ref bledy);
                        break;
                    case "udzialZwiazany":
                        // Same as above: parsing fills udzialZwiazany_relation and leaves the
                        // udzialZwiazany object unset.
                        udzialZwiazany_relation = new Relation((XmlElement)node, ref bledy);
                        break;
                    case "udzialWeWladaniuGruntem":
                        // Repeated elements append, so three udzialWeWladaniuGruntem children give
                        // three Relations in document order.
                        udzialWeWladaniuGruntem_relation.Add(new Relation((XmlElement)node, ref bledy));
                        break;
                    case "udzialGospNierSPLubJST":
                        // Each udzialGospNierSPLubJST child adds one Relation. The object list
                        // stays empty after XML parsing.
                        udzialGospNierSPLubJST_relation.Add(new Relation((XmlElement)node, ref bledy));
                        break;
                    default:
                        // Any other child element is recorded with catalog code 46011, the type
                        // name and node.Name, which keeps any prefix. Parsing goes on with the
                        // next element.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46011), this, nameof(EGB_UdzialWlasnosci), node.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Zwraca listę wszystkich błędów w wyniku nie spełnienia przez obiekt wszystkich ograniczeń
        /// </summary>
        /// <param name="xml">Określa, czy sprawdzenie odbywa się w sytuacji podczas czytania XMLa. W takiej sytuacji niektóre nieprawidłowości są ignorowane.</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A fresh list is built on each call, so repeated calls do not pile up errors. Base
            // errors come first, then relation errors, then this type's checks in the order
            // listed. No check stops the others.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckComplexTypes(xml, bledy);
            CheckConstraint_BrakLicznika(bledy);
            CheckConstraint_BrakMianownika(bledy);
            CheckConstraint_BrakRodzajuPrawa(bledy);
            CheckConstraint_BrakPodmiotuUdzialu(bledy);
            CheckConstraint_BrakPrzedmiotuUdzialu(bledy);
            CheckConstraint_BrakWaznoscOd(bledy);
            CheckConstraint_BrakWaznoscDo(bledy);
            CheckConstraint_ZakresLicznika(bledy);
            CheckConstraint_ZakresMianownika(bledy);
            return bledy;
        }

        /// <summary>
        /// Only presence is tested here. A negative numerator is left to
        /// CheckConstraint_ZakresLicznika, so a value of -1 gives one error, not two.
        /// </summary>
        private void CheckConstraint_BrakLicznika(List<Blad> bledy)
        {
            if (licznikUlamkaOkreslajacegoWartoscUdzialu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46002), this, nameof(licznikUlamkaOkreslajacegoWartoscUdzialu), ""));
        }
        /// <summary>
        /// A null denominator gives code 46003. The lifted comparison in
        /// CheckConstraint_ZakresMianownika is false for null, so null is not reported twice.
        /// </summary>
        private void CheckConstraint_BrakMianownika(List<Blad> bledy)
        {
            if (mianownikUlamkaOkreslajacegoWartoscUdzialu == null)    
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46003), this, nameof(mianownikUlamkaOkreslajacegoWartoscUdzialu), ""));
        }
        /// <summary>
        /// A missing type of right is an error, even though ToXml would still emit the element.
        /// </summary>
        private void CheckConstraint_BrakRodzajuPrawa(List<Blad> bledy)
        {
            if (rodzajPrawa == null)    
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46004), this, nameof(rodzajPrawa), ""));
        }
        /// <summary>
        /// Only null is tested. The contents of the subject object are not validated here.
        /// </summary>
        private void CheckConstraint_BrakPodmiotuUdzialu(List<Blad> bledy)
        {
            if (podmiotUdzialuWlasnosci == null)    
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46005), this, nameof(podmiotUdzialuWlasnosci), ""));
        }
        /// <summary>
        /// Presence check for the registration unit, reported with code 46006.
        /// </summary>
        private void CheckConstraint_BrakPrzedmiotuUdzialu(List<Blad> bledy)
        {
            if (przedmiotUdzialuWlasnosci == null)  
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46006), this, nameof(przedmiotUdzialuWlasnosci), ""));
        }
        /// <summary>
        /// Both must be missing to fail. A null date with a nil reason passes, and a date with no
        /// reason passes.
        /// </summary>
        private void CheckConstraint_BrakWaznoscOd(List<Blad> bledy)
        {
            if (waznoscOd == null && waznoscOd_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46007), this, nameof(waznoscOd), "null"));
        }
        /// <summary>
        /// Mirror of the waznoscOd rule for the end date, reported with code 46008.
        /// </summary>
        private void CheckConstraint_BrakWaznoscDo(List<Blad> bledy)
        {
            if (waznoscDo == null && waznoscDo_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46008), this, nameof(waznoscDo), "null"));
        }
        /// <summary>
        /// Lifted comparison: null &lt; 0 is false, so only a real negative value triggers. For
        /// example, -3 adds code 46009 with the text "-3", while 0 passes.
        /// </summary>
        private void CheckConstraint_ZakresLicznika(List<Blad> bledy)
        {
            if (licznikUlamkaOkreslajacegoWartoscUdzialu < 0)            
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46009), this, nameof(licznikUlamkaOkreslajacegoWartoscUdzialu), licznikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
        }
        /// <summary>
        /// Zero and negatives fail: 0 adds code 46010 with "0", and 1 passes. Null yields false and
        /// is covered by CheckConstraint_BrakMianownika.
        /// </summary>
        private void CheckConstraint_ZakresMianownika(List<Blad> bledy)
        {
            if (mianownikUlamkaOkreslajacegoWartoscUdzialu <= 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46010), this, nameof(mianownikUlamkaOkreslajacegoWartoscUdzialu), mianownikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
        }

        /// <summary>
        /// Only the Relation forms are validated. The direct object references are not checked
        /// here, so an object built with the argument constructor gets no errors from this method.
        /// </summary>
        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            // Single relations may be null when the element was absent from the XML, so each is
            // tested before use.
            if (udzialWNieruchomosciWspolnej_relation != null)
                bledy.AddRange(udzialWNieruchomosciWspolnej_relation.CheckConstraints(xml));

            if (udzialZwiazany_relation != null)
                bledy.AddRange(udzialZwiazany_relation.CheckConstraints(xml));

            // The relation lists start empty but their setters accept null, hence the null test
            // before looping.
            if (udzialGospNierSPLubJST_relation != null)
            {
                foreach (var r in udzialGospNierSPLubJST_relation)
                    bledy.AddRange(r.CheckConstraints(xml));
            }

            if (udzialWeWladaniuGruntem_relation != null)
            {
                foreach (var r in udzialWeWladaniuGruntem_relation)
                    bledy.AddRange(r.CheckConstraints(xml));
            }

        }

        /// <summary>
        /// The base builds the element tree. The first descendant named egb:EGB_OgolnyObiekt is
        /// then renamed to this type's name and namespace, and all further elements are appended to
        /// the renamed node.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var node = base.ToXml(xmlDocument, migrateMode);
            // This indexes [0] without a count check, so it relies on the base output containing
            // that element.
            var child = (XmlElement)node.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            // RenameNode returns the node under its new name, and that returned node is used as
            // the target for every append that follows.
            child = (XmlElement)child.RenameNode("egb:EGB_UdzialWlasnosci", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // Elements are appended in code order, so this sequence fixes the order of child
            // elements in the output. rodzajPrawa, the numerator and the denominator are passed
            // even when null.
            child.AppendXmlElement("egb:rodzajPrawa", rodzajPrawa);
            child.AppendXmlElement("egb:licznikUlamkaOkreslajacegoWartoscUdzialu", licznikUlamkaOkreslajacegoWartoscUdzialu);
            child.AppendXmlElement("egb:mianownikUlamkaOkreslajacegoWartoscUdzialu", mianownikUlamkaOkreslajacegoWartoscUdzialu);
            // Optional codes are written only when set, converted through Dictionaries.GetValue.
            if (grupaRejestrowa != null)
                child.AppendXmlElement("egb:grupaRejestrowa", Dictionaries.GetValue(grupaRejestrowa));
            if (podgrupaRej != null)
                child.AppendXmlElement("egb:podgrupaRej", Dictionaries.GetValue(podgrupaRej));
            // Dates go through Krotka() before writing, and the nil reason is passed with each one
            // so a missing date can still carry its reason.
            child.AppendXmlElement("egb:waznoscOd", waznoscOd.Krotka(), nilReason: waznoscOd_nilReason);
            child.AppendXmlElement("egb:waznoscDo", waznoscDo.Krotka(), nilReason: waznoscDo_nilReason);

            // Normal mode writes links from the object references. Migrate mode uses the stored
            // Relation hrefs and leaves out the migrate remark on the two embedded objects.
            if (migrateMode == false)
            {
                // When the object exists, the link is a prefix plus its Id. Otherwise an empty
                // element carrying only the stored nil reason is written.
                if (udzialWNieruchomosciWspolnej != null)
                    child.AppendXmlElement("egb:udzialWNieruchomosciWspolnej", xlinkHref: "urn:pzgik:id:" + udzialWNieruchomosciWspolnej.Id);
                else
                {
                    // The element just appended has its xsi:nil attribute removed, so it is
                    // written without that attribute even when a nil reason is given.
                    var x = child.AppendXmlElement("egb:udzialWNieruchomosciWspolnej", nilReason: udzialWNieruchomosciWspolnej_nilReason);
                    x.Attributes.Remove(x.Attributes["xsi:nil"]);
                }
                // Subject and unit are written as embedded objects, after the shared-property link
                // and before udzialZwiazany.
                child.AppendXmlElement("egb:przedmiotUdzialuWlasnosci", przedmiotUdzialuWlasnosci);
                child.AppendXmlElement("egb:podmiotUdzialuWlasnosci", podmiotUdzialuWlasnosci);
                // Same link-or-empty pattern as udzialWNieruchomosciWspolnej, using udzialZwiazany
                // and its own nil reason.
                if (udzialZwiazany != null)
                    child.AppendXmlElement("egb:udzialZwiazany", xlinkHref: "urn:pzgik:id:" + udzialZwiazany.Id);
                else
                {
                    var x = child.AppendXmlElement("egb:udzialZwiazany", nilReason: udzialZwiazany_nilReason);
                    x.Attributes.Remove(x.Attributes["xsi:nil"]);
                }


                // The property test reads the field through the getter. Each list item becomes its
                // own element with a prefixed-id href, so an empty list writes nothing.
                if (UdzialWeWladaniuGruntem != null)
                {
                    foreach (var gw in udzialWeWladaniuGruntem)
                        child.AppendXmlElement("egb:udzialWeWladaniuGruntem", xlinkHref: "urn:pzgik:id:" + gw.Id);
                }
                // One element is written per entry in udzialGospNierSPLubJST. An object parsed
                // from XML has an empty list here and so writes none.
                if (UdzialGospNierSPLubJST != null)
                {
                    foreach (var gw in udzialGospNierSPLubJST)
                        child.AppendXmlElement("egb:udzialGospNierSPLubJST", xlinkHref: "urn:pzgik:id:" + gw.Id);
                }
            }
            else
            {
                // A link is written only when the relation has a non-empty Id, but the output uses
                // its Href. A relation with an empty Id falls to the empty-element branch.
                if (udzialWNieruchomosciWspolnej_relation != null && !string.IsNullOrEmpty(udzialWNieruchomosciWspolnej_relation.Id))
                    child.AppendXmlElement("egb:udzialWNieruchomosciWspolnej", xlinkHref: udzialWNieruchomosciWspolnej_relation.Href);
                else
                {
                    // With no relation, the null-conditional gives null, so the element gets no
                    // nil reason. Otherwise the relation's own NilReason is used.
                    var x = child.AppendXmlElement("egb:udzialWNieruchomosciWspolnej", nilReason: udzialWNieruchomosciWspolnej_relation?.NilReason ?? null);
                    x.Attributes.Remove(x.Attributes["xsi:nil"]);
                }
                // omitMigrateRemark: true is passed only for these embedded objects, and only in
                // migrate mode.
                child.AppendXmlElement("egb:przedmiotUdzialuWlasnosci", przedmiotUdzialuWlasnosci, omitMigrateRemark: true);
                child.AppendXmlElement("egb:podmiotUdzialuWlasnosci", podmiotUdzialuWlasnosci, omitMigrateRemark: true);
                // Same Id test as above, then the relation's Href.
                if (udzialZwiazany_relation != null && !string.IsNullOrEmpty(udzialZwiazany_relation.Id))
                    child.AppendXmlElement("egb:udzialZwiazany", xlinkHref: udzialZwiazany_relation.Href);
                else
                {
                    // As for udzialWNieruchomosciWspolnej, a missing relation yields an empty
                    // element with no nil reason, and xsi:nil is then stripped.
                    var x = child.AppendXmlElement("egb:udzialZwiazany", nilReason: udzialZwiazany_relation?.NilReason ?? null);
                    x.Attributes.Remove(x.Attributes["xsi:nil"]);
                }


                // The relation lists are written using each Relation's Href unchanged. No prefix
                // is added here, unlike in normal mode.
                if (UdzialWeWladaniuGruntem_relation != null)
                {
                    foreach (var gw in udzialWeWladaniuGruntem_relation)
                        child.AppendXmlElement("egb:udzialWeWladaniuGruntem", xlinkHref: gw.Href);
                }
                // One element per stored Relation in udzialGospNierSPLubJST_relation, in the order
                // they were parsed.
                if (UdzialGospNierSPLubJST_relation != null)
                {
                    foreach (var gw in udzialGospNierSPLubJST_relation)
                        child.AppendXmlElement("egb:udzialGospNierSPLubJST", xlinkHref: gw.Href);
                }
            }

            // The outer node from the base is returned, not the renamed child, so callers receive
            // the whole tree.
            return node;
        }

        /// <summary>
        /// Formatuje verbose-output wyliczając wartość ułamka.
        /// </summary>
        /// <returns>Ciąg znakowy z wartością ułamka.</returns>
        public override string ToString()
        {
            // Builds "numerator/denominator" from whichever parts are set. Both set, 3 and 4,
            // gives "3/4"; only the denominator 4 gives "/4"; only the numerator 3 gives "3"; both
            // null gives an empty string.
            string output = "";
            if (LicznikUlamkaOkreslajacegoWartoscUdzialu != null)
                output += LicznikUlamkaOkreslajacegoWartoscUdzialu.ToString();
            // The slash is added only together with the denominator, so a missing denominator
            // leaves no trailing slash.
            if (MianownikUlamkaOkreslajacegoWartoscUdzialu != null)
                output += "/" + MianownikUlamkaOkreslajacegoWartoscUdzialu.ToString();
            return output;
        }
    }
}

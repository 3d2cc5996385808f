/*
 * Wraps one EGB_UdzialWeWlasnosci feature (an ownership share) and exposes it as read-only string
 * columns whose display name, category, order index and width come from attributes. Every getter
 * reads the wrapped cew field when it is called and caches nothing, so values always follow the
 * feature's current state. The subject columns test the runtime type of the referenced subject
 * (natural person, institution, group entity, land community, marriage) and format it with
 * StringTable format strings and view conversions; a missing or unrecognised subject gives null.
 * Address columns all go through two private helpers, GetSubjectAddress and
 * GetCorrespondenceAddress, which each pick one address per subject type. Instances come from the
 * constructor or the explicit conversion, which maps null to null.
 */
using System;
using System.ComponentModel;
using GMLLib2.EGiB;
using ExControls;
using App.DataBrowser;
using App.Resources;

namespace Cadastre
{
    [DisplayName("Udział we własności"), Category("Ewidencja gruntów i budynków")]
    public partial class OwnershipRight : EgibObject
    {
        /// <summary>
        /// The wrapped GML feature; every property below reads through it. It starts null and is
        /// set by the constructor, and some getters dereference it without a null check, so a
        /// non-null value is effectively required.
        /// </summary>
        public EGB_UdzialWeWlasnosci cew = null;

        /// <summary>
        /// Hands the wrapped feature to the EgibObject base as its feature member; Browsable(false)
        /// keeps it out of the property listing.
        /// </summary>
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => cew;

        [Browsable(true)]
        [DisplayIndex(10), Category("Referencje"), DisplayName("PODMIOT")]
        [Description("Podmiot ewidencyjny, który dysponuje udziałem we własności lub samoistnym posiadaniu")]
        [ColumnWidth(400), Multiline(true)]
        public string PodmiotUdzialuWlasnosci
        {
            get
            {
                // Type tests run in a fixed order and each branch re-casts with as; if the subject
                // reference or its target is null, every test fails and the getter falls through
                // to return null.
                if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_OsobaFizyczna)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_OsobaFizyczna;
                    // The person is converted to PersonView and formatted with PersonFormat. An
                    // address is appended only when the Raporty_AdreswNazwiePodmiotu setting is
                    // on; AdresStalegoPobytu is tried first and AdresZameldowania only when it has
                    // no target, so at most one address is added, preceded by the StringAt1123
                    // text.
                    var imie = string.Format(StringTable.PersonFormat(), (PersonView)os);
                    if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os.AdresStalegoPobytu?.TargetObject != null)
                        imie += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)os.AdresStalegoPobytu.TargetObject).ToString()?.Trim();
                    else if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os.AdresZameldowania?.TargetObject != null)
                        imie += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)os.AdresZameldowania.TargetObject).ToString()?.Trim();
                    return imie;
                }
                else if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Instytucja)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_Instytucja;
                    // Institutions are formatted through InstitutionView and, when the setting is
                    // on, get their AdresSiedziby appended; without a seat address the text is the
                    // formatted name alone.
                    var instytucja = string.Format(StringTable.InstitutionFormat(), (InstitutionView)os);
                    if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os.AdresSiedziby?.TargetObject != null)
                        instytucja += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)os.AdresSiedziby?.TargetObject).ToString()?.Trim();
                    return instytucja;
                }
                else if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_PodmiotGrupowy)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_PodmiotGrupowy;
                    // Group entities follow the institution pattern but are converted through
                    // GroupEntityRow and use GroupEntityFormat.
                    var podmiot = string.Format(StringTable.GroupEntityFormat(), (GroupEntityRow)os);
                    if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os.AdresSiedziby?.TargetObject != null)
                        podmiot += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)os.AdresSiedziby?.TargetObject).ToString()?.Trim();
                    return podmiot;
                }
                else if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_WspolnotaGruntowa)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_WspolnotaGruntowa;
                    var wspolnota = string.Format(StringTable.LandCommunityFormat(), (LandCommunity)os);
                    // A land community has no address of its own here: the appended address is the
                    // seat of its managing company, SpolkaZarzadajaca, and it is skipped if any
                    // link in that chain is missing.
                    if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject != null)
                        wspolnota += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)os.SpolkaZarzadajaca.TargetObject.AdresSiedziby.TargetObject).ToString()?.Trim();
                    return wspolnota;
                }
                else if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Malzenstwo)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_Malzenstwo;
                    // Either spouse may be absent. Each spouse's address is picked independently,
                    // permanent residence first and then registered address, and a missing spouse
                    // simply leaves its slot null.
                    var os1 = os.OsobaFizyczna2?.TargetObject;
                    var os2 = os.OsobaFizyczna3?.TargetObject;
                    var malzenstwo = string.Format(StringTable.MarriageFormat(), (MarriageView)os);
                    string _o = null, _o1 = null;
                    if (os1 != null && AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os1.AdresStalegoPobytu?.TargetObject != null)
                        _o = ((EGB_AdresPodmiotuData)os1.AdresStalegoPobytu.TargetObject).ToString()?.Trim();
                    else if (os1 != null && AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os1.AdresZameldowania?.TargetObject != null)
                        _o = ((EGB_AdresPodmiotuData)os1.AdresZameldowania.TargetObject).ToString()?.Trim();
                    if (os2 != null && AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os2.AdresStalegoPobytu?.TargetObject != null)
                        _o1 = ((EGB_AdresPodmiotuData)os2.AdresStalegoPobytu.TargetObject).ToString()?.Trim();
                    else if (os2 != null && AppSettings.Default.Raporty_AdreswNazwiePodmiotu && os2.AdresZameldowania?.TargetObject != null)
                        _o1 = ((EGB_AdresPodmiotuData)os2.AdresZameldowania.TargetObject).ToString()?.Trim();
                    if (!string.IsNullOrEmpty(_o))
                        malzenstwo += StringTable.StringAt1123() + _o;
                    // The second spouse's address is appended only when it differs from the first,
                    // so a couple sharing one address shows it once; for example, equal strings
                    // for both give a single appended address, while a null first and a set second
                    // give only the second.
                    if (!string.IsNullOrEmpty(_o1) && _o1 != _o)
                        malzenstwo += StringTable.StringAt1123() + _o1;
                    return malzenstwo;
                }
                return null;
            }
        }
        /// <summary>
        /// The IIP identifier is rendered through ResolveLocalId(true). It is null when the subject or its
        /// identifier is missing.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(11), Category("Referencje"), DisplayName("PODMIOT (IIP)")]
        [Description("Identyfikator IIP podmiotu")]
        [ColumnWidth(450)]
        public string PodmiotUdzialuWlasnosciIIP => cew?.PodmiotUdzialuWlasnosci?.TargetObject?.IdIIP?.ResolveLocalId(true);
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(12), Category("Referencje"), DisplayName("PODMIOT (SKŁADOWE)")]
        [Description("Podmiot ewidencyjny, który dysponuje udziałem we własności lub samoistnym posiadaniu (składowe)")]
        [ColumnWidth(1000), Multiline(true)]
        public string PodmiotUdzialuWlasnosciSkladowe
        {
            get
            {
                // Mirrors the PODMIOT branches but lists raw fields instead of the formatted name.
                // string.Format renders null arguments as empty text, so missing fields leave
                // empty slots rather than throwing.
                if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_OsobaFizyczna)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_OsobaFizyczna;
                    return string.Format(StringTable.PersonComponentsFormat(), os?.PierwszeImie, os?.DrugieImie, os?.PierwszyCzlonNazwiska, os?.DrugiCzlonNazwiska, os?.ImieOjca, os?.ImieMatki, os?.Pesel, os?.Plec, os?.Status, os?.InformacjaOSmierci);
                }
                else if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Instytucja)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_Instytucja;
                    // Ten person fields feed PersonComponentsFormat above; here four institution
                    // fields (full name, short name, Regon, status) feed
                    // InstitutionComponentsFormat.
                    return string.Format(StringTable.InstitutionComponentsFormat(), os?.NazwaPelna, os?.NazwaSkrocona, os?.Regon, os?.Status);
                }
                else if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_PodmiotGrupowy)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_PodmiotGrupowy;
                    // Group entities reuse InstitutionComponentsFormat with the same four fields,
                    // so both subject types render identically in this column.
                    return string.Format(StringTable.InstitutionComponentsFormat(), os?.NazwaPelna, os?.NazwaSkrocona, os?.Regon, os?.Status);
                }
                else if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_WspolnotaGruntowa)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_WspolnotaGruntowa;
                    // Community name first, then the managing company's four fields; with no
                    // managing company those four slots are empty.
                    return string.Format(StringTable.LandCommunityComponentsFormat(), os?.Nazwa, os?.SpolkaZarzadajaca?.TargetObject?.NazwaPelna, os?.SpolkaZarzadajaca?.TargetObject?.NazwaSkrocona, os?.SpolkaZarzadajaca?.TargetObject?.Regon, os?.SpolkaZarzadajaca?.TargetObject?.Status);
                }
                else if (cew?.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Malzenstwo)
                {
                    var os = cew?.PodmiotUdzialuWlasnosci?.TargetObject as EGB_Malzenstwo;
                    // Twenty positional arguments: ten fields of OsobaFizyczna2 followed by the
                    // same ten of OsobaFizyczna3, so MarriageComponentsFormat must index them in
                    // that order. os itself is non-null here because the is test passed.
                    return string.Format(StringTable.MarriageComponentsFormat(), os.OsobaFizyczna2?.TargetObject?.PierwszeImie, os.OsobaFizyczna2?.TargetObject?.DrugieImie, os.OsobaFizyczna2?.TargetObject?.PierwszyCzlonNazwiska, os.OsobaFizyczna2?.TargetObject?.DrugiCzlonNazwiska, os.OsobaFizyczna2?.TargetObject?.ImieOjca, os.OsobaFizyczna2?.TargetObject?.ImieMatki, os.OsobaFizyczna2?.TargetObject?.Pesel, os.OsobaFizyczna2?.TargetObject?.Plec, os.OsobaFizyczna2?.TargetObject?.Status, os.OsobaFizyczna2?.TargetObject?.InformacjaOSmierci, os.OsobaFizyczna3?.TargetObject?.PierwszeImie, os.OsobaFizyczna3?.TargetObject?.DrugieImie, os.OsobaFizyczna3?.TargetObject?.PierwszyCzlonNazwiska, os.OsobaFizyczna3?.TargetObject?.DrugiCzlonNazwiska, os.OsobaFizyczna3?.TargetObject?.ImieOjca, os.OsobaFizyczna3?.TargetObject?.ImieMatki, os.OsobaFizyczna3?.TargetObject?.Pesel, os.OsobaFizyczna3?.TargetObject?.Plec, os.OsobaFizyczna3?.TargetObject?.Status, os.OsobaFizyczna3?.TargetObject?.InformacjaOSmierci);
                }
                return null;
            }
        }
        [Browsable(true)]
        [DisplayIndex(13), Category("Referencje"), DisplayName("PRZEDMIOT")]
        [Description("Jednostka rejestrowa, z którą związany jest udział we własności")]
        [ColumnWidth(160), Multiline(true)]
        public string PrzedmiotUdzialuWlasnosci
        {
            get
            {
                // The prefix depends on the registration unit subtype (land, building, premises),
                // while DescribeReference is called with the base EGB_JednostkaRejestrowa for all
                // three. Any other target type or a missing reference yields null; cew must be
                // non-null because it is accessed without ?.
                if (cew.PrzedmiotUdzialuWlasnosci?.TargetObject is EGB_JednostkaRejestrowaGruntow)
                    return StringTable.LandRegistrationUnitPrefix() + DescribeReference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>(cew.PrzedmiotUdzialuWlasnosci);
                else if (cew.PrzedmiotUdzialuWlasnosci?.TargetObject is EGB_JednostkaRejestrowaBudynkow)
                    return StringTable.BuildingRegistrationUnitPrefix() + DescribeReference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>(cew.PrzedmiotUdzialuWlasnosci);
                else if (cew.PrzedmiotUdzialuWlasnosci?.TargetObject is EGB_JednostkaRejestrowaLokali)
                    return StringTable.PremisesRegistrationUnitPrefix() + DescribeReference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>(cew.PrzedmiotUdzialuWlasnosci);
                return null;
            }
        }
        /// <summary>
        /// Same null propagation as the subject IIP column, applied to the registration unit
        /// reference instead.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(14), Category("Referencje"), DisplayName("PRZEDMIOT (IIP)")]
        [Description("Identyfikator IIP przedmiotu")]
        [ColumnWidth(450)]
        public string PrzedmiotUdzialuWlasnosciIIP => cew?.PrzedmiotUdzialuWlasnosci?.TargetObject?.IdIIP?.ResolveLocalId(true);
        [Browsable(true)]
        [DisplayIndex(17), Category("Atrybuty"), DisplayName("UDZIAŁ")]
        [Description("Udział we własności")]
        [ColumnWidth(60)]
        public string Udzial
        {
            get
            {
                // Builds the share as a fraction. With numerator 1 and denominator 2 the result is
                // 1, the StringAt1198 text, then 2; with no denominator only the numerator is
                // returned.
                string udzial = cew?.LicznikUlamkaOkreslajacegoWartoscUdzialu?.ToString();
                // cew is dereferenced directly here, so this getter needs a non-null feature even
                // though the line above tolerates null.
                if (cew.MianownikUlamkaOkreslajacegoWartoscUdzialu != null)
                    udzial += StringTable.StringAt1198() + cew.MianownikUlamkaOkreslajacegoWartoscUdzialu.ToString();
                return udzial;
            }
        }
        [Browsable(true)]
        [DisplayIndex(18), Category("Referencje"), DisplayName("UDZIAŁ W NIERUCH WSPÓLNEJ")]
        [Description("Udział w nieruchomości wspólnej")]
        [ColumnWidth(150)]
        public string UdzialWNieruchomosciWspolnej => ((OwnershipRight)(FeatureMember as EGB_UdzialWeWlasnosci)?.UdzialWNieruchomosciWspolnej?.TargetObject)?.ToString();
        /// <summary>
        /// Wraps the referenced common-property share in a new OwnershipRight through the explicit
        /// conversion, so the column shows that share's ToString text: its fraction and its
        /// registration unit.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(19), Category("Atrybuty"), DisplayName("NAZWA PODMIOTU")]
        [Description("Nazwa pełna podmiotu")]
        [ColumnWidth(150)]
        public string NazwaPodmiotu
        {
            get
            {
                // Only the name, without addresses: persons via PersonView.ToString, institutions
                // and group entities via NazwaPelna, land communities via Nazwa.
                if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_OsobaFizyczna)
                    return ((PersonView)(EGB_OsobaFizyczna)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.ToString();
                else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Instytucja)
                    return ((EGB_Instytucja)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.NazwaPelna;
                else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_PodmiotGrupowy)
                    return ((EGB_PodmiotGrupowy)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.NazwaPelna;
                else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_WspolnotaGruntowa)
                    return ((EGB_WspolnotaGruntowa)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.Nazwa;
                else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Malzenstwo)
                {
                    // Both spouse names are joined with the StringAt1197 text; string
                    // concatenation treats a null name as empty, so a missing spouse leaves just
                    // the separator next to the other name.
                    var os_1 = ((PersonView)((EGB_Malzenstwo)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.OsobaFizyczna2?.TargetObject)?.ToString();
                    var os_2 = ((PersonView)((EGB_Malzenstwo)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.OsobaFizyczna3?.TargetObject)?.ToString();
                    return os_1 + StringTable.StringAt1197() + os_2;
                }
                return null;
            }
        }
        [Browsable(true)]
        [DisplayIndex(20), Category("Atrybuty"), DisplayName("NAZWA SKRÓCONA PODMIOTU")]
        [Description("Nazwa skrócona podmiotu")]
        [ColumnWidth(150)]
        public string NazwaSkroconaPodmiotu
        {
            get
            {
                // Uses GetSortName for persons and NazwaSkrocona for institutions and group
                // entities. There is no land community branch, so that subject type returns null
                // in this column.
                if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_OsobaFizyczna)
                    return ((PersonView)(EGB_OsobaFizyczna)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.GetSortName();
                else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Instytucja)
                    return ((EGB_Instytucja)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.NazwaSkrocona;
                else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_PodmiotGrupowy)
                    return ((EGB_PodmiotGrupowy)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.NazwaSkrocona;
                else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Malzenstwo)
                {
                    // Same joining as the full-name marriage case, using each spouse's sort name.
                    var os_1 = ((PersonView)((EGB_Malzenstwo)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.OsobaFizyczna2?.TargetObject)?.GetSortName();
                    var os_2 = ((PersonView)((EGB_Malzenstwo)cew.PodmiotUdzialuWlasnosci?.TargetObject)?.OsobaFizyczna3?.TargetObject)?.GetSortName();
                    return os_1 + StringTable.StringAt1197() + os_2;
                }
                return null;
            }
        }
        [Browsable(true)]
        [DisplayIndex(21), Category("Referencje"), DisplayName("ADRES PODMIOTU")]
        [Description("Adres podmiotu")]
        [ColumnWidth(250), Multiline(true)]
        public string AdresPodmiotu
        {
            get
            {
                // Renders the address chosen by GetSubjectAddress through EGB_AdresPodmiotuData
                // and its ToString.
                return ((EGB_AdresPodmiotuData)GetSubjectAddress())?.ToString();
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(22), Category("Referencje"), DisplayName("ADRES PODMIOTU (SKŁADOWE)")]
        [Description("Adres podmiotu (składowe)")]
        [ColumnWidth(1000)]
        public string AdresPodmiotuSkladowe
        {
            get
            {
                var wl_adr_p = GetSubjectAddress();
                // The six labels are always emitted, and null parts concatenate as empty text;
                // with no address at all the result is just the six labels joined together.
                return StringTable.AddressCountryLabel() + wl_adr_p?.Kraj + StringTable.AddressLocalityLabel() + wl_adr_p?.Miejscowosc +
                    StringTable.AddressPostalCodeLabel() + wl_adr_p?.KodPocztowy + StringTable.AddressStreetLabel() + wl_adr_p?.Ulica +
                    StringTable.AddressNumberLabel() + wl_adr_p?.NumerPorzadkowy + StringTable.AddressPremisesNumberLabel() + wl_adr_p?.NumerLokalu;
            }
        }
        /// <summary>
        /// Each of these six single-field columns calls GetSubjectAddress separately, so reading
        /// all of them walks the subject type tests six times.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(23), Category("Referencje"), DisplayName("ADRES PODMIOTU (KRAJ)")]
        [Description("Adres podmiotu (kraj)")]
        [ColumnWidth(150)]
        public string AdresPodmiotuKraj => GetSubjectAddress()?.Kraj;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(24), Category("Referencje"), DisplayName("ADRES PODMIOTU (MIEJSCOWOŚĆ)")]
        [Description("Adres podmiotu (miejscowość)")]
        [ColumnWidth(200)]
        public string AdresPodmiotuMiejscowosc => GetSubjectAddress()?.Miejscowosc;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(25), Category("Referencje"), DisplayName("ADRES PODMIOTU (KOD POCZTOWY)")]
        [Description("Adres podmiotu (kod pocztowy)")]
        [ColumnWidth(100)]
        public string AdresPodmiotuKodPocztowy => GetSubjectAddress()?.KodPocztowy;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(26), Category("Referencje"), DisplayName("ADRES PODMIOTU (ULICA)")]
        [Description("Adres podmiotu (ulica)")]
        [ColumnWidth(250)]
        public string AdresPodmiotuUlica => GetSubjectAddress()?.Ulica;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(27), Category("Referencje"), DisplayName("ADRES PODMIOTU (NR PORZĄDKOWY)")]
        [Description("Adres podmiotu (nr porządkowy)")]
        [ColumnWidth(100)]
        public string AdresPodmiotuNumerPorzadkowy => GetSubjectAddress()?.NumerPorzadkowy;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(28), Category("Referencje"), DisplayName("ADRES PODMIOTU (NR LOKALU)")]
        [Description("Adres podmiotu (nr lokalu)")]
        [ColumnWidth(100)]
        public string AdresPodmiotuNumerLokalu => GetSubjectAddress()?.NumerLokalu;
        [Browsable(true)]
        [DisplayIndex(29), Category("Referencje"), DisplayName("ADRES KORES PODMIOTU")]
        [Description("Adres korespondencyjny podmiotu")]
        [ColumnWidth(250), Multiline(true)]
        public string AdresKoresPodmiotu
        {
            get
            {
                // Same rendering as ADRES PODMIOTU, but from the correspondence address helper;
                // subjects other than persons and marriages give no address here.
                return ((EGB_AdresPodmiotuData)GetCorrespondenceAddress())?.ToString();
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(30), Category("Referencje"), DisplayName("ADRES KORES PODMIOTU (SKŁADOWE)")]
        [Description("Adres korespondencyjny podmiotu (składowe)")]
        [ColumnWidth(1000)]
        public string AdresyKorespondencyjnePodmiotowSkladowe
        {
            get
            {
                var wl_adr_p = GetCorrespondenceAddress();
                // Same labelled layout as the subject address components, filled from
                // GetCorrespondenceAddress.
                return StringTable.AddressCountryLabel() + wl_adr_p?.Kraj + StringTable.AddressLocalityLabel() + wl_adr_p?.Miejscowosc +
                    StringTable.AddressPostalCodeLabel() + wl_adr_p?.KodPocztowy + StringTable.AddressStreetLabel() + wl_adr_p?.Ulica +
                    StringTable.AddressNumberLabel() + wl_adr_p?.NumerPorzadkowy + StringTable.AddressPremisesNumberLabel() + wl_adr_p?.NumerLokalu;
            }
        }
        /// <summary>
        /// These six columns read individual fields of the correspondence address, each with its
        /// own helper call.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(31), Category("Referencje"), DisplayName("ADRES KORES PODMIOTU (KRAJ)")]
        [Description("Adres korespondencyjny podmiotu (kraj)")]
        [ColumnWidth(150)]
        public string AdresKoresPodmiotuKraj => GetCorrespondenceAddress()?.Kraj;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(32), Category("Referencje"), DisplayName("ADRES KORES PODMIOTU (MIEJSCOWOŚĆ)")]
        [Description("Adres korespondencyjny podmiotu (miejscowość)")]
        [ColumnWidth(200)]
        public string AdresKoresPodmiotuMiejscowosc => GetCorrespondenceAddress()?.Miejscowosc;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(33), Category("Referencje"), DisplayName("ADRES KORES PODMIOTU (KOD POCZTOWY)")]
        [Description("Adres korespondencyjny podmiotu (kod pocztowy)")]
        [ColumnWidth(100)]
        public string AdresKoresPodmiotuKodPocztowy => GetCorrespondenceAddress()?.KodPocztowy;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(34), Category("Referencje"), DisplayName("ADRES KORES PODMIOTU (ULICA)")]
        [Description("Adres korespondencyjny podmiotu (ulica)")]
        [ColumnWidth(250)]
        public string AdresKoresPodmiotuUlica => GetCorrespondenceAddress()?.Ulica;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(35), Category("Referencje"), DisplayName("ADRES KORES PODMIOTU (NR PORZĄDKOWY)")]
        [Description("Adres korespondencyjny podmiotu (nr porządkowy)")]
        [ColumnWidth(100)]
        public string AdresKoresPodmiotuNumerPorzadkowy => GetCorrespondenceAddress()?.NumerPorzadkowy;
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(36), Category("Referencje"), DisplayName("ADRES KORES PODMIOTU (NR LOKALU)")]
        [Description("Adres korespondencyjny podmiotu (nr lokalu)")]
        [ColumnWidth(100)]
        public string AdresKoresPodmiotuNumerLokalu => GetCorrespondenceAddress()?.NumerLokalu;

        /// <summary>
        /// Maps a null feature to a null wrapper, otherwise builds a new wrapper; nothing is
        /// cached, so every conversion produces a separate instance.
        /// </summary>
        public static explicit operator OwnershipRight(EGB_UdzialWeWlasnosci cew)
            => cew == null ? (OwnershipRight)null : new OwnershipRight(cew);
        public OwnershipRight(EGB_UdzialWeWlasnosci cew)
        {
            // Keeps the reference as given; later changes to the feature show up in every getter.
            this.cew = cew;
        }

        /// <summary>
        /// Picks one address per subject type: a person's registered address (AdresZameldowania,
        /// whereas the PODMIOT text tries AdresStalegoPobytu first), the seat of an institution or
        /// group entity, the managing company's seat for a land community, or one spouse's address.
        /// Any other type, or no subject, returns null; cew must be non-null.
        /// </summary>
        private EGB_AdresPodmiotu GetSubjectAddress()
        {
            if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_OsobaFizyczna osoba)
                return osoba.AdresZameldowania?.TargetObject;
            else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Instytucja instytucja)
                return instytucja.AdresSiedziby?.TargetObject;
            else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_PodmiotGrupowy podmiot)
                return podmiot.AdresSiedziby?.TargetObject;
            else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_WspolnotaGruntowa wspolnota)
                return wspolnota.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject;
            else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Malzenstwo malzenstwo)
            {
                // The first spouse wins whenever its address reference exists, even if that
                // reference has no target. When the reference is null, adres1?.TargetObject is
                // also null, so the second condition reduces to the second spouse's target being
                // non-null.
                var adres1 = malzenstwo.OsobaFizyczna2?.TargetObject?.AdresZameldowania;
                var adres2 = malzenstwo.OsobaFizyczna3?.TargetObject?.AdresZameldowania;
                if (adres1 != null)
                    return adres1.TargetObject;
                if (adres2 != null && adres2.TargetObject != adres1?.TargetObject)
                    return adres2.TargetObject;
            }
            return null;
        }

        /// <summary>
        /// Correspondence addresses come from AdresStalegoPobytu and are resolved only for persons
        /// and marriages; institutions, group entities and land communities always yield null.
        /// </summary>
        private EGB_AdresPodmiotu GetCorrespondenceAddress()
        {
            if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_OsobaFizyczna osoba)
                return osoba.AdresStalegoPobytu?.TargetObject;
            else if (cew.PodmiotUdzialuWlasnosci?.TargetObject is EGB_Malzenstwo malzenstwo)
            {
                // Same spouse selection as in GetSubjectAddress: the first spouse's reference if
                // present, otherwise the second spouse's target when it is non-null.
                var adres1 = malzenstwo.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu;
                var adres2 = malzenstwo.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu;
                if (adres1 != null)
                    return adres1.TargetObject;
                if (adres2 != null && adres2.TargetObject != adres1?.TargetObject)
                    return adres2.TargetObject;
            }
            return null;
        }

        /// <summary>
        /// Short row text: the share fraction, the StringAt1089 text, then the prefixed
        /// registration unit description; it inherits the non-null cew requirement from both
        /// getters.
        /// </summary>
        public override string ToString()
            => Udzial + StringTable.StringAt1089() + PrzedmiotUdzialuWlasnosci;

        /// <summary>
        /// Takes the full PODMIOT text and replaces five StringTable tokens, in order, with the
        /// same CachedString2 text. It returns null when there is no subject text, because only the
        /// first call is null-conditional.
        /// </summary>
        public string Podmiot() => PodmiotUdzialuWlasnosci?.Replace(StringTable.SubjectReplaceToken1(), StringTable.CachedString2()).Replace(StringTable.SubjectReplaceToken2(), StringTable.CachedString2()).
            Replace(StringTable.SubjectReplaceToken3(), StringTable.CachedString2()).Replace(StringTable.SubjectReplaceToken4(), StringTable.CachedString2()).
            Replace(StringTable.SubjectReplaceToken5(), StringTable.CachedString2());
    }
}

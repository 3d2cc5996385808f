/*
 * Wraps one land-community record from the cadastral model so that a data browser can show it as a
 * row of read-only text columns. The attributes on each property set the column's category,
 * caption, order, width and initial visibility. Every value is read on demand from the wrapped
 * record through its references: the managing company and that company's seat address, plus three
 * lists of entitled parties (institutions, marriages and natural persons). Each reference group
 * has a summary column built by FormatReference, a hidden IIP-identifier column and a hidden
 * multiline column built from a StringTable format string. List columns are combined with
 * Helpers.JoinNonEmpty.
 */
using App.DataBrowser;
using App.Resources;
using ExControls;
using GMLLib2;
using GMLLib2.EGiB;
using GMLLib2.GML;
using System;
using System.ComponentModel;
using System.Linq;

namespace Cadastre

{
    /// <summary>
    /// Class-level caption and category for this wrapper type; the wrapper holds no state beyond
    /// Community.
    /// </summary>
    [DisplayName("Wspolnota gruntowa")]
    [Category("Ewidencja gruntów i budynków")]
    public class LandCommunity : EgibObject

    {
        /// <summary>
        /// Public and writable: every property reads it afresh, so reassigning it changes every
        /// column at once, and FeatureMember returns this same object.
        /// </summary>
        public EGB_WspolnotaGruntowa Community;
        /// <summary>
        /// Hidden from the browser because it only exposes the wrapped record to the EgibObject
        /// base.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => Community;

        #region Atrybuty

        /// <summary>
        /// Null when Community is null; ToString returns this value too.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(10)]
        [Category("Atrybuty")]
        [DisplayName("NAZWA")]
        [Description("Nazwa wspólnoty gruntowej")]
        [ColumnWidth(240)]
        public string Nazwa => Community?.Nazwa;


        #endregion

        #region Referencje

        /// <summary>
        /// The argument's type selects the institution overload of FormatReference; a missing
        /// company passes a null reference on to DescribeReference.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Referencje")]
        [DisplayName("SPÓŁKA ZARZĄDZAJĄCA")]
        [Description("Spółka zarządzająca wspólnotą gruntową")]
        [ColumnWidth(250)]

        public string SpolkaZarzadajaca => FormatReference(Community?.SpolkaZarzadajaca);

        /// <summary>
        /// Detail columns like this one are Browsable but start with Visible(false), unlike the
        /// summary columns. The null-conditional chain yields null as soon as the company, its
        /// target or its IIP is missing.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(13)]
        [Category("Referencje")]
        [DisplayName("SPÓŁKA ZARZĄDZAJĄCA (IIP)")]
        [Description("Identyfikator IIP spółki zarządzającej wspólnotą gruntową")]
        [ColumnWidth(450)]

        public string SpolkaZarzadajacaIIP => Community?.SpolkaZarzadajaca?.TargetObject?.IdIIP?.ResolveLocalId(true);


        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(14)]
        [Category("Referencje")]
        [DisplayName("SPÓŁKA ZARZĄDZAJĄCA (SKŁADOWE)")]
        [Description("Spółka zarządzająca wspólnotą gruntową (składowe)")]
        [ColumnWidth(1000)]
        [Multiline(true)]
        public string SpolkaZarzadajacaSkladowe
        {
            // Unlike the IIP column, this getter still returns text when there is no company.
            get
            {
                // If any link is missing, gi is null and all four arguments are null, and
                // string.Format renders null arguments as empty text.
                EGB_Instytucja gi = Community?.SpolkaZarzadajaca?.TargetObject;
                return string.Format(StringTable.azQ(),
                    gi?.NazwaPelna, gi?.NazwaSkrocona, gi?.Regon, gi?.Status);
            }
        }




        /// <summary>
        /// Select(FormatReference) binds to the institution overload because the list elements are
        /// institution references; a null list passes null to JoinNonEmpty.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Referencje")]
        [DisplayName("PODMIOTY UPRAWNIONE")]
        [Description("Instytucje uprawnione do udziału w wspólnocie gruntowej")]
        [ColumnWidth(250)]
        public string PodmiotUprawniony
            => Helpers.JoinNonEmpty(StringTable.mt(), Community?.PodmiotUprawniony?.Select(FormatReference));


        /// <summary>
        /// Summary columns join with StringTable.mt(), while the IIP columns join with
        /// StringTable.CachedString18(). A reference with a missing target or IIP maps to a null
        /// element.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(16)]
        [Category("Referencje")]
        [DisplayName("PODMIOTY UPRAWNIONE  (IIP)")]
        [Description("Identyfikatory IIP instytucji uprawnionych do udziału w wspólnocie gruntowej")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string PodmiotUprawnionyIIP
            => Helpers.JoinNonEmpty(StringTable.CachedString18(), Community.PodmiotUprawniony?.Select(k => k?.TargetObject?.IdIIP?.ResolveLocalId(true)));



        /// <summary>
        /// One formatted line per institution, joined with Environment.NewLine. It uses the same
        /// format string and the same four fields as SpolkaZarzadajacaSkladowe, so both columns
        /// share one layout.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(17)]
        [Category("Referencje")]
        [DisplayName("PODMIOTY UPRAWNIONE (SKŁADOWE)")]
        [Description("Instytucje uprawnione do udziału w wspólnocie gruntowej (składowe)")]
        [ColumnWidth(1000)]
        [Multiline(true)]
        public string PodmiotUprawnionySkladowe
            => Helpers.JoinNonEmpty(Environment.NewLine, Community?.PodmiotUprawniony?.Select(k => string.Format(StringTable.azQ(),
               k?.TargetObject?.NazwaPelna, k?.TargetObject?.NazwaSkrocona, k?.TargetObject?.Regon, k?.TargetObject?.Status)));


        /// <summary>
        /// Same pattern as PodmiotUprawniony, here with the marriage overload of FormatReference.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Referencje")]
        [DisplayName("MAŁŻEŃSTWA UPRAWNIONE")]
        [Description("Małżeństwa uprawnione do udziału w wspólnocie gruntowej")]
        [ColumnWidth(250)]
        public string MalzenstwoUprawnione
            => Helpers.JoinNonEmpty(StringTable.mt(), Community?.MalzenstwoUprawnione?.Select(FormatReference));


        /// <summary>
        /// Same IIP pattern and separator as PodmiotUprawnionyIIP, applied to the marriage
        /// references.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(19)]
        [Category("Referencje")]
        [DisplayName("MAŁŻEŃSTWA UPRAWNIONE  (IIP)")]
        [Description("Identyfikatory IIP małżeństw uprawnionych do udziału w wspólnocie gruntowej")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string MalzenstwoUprawnioneIIP
            => Helpers.JoinNonEmpty(StringTable.CachedString18(), Community.MalzenstwoUprawnione?.Select(k => k?.TargetObject?.IdIIP?.ResolveLocalId(true)));



        /// <summary>
        /// Marriages use their own format string, StringTable.BAb(), filled with three fields:
        /// OsobaFizyczna2, OsobaFizyczna3 and Status.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(20)]
        [Category("Referencje")]
        [DisplayName("MAŁŻEŃSTWA UPRAWNIONE (SKŁADOWE)")]
        [Description("Małżeństwa uprawnione do udziału w wspólnocie gruntowej (składowe)")]
        [ColumnWidth(1000)]
        [Multiline(true)]
        public string MalzenstwoUprawnioneSkladowe
            => Helpers.JoinNonEmpty(Environment.NewLine, Community?.MalzenstwoUprawnione?.Select(k => string.Format(StringTable.BAb(),
               k?.TargetObject?.OsobaFizyczna2, k?.TargetObject?.OsobaFizyczna3, k?.TargetObject?.Status)));



        /// <summary>
        /// Same pattern as the other summary columns, with the natural-person overload of
        /// FormatReference.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(21)]
        [Category("Referencje")]
        [DisplayName("OSOBY FIZYCZNE UPRAWNIONE")]
        [Description("Osoby fizyczne uprawnione do udziału w wspólnocie gruntowej")]
        [ColumnWidth(250)]
        public string OsobaFizycznaUprawniona
            => Helpers.JoinNonEmpty(StringTable.mt(), Community?.OsobaFizycznaUprawniona?.Select(FormatReference));


        /// <summary>
        /// Same IIP pattern as the other two lists, over the natural-person references.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(22)]
        [Category("Referencje")]
        [DisplayName("OSOBY FIZYCZNE UPRAWNIONE  (IIP)")]
        [Description("Identyfikatory IIP osób fizycznych uprawnionych do udziału w wspólnocie gruntowej")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string OsobaFizycznaUprawnionaIIP
            => Helpers.JoinNonEmpty(StringTable.CachedString18(), Community.OsobaFizycznaUprawniona?.Select(k => k?.TargetObject?.IdIIP?.ResolveLocalId(true)));



        /// <summary>
        /// StringTable.azp() receives ten fields per person, in the order listed. Changing the
        /// argument order would shift values into different placeholders of that format string.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(23)]
        [Category("Referencje")]
        [DisplayName("OSOBY UPRAWNIONE (SKŁADOWE)")]
        [Description("Osoby fizyczne uprawnione do udziału w wspólnocie gruntowej (składowe)")]
        [ColumnWidth(1000)]
        [Multiline(true)]
        public string OsobaFizycznaUprawnionaSkladowe
            => Helpers.JoinNonEmpty(Environment.NewLine, Community?.OsobaFizycznaUprawniona?.Select(k => string.Format(StringTable.azp(),
               k?.TargetObject?.PierwszeImie, k?.TargetObject?.DrugieImie, k?.TargetObject?.PierwszyCzlonNazwiska, k?.TargetObject?.DrugiCzlonNazwiska, k?.TargetObject?.ImieOjca, k?.TargetObject?.ImieMatki, k?.TargetObject?.Pesel, k?.TargetObject?.Plec, k?.TargetObject?.Status, k?.TargetObject?.InformacjaOSmierci)));



        /// <summary>
        /// The type arguments are EGB_Instytucja and EGB_AdresPodmiotu because the address
        /// reference belongs to the managing company, not to the community.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(24)]
        [Category("Referencje")]
        [DisplayName("ADRES")]
        [Description("Adres siedziby")]
        [ColumnWidth(200)]
        public string AdresSiedziby => DescribeReference<EGB_Instytucja, EGB_AdresPodmiotu>(Community?.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby);

        /// <summary>
        /// The address columns that follow all walk Community, the company, its address reference
        /// and its target, and each yields null if any of those is missing.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(25)]
        [Category("Referencje")]
        [DisplayName("ADRES (IIP)")]
        [Description("Identyfikator IIP adresu siedziby")]
        [ColumnWidth(450)]
        public string AdresSiedzibyIIP => Community?.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// Kraj is read straight from the address target, without any formatting.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(26)]
        [Category("Referencje")]
        [DisplayName("ADRES (KRAJ)")]
        [Description("Adres siedziby (kraj)")]
        [ColumnWidth(150)]
        public string AdresSiedzibyKraj => Community?.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject?.Kraj;



        /// <summary>
        /// Plain pass-through of the town; null when the address chain breaks.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(27)]
        [Category("Referencje")]
        [DisplayName("ADRES (MIEJSCOWOŚĆ)")]
        [Description("Adres siedziby (miejscowość)")]
        [ColumnWidth(200)]
        public string AdresSiedzibyMiejscowosc => Community?.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject?.Miejscowosc;


        /// <summary>
        /// Plain pass-through of the postal code; null when the address chain breaks.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(28)]
        [Category("Referencje")]
        [DisplayName("ADRES (KOD POCZTOWY)")]
        [Description("Adres siedziby (kod pocztowy)")]
        [ColumnWidth(100)]
        public string AdresSiedzibyKodPocztowy => Community?.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject?.KodPocztowy;


        /// <summary>
        /// Plain pass-through of the street; null when the address chain breaks.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(29)]
        [Category("Referencje")]
        [DisplayName("ADRES (ULICA)")]
        [Description("Adres siedziby (ulica)")]
        [ColumnWidth(250)]
        public string AdresSiedzibyUlica => Community?.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject?.Ulica;


        /// <summary>
        /// Plain pass-through of the house number; null when the address chain breaks.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(30)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR PORZĄDKOWY)")]
        [Description("Adres siedziby (nr porządkowy)")]
        [ColumnWidth(100)]
        public string AdresSiedzibyNumerPorzadkowy => Community?.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject?.NumerPorzadkowy;


        /// <summary>
        /// Plain pass-through of the unit number; null when the address chain breaks.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(31)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR LOKALU)")]
        [Description("Adres siedziby (nr lokalu)")]
        [ColumnWidth(100)]
        public string AdresSiedzibyNumerLokalu => Community?.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject?.NumerLokalu;



        #endregion





        /// <summary>
        /// A null record maps to null rather than to a wrapper around null, so callers can cast
        /// without checking first.
        /// </summary>
        public static explicit operator LandCommunity(EGB_WspolnotaGruntowa k)
        => k != null ? new LandCommunity(k) : null;

        /// <summary>
        /// Takes the argument as given; a null here leaves Community null, and the properties
        /// written with ?. then return null or empty text.
        /// </summary>
        public LandCommunity(EGB_WspolnotaGruntowa k)
        {
            Community = k;
        }

        /// <summary>
        /// Shows the community name, which is null when there is no record or no name.
        /// </summary>
        public override string ToString() => Nazwa;


        /// <summary>
        /// Three overloads let Select pick the generic DescribeReference call by reference target type; all share
        /// the community as source type.
        /// </summary>
        private string
    FormatReference(Reference<EGB_WspolnotaGruntowa, EGB_Instytucja> k)
        => DescribeReference<EGB_WspolnotaGruntowa, EGB_Instytucja>(k);

        /// <summary>
        /// Used by MalzenstwoUprawnione through the method-group Select.
        /// </summary>
        private string
        FormatReference(Reference<EGB_WspolnotaGruntowa, EGB_Malzenstwo> k)
        => DescribeReference<EGB_WspolnotaGruntowa, EGB_Malzenstwo>(k);

        /// <summary>
        /// Used by OsobaFizycznaUprawniona through the method-group Select.
        /// </summary>
        private string
        FormatReference(Reference<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna> k)
        => DescribeReference<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna>(k);

    }

}

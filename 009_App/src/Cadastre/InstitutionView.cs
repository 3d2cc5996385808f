/*
 * Wraps one institution record from the land and building register, an EGB_Instytucja, and exposes
 * its attributes and references as read-only string properties for a browsable list. Each property
 * reads the wrapped object when it is called, so nothing is cached and a later change to
 * Institution shows up at once. FeatureMember passes the wrapped record to the EgibObject base
 * class. Address columns follow the seat address reference to its TargetObject. ToString builds
 * the label from the full name, adding the REGON only when a report setting asks for it.
 */
namespace Cadastre
{
    using System.ComponentModel;
    using System.Linq;
    using App.DataBrowser;
    using ExControls;
    using GMLLib2.EGiB;

    [DisplayName("Instytucja")]
    [Category("Ewidencja gruntów i budynków")]
    public class InstitutionView : EgibObject
    {
        /// <summary>
        /// Set by the constructor and read by every property getter on each call. It may be null if
        /// the constructor is called directly with null, because the explicit cast never builds a
        /// view around null.
        /// </summary>
        public EGB_Instytucja Institution;

        /// <summary>
        /// Kept out of the listed columns by Browsable(false); returning the wrapped record lets
        /// base class code work on the underlying GML feature.
        /// </summary>
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember
        {
            get
            {
                return Institution;
            }
        }

        [Browsable(true)]
        [DisplayIndex(10)]
        [Category("Atrybuty")]
        [DisplayName("NAZWA PEŁNA")]
        [Description("Nazwa pełna")]
        [ColumnWidth(240)]
        public string NazwaPelna => Institution?.NazwaPelna;

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("NAZWA SKRÓCONA")]
        [Description("Nazwa skrócona")]
        [ColumnWidth(200)]
        public string NazwaSkrocona => Institution?.NazwaSkrocona;

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("REGON")]
        [Description("Regon")]
        [ColumnWidth(70)]
        public string Regon => Institution?.Regon;

        /// <summary>
        /// Each board member reference is turned into text by DescribeReference, and the resulting
        /// sequence goes to Helpers.JoinNonEmpty with the resource separator. When there is no
        /// member list, the sequence passed is null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Referencje")]
        [DisplayName("CZŁONKOWIE ZARZĄDU WSPÓLNOTY")]
        [Description("Osoby fizyczne będąca członkiem zarządu wspólnoty gruntowej")]
        [ColumnWidth(250)]
        public string CzlonekZarzaduWspolnoty => Helpers.JoinNonEmpty(Language.Properties.Resource.WspolnikiOsobaFizyczna, Institution?.CzlonekZarzaduWspolnoty?.Select(z => DescribeReference<EGB_Instytucja, EGB_OsobaFizyczna>(z)));

        /// <summary>
        /// For each board member this resolves the IIP identifier of the referenced person through
        /// ResolveLocalId(true). The z?. and TargetObject?. steps let a null entry or an unresolved
        /// target become null instead of throwing.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(15)]
        [Category("Referencje")]
        [DisplayName("CZŁONKOWIE ZARZĄDU WSPÓLNOTY (IIP)")]
        [Description("Identyfikatory IIP osób fizycznych będących członkami zarządu wspólnoty gruntowej")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string CzlonekZarzaduWspolnotyIIP => Helpers.JoinNonEmpty(Language.Properties.Resource.IIPWspolnikowOsobyFizycznej, Institution.CzlonekZarzaduWspolnoty?.Select(z => z?.TargetObject?.IdIIP?.ResolveLocalId(true)));

        /// <summary>
        /// The whole seat address as one string; the hidden columns that follow split the same
        /// TargetObject into its parts.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Referencje")]
        [DisplayName("ADRES")]
        [Description("Adres siedziby")]
        [ColumnWidth(200)]
        public string AdresSiedziby => DescribeReference<EGB_Instytucja, EGB_AdresPodmiotu>(Institution?.AdresSiedziby);

        /// <summary>
        /// The IIP identifier of the seat address, rendered through ResolveLocalId(true) on the identifier
        /// object.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(17)]
        [Category("Referencje")]
        [DisplayName("ADRES (IIP)")]
        [Description("Identyfikator IIP adresu siedziby")]
        [ColumnWidth(450)]
        public string AdresSiedzibyIIP => Institution?.AdresSiedziby?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// Address parts are read straight from the referenced address object, so a missing
        /// reference, target or part yields null.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(18)]
        [Category("Referencje")]
        [DisplayName("ADRES (KRAJ)")]
        [Description("Adres siedziby (kraj)")]
        [ColumnWidth(150)]
        public string AdresSiedzibyKraj => Institution?.AdresSiedziby?.TargetObject?.Kraj;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(19)]
        [Category("Referencje")]
        [DisplayName("ADRES (MIEJSCOWOŚĆ)")]
        [Description("Adres siedziby (miejscowość)")]
        [ColumnWidth(200)]
        public string AdresSiedzibyMiejscowosc => Institution?.AdresSiedziby?.TargetObject?.Miejscowosc;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(20)]
        [Category("Referencje")]
        [DisplayName("ADRES (KOD POCZTOWY)")]
        [Description("Adres siedziby (kod pocztowy)")]
        [ColumnWidth(100)]
        public string AdresSiedzibyKodPocztowy => Institution?.AdresSiedziby?.TargetObject?.KodPocztowy;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(21)]
        [Category("Referencje")]
        [DisplayName("ADRES (ULICA)")]
        [Description("Adres siedziby (ulica)")]
        [ColumnWidth(250)]
        public string AdresSiedzibyUlica => Institution?.AdresSiedziby?.TargetObject?.Ulica;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(22)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR PORZĄDKOWY)")]
        [Description("Adres siedziby (nr porządkowy)")]
        [ColumnWidth(100)]
        public string AdresSiedzibyNumerPorzadkowy => Institution?.AdresSiedziby?.TargetObject?.NumerPorzadkowy;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(23)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR LOKALU)")]
        [Description("Adres siedziby (nr lokalu)")]
        [ColumnWidth(100)]
        public string AdresSiedzibyNumerLokalu => Institution?.AdresSiedziby?.TargetObject?.NumerLokalu;

        /// <summary>
        /// Maps null to null instead of wrapping it, so the cast never produces a view with no
        /// record behind it.
        /// </summary>
        public static explicit operator InstitutionView(EGB_Instytucja instytucja) => instytucja != null ? new InstitutionView(instytucja) : null;

        public InstitutionView(EGB_Instytucja instytucja)
        {
            this.Institution = instytucja;
        }


        /// <summary>
        /// With the setting on, the label is the full name, the opening separator, the REGON, then
        /// the closing separator. A null REGON concatenates as an empty string, so the two
        /// separators still appear with nothing between them. With the setting off, only NazwaPelna
        /// is returned, and that may be null.
        /// </summary>
        public override string ToString()
        {
            return AppSettings.Default.Raporty_PESELREGONwNazwiePodmiotu ?
            NazwaPelna + Language.Properties.Resource.SeparatorRegon + Regon + Language.Properties.Resource.SeparatorZamykajacyRegon
                : NazwaPelna;
        }
    }
}

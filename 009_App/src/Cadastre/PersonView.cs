/*
 * Wraps one natural person from the land and building register, an EGB_OsobaFizyczna, and exposes
 * names, parents, PESEL, death information and two addresses as read-only string properties for a
 * browsable list. Each address is shown as a whole string through DescribeReference, plus hidden
 * columns for its IIP identifier and its parts, read from the reference's TargetObject. Every
 * getter reads the wrapped Person when it is called. ToString assembles a display label whose
 * parts and order depend on three report settings. GetDisplayName reuses that label, and
 * GetSortName builds a shorter key from the surname and first name only.
 */
using GMLLib2.EGiB;

namespace Cadastre
{
    using System.ComponentModel;
    using ExControls;
    using App.DataBrowser;

    [DisplayName("Osoba fizyczna")]
    [Category("Ewidencja gruntów i budynków")]
    public class PersonView : EgibObject
    {
        /// <summary>
        /// Set by the constructor and read by each getter on every call; the explicit cast never
        /// wraps null.
        /// </summary>
        public EGB_OsobaFizyczna Person;

        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember
        {
            get
            {
                return Person;
            }
        }

        [Browsable(true)]
        [DisplayIndex(10)]
        [Category("Atrybuty")]
        [DisplayName("IMIĘ")]
        [Description("Pierwsze imię")]
        [ColumnWidth(80)]
        public string PierwszeImie => Person?.PierwszeImie;

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("DRUGIE IMIĘ")]
        [Description("Drugie imię")]
        [ColumnWidth(80)]
        public string DrugieImie => Person?.DrugieImie;

        /// <summary>
        /// Passes the two surname parts to Helpers.JoinNonEmpty with the surname separator
        /// resource, so a double-barrelled surname shows as one column; a missing Person yields two
        /// nulls in the array.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("NAZWISKO")]
        [Description("Nazwisko")]
        [ColumnWidth(150)]
        public string Nazwisko => Helpers.JoinNonEmpty(Language.Properties.Resource.SepartorNazwiska, new string[] { Person?.PierwszyCzlonNazwiska, Person?.DrugiCzlonNazwiska });

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("IMIĘ OJCA")]
        [Description("Imię ojca")]
        [ColumnWidth(80)]
        public string ImieOjca => Person?.ImieOjca;

        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("IMIĘ MATKI")]
        [Description("Imię matki")]
        [ColumnWidth(80)]
        public string ImieMatki => Person?.ImieMatki;

        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("PESEL")]
        [Description("Pesel")]
        [ColumnWidth(80)]
        public string Pesel => Person?.Pesel;

        /// <summary>
        /// Also used by ToString, which appends it only when the death-information setting is on
        /// and this value is not empty.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("INFORMACJA O ŚMIERCI")]
        [Description("Informacja o śmierci")]
        [ColumnWidth(150)]
        public string InformacjaOSmierci => Person?.InformacjaOSmierci;

        /// <summary>
        /// The registered address, rendered as one string through DescribeReference. The columns below split the
        /// same address into its parts.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Referencje")]
        [DisplayName("ADRES")]
        [Description("Adres zameldowania")]
        [ColumnWidth(200)]
        public string AdresZameldowania => DescribeReference<EGB_OsobaFizyczna, EGB_AdresPodmiotu>(Person?.AdresZameldowania);

        /// <summary>
        /// Resolves the registered address's IIP identifier through ResolveLocalId(true); each ?.
        /// step gives null when the reference, its target or the identifier is missing.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(20)]
        [Category("Referencje")]
        [DisplayName("ADRES (IIP)")]
        [Description("Identyfikator IIP adresu zameldowania")]
        [ColumnWidth(450)]
        public string AdresZameldowaniaIIP => Person?.AdresZameldowania?.TargetObject?.IdIIP?.ResolveLocalId(true);


        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(21)]
        [Category("Referencje")]
        [DisplayName("ADRES (KRAJ)")]
        [Description("Adres zameldowania (kraj)")]
        [ColumnWidth(150)]
        public string AdresZameldowaniaKraj => Person?.AdresZameldowania?.TargetObject?.Kraj;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(22)]
        [Category("Referencje")]
        [DisplayName("ADRES (MIEJSCOWOŚĆ)")]
        [Description("Adres zameldowania (miejscowość)")]
        [ColumnWidth(200)]
        public string AdresZameldowaniaMiejscowosc => Person?.AdresZameldowania?.TargetObject?.Miejscowosc;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(23)]
        [Category("Referencje")]
        [DisplayName("ADRES (KOD POCZTOWY)")]
        [Description("Adres zameldowania (kod pocztowy)")]
        [ColumnWidth(100)]
        public string AdresZameldowaniaKodPocztowy => Person?.AdresZameldowania?.TargetObject?.KodPocztowy;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(24)]
        [Category("Referencje")]
        [DisplayName("ADRES (ULICA)")]
        [Description("Adres zameldowania (ulica)")]
        [ColumnWidth(250)]
        public string AdresZameldowaniaUlica => Person?.AdresZameldowania?.TargetObject?.Ulica;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(25)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR PORZĄDKOWY)")]
        [Description("Adres zameldowania (nr porządkowy)")]
        [ColumnWidth(100)]
        public string AdresZameldowaniaNumerPorzadkowy => Person?.AdresZameldowania?.TargetObject?.NumerPorzadkowy;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(26)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR LOKALU)")]
        [Description("Adres zameldowania (nr lokalu)")]
        [ColumnWidth(100)]
        public string AdresZameldowaniaNumerLokalu => Person?.AdresZameldowania?.TargetObject?.NumerLokalu;

        /// <summary>
        /// The second address reference, rendered the same way as the registered address, with its
        /// own set of hidden columns below.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(27)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES")]
        [Description("Adres stałego pobytu osoby fizycznej")]
        [ColumnWidth(200)]
        public string AdresStalegoPobytu => DescribeReference<EGB_OsobaFizyczna, EGB_AdresPodmiotu>(Person?.AdresStalegoPobytu);

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(28)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES (IIP)")]
        [Description("Identyfikator IIP adresu stałego pobytu")]
        [ColumnWidth(450)]
        public string AdresStalegoPobytuIIP => Person?.AdresStalegoPobytu?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// Shares the display name of the registered-address country column; the description and
        /// display index are what tell the two groups apart. The same holds for the other parts of
        /// this address.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(29)]
        [Category("Referencje")]
        [DisplayName("ADRES (KRAJ)")]
        [Description("Adres stałego pobytu osoby fizycznej (kraj)")]
        [ColumnWidth(150)]
        public string AdresStalegoPobytuKraj => Person?.AdresStalegoPobytu?.TargetObject?.Kraj;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(30)]
        [Category("Referencje")]
        [DisplayName("ADRES (MIEJSCOWOŚĆ)")]
        [Description("Adres stałego pobytu osoby fizycznej (miejscowość)")]
        [ColumnWidth(200)]
        public string AdresStalegoPobytuMiejscowosc => Person?.AdresStalegoPobytu?.TargetObject?.Miejscowosc;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(31)]
        [Category("Referencje")]
        [DisplayName("ADRES (KOD POCZTOWY)")]
        [Description("Adres stałego pobytu osoby fizycznej (kod pocztowy)")]
        [ColumnWidth(100)]
        public string AdresStalegoPobytuKodPocztowy => Person?.AdresStalegoPobytu?.TargetObject?.KodPocztowy;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(32)]
        [Category("Referencje")]
        [DisplayName("ADRES (ULICA)")]
        [Description("Adres stałego pobytu osoby fizycznej (ulica)")]
        [ColumnWidth(250)]
        public string AdresStalegoPobytuUlica => Person?.AdresStalegoPobytu?.TargetObject?.Ulica;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(33)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR PORZĄDKOWY)")]
        [Description("Adres stałego pobytu osoby fizycznej (nr porządkowy)")]
        [ColumnWidth(100)]
        public string AdresStalegoPobytuNumerPorzadkowy => Person?.AdresStalegoPobytu?.TargetObject?.NumerPorzadkowy;

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(34)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR LOKALU)")]
        [Description("Adres stałego pobytu osoby fizycznej (nr lokalu)")]
        [ColumnWidth(100)]
        public string AdresStalegoPobytuNumerLokalu => Person?.AdresStalegoPobytu?.TargetObject?.NumerLokalu;

        /// <summary>
        /// Maps null to null instead of wrapping it; the parameter name is reused from the
        /// institution view.
        /// </summary>
        public static explicit operator PersonView(EGB_OsobaFizyczna instytucja) => instytucja != null ? new PersonView(instytucja) : null;

        public PersonView(EGB_OsobaFizyczna instytucja)
        {
            this.Person = instytucja;
        }

        /// <summary>
        /// Parents appear only when at least one name is set. string.Join turns a null entry into
        /// an empty string, so with a father's name and no mother's name the text is the opening
        /// separator, the father's name, the parents separator, then the closing separator.
        /// </summary>
        public override string ToString()
        {
            string rodzice = string.IsNullOrEmpty(ImieOjca) && string.IsNullOrEmpty(ImieMatki) ?
                null : Language.Properties.Resource.SeparatorRodzice + string.Join(Language.Properties.Resource.SepartorRodzicow, ImieOjca, ImieMatki) + Language.Properties.Resource.SeparatorZamykajacyRodzic;
            // The death part needs both the setting and a non-empty value, so an empty field never
            // produces bare separators.
            string smierc = AppSettings.Default.Raporty_InformacjaOSmierci && !string.IsNullOrEmpty(InformacjaOSmierci) ?
                Language.Properties.Resource.SeparatorSmierc + InformacjaOSmierci + Language.Properties.Resource.SeparatorZamykajacySmierc : null;
            // Unlike the death part, this tests only the setting, so a null PESEL still gives the
            // opening and closing separators with nothing between them.
            string pesel = AppSettings.Default.Raporty_PESELREGONwNazwiePodmiotu ?
                Language.Properties.Resource.SeparatorPESEL + Pesel + Language.Properties.Resource.SeparatorZamykajacyPesel : null;
            // Both branches pass the same trailing parts to Helpers.JoinNonEmpty in the same
            // order: parents, PESEL, death. Only the place of the surname changes, either before
            // both first names or after them.
            return AppSettings.Default.Raporty_NazwiskoPierwsze ?
                Helpers.JoinNonEmpty(Language.Properties.Resource.SepartorImion, new string[] { Nazwisko, PierwszeImie, DrugieImie, rodzice, pesel, smierc })
                : Helpers.JoinNonEmpty(Language.Properties.Resource.SepartorImion, new string[] { PierwszeImie, DrugieImie, Nazwisko, rodzice, pesel, smierc });
        }

        /// <summary>
        /// Returns the same label as ToString, so it changes with the same report settings.
        /// </summary>
        public string GetDisplayName()
        {
            return ToString();
        }

        /// <summary>
        /// Uses only the surname and first name, so the second name, parents, PESEL and death
        /// information never affect the order; the key changes only with the surname-first setting.
        /// </summary>
        public string GetSortName()
        {
            // With the surname-first setting on, the surname comes first, as in ToString. With the
            // setting off, the first name comes before the surname.
            if (AppSettings.Default.Raporty_NazwiskoPierwsze)
                return Helpers.JoinNonEmpty(Language.Properties.Resource.SepartorImion, new string[] { Nazwisko, PierwszeImie });
            else
                return Helpers.JoinNonEmpty(Language.Properties.Resource.SepartorImion, new string[] { PierwszeImie, Nazwisko });
        }
    }
}

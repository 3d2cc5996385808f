/*
 * Presents one share in a register unit as a single grid row, whether it is an ownership share or
 * a possession share, so both kinds fill one column layout. A row holds either an OwnershipRight
 * or an OwnershipShareView wrapper. It is built from a wrapper, or from the GML feature that the
 * matching wrapper's explicit conversion turns into one. Each column getter tests Ownership first,
 * then Possession, and forwards to the member of that wrapper with the same meaning, often under a
 * different name. A few columns do more than forward: the IIP columns read the GML references
 * directly, the real-estate column flattens line breaks, and the common-property share exists only
 * for ownership.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using System.ComponentModel;

using SharpMap;
using SharpMap.Data;

using NetTopologySuite.Geometries;

using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

using GMLLib2;
using GMLLib2.EGiB;

using GML = GMLLib2.GML;

using ExControls;

using App.DataBrowser;
using App.Resources;

namespace Cadastre
{
    /// <summary>
    /// Grid row for one share in a register unit, backed by either an ownership share or a
    /// possession share. The getters always check Ownership first, so if both fields are set,
    /// Possession is ignored. If neither is set, every column reads null.
    /// </summary>
    [DisplayName("Udział")]
    [Category("Ewidencja gruntów i budynków")]
    public class OwnershipShare : DeterminationBase
    {
        /// <summary>
        /// Only one of these two fields is set by any constructor here. The other stays null, and
        /// the getters rely on that.
        /// </summary>
        public OwnershipRight Ownership;
        /// <summary>
        /// The possession wrapper; its members use possession names such as
        /// PodmiotUdzialuWeWladaniu, PrzedmiotUdzialuWladania and RodzajWladania, which the getters
        /// below map onto the shared column names.
        /// </summary>
        public OwnershipShareView Possession;

        /// <summary>
        /// Hidden from the grid. It exposes the GML feature behind whichever source is set, so that
        /// row stays tied to its record.
        /// </summary>
        [Browsable(false)]
        override public GMLLib2.GML.FeatureMember FeatureMember
        {
            get
            {
                // The row adds no feature of its own; it forwards the wrapper's FeatureMember, so
                // the row resolves to whatever record that wrapper reports.
                if (Ownership != null) return Ownership.FeatureMember;
                else if (Possession != null) return Possession.FeatureMember;
                else return null;
            }
        }

        /// <summary>
        /// Columns are ordered by DisplayIndex (10 to 36 in this class). A new column needs an
        /// index that fits this sequence.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(10)]
        [Category("Referencje")]
        [DisplayName("PODMIOT")]
        [Description("Podmiot ewidencyjny, który dysponuje udziałem")]
        [ColumnWidth(400)]
        [Multiline(true)]
        public String PodmiotUdzialu
        {
            get
            {
                // Ownership rows take PodmiotUdzialuWlasnosci and possession rows
                // PodmiotUdzialuWeWladaniu; both land in the one PODMIOT column, so a list mixing
                // both kinds keeps a single layout.
                if (Ownership != null) return Ownership.PodmiotUdzialuWlasnosci;
                else if (Possession != null) return Possession.PodmiotUdzialuWeWladaniu;
                else return null;
            }
        }
        /// <summary>
        /// Visible(false) keeps the column browsable but hidden by default, and the same applies to
        /// all the other identifier and component columns below.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(11)]
        [Category("Referencje")]
        [DisplayName("PODMIOT (IIP)")]
        [Description("Identyfikator IIP podmiotu ewidencyjnego, który dysponuje udziałem")]
        [ColumnWidth(450)]
        public String PodmiotUdzialuIIP
        {
            // Unlike its neighbours, this column does not use a ready-made wrapper property; it
            // walks the GML references itself, through cew on the ownership side and through
            // OwnershipShare on the possession side.
            get
            {
                // Every link in the chain is null-conditional. A missing cew, reference, target
                // object or IIP identifier gives null instead of throwing. The possession branch
                // reaches the same data through Possession.OwnershipShare.
                if (Ownership != null) return Ownership.cew?.PodmiotUdzialuWlasnosci?.TargetObject?.IdIIP?.ResolveLocalId(true);
                else if (Possession != null) return Possession.OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject?.IdIIP?.ResolveLocalId(true);
                else return null;
            }
        }
        /// <summary>
        /// Width 1000 with Multiline gives the component breakdown of the subject room to spread
        /// out; the other Skladowe columns below use the same width.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(12)]
        [Category("Referencje")]
        [DisplayName("PODMIOT (SKŁADOWE)")]
        [Description("Podmiot ewidencyjny, który dysponuje udziałem (składowe)")]
        [ColumnWidth(1000)]
        [Multiline(true)]
        public String PodmiotUdzialuSkladowe
        {
            get
            {
                // Forwards to the Skladowe variant of each source's subject member; this getter
                // does not combine or format anything itself.
                if (Ownership != null) return Ownership.PodmiotUdzialuWlasnosciSkladowe;
                else if (Possession != null) return Possession.PodmiotUdzialuWeWladaniuSkladowe;
                else return null;
            }
        }

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Referencje")]
        [DisplayName("PRZEDMIOT")]
        [Description("Jednostka rejestrowa, z którą związany jest udział")]
        [ColumnWidth(160)]
        [Multiline(true)]
        public String PrzedmiotUdzialu
        {
            get
            {
                // The subject of the share is the register unit, read from
                // PrzedmiotUdzialuWlasnosci for ownership and PrzedmiotUdzialuWladania for
                // possession.
                if (Ownership != null) return Ownership.PrzedmiotUdzialuWlasnosci;
                else if (Possession != null) return Possession.PrzedmiotUdzialuWladania;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(14)]
        [Category("Referencje")]
        [DisplayName("PRZEDMIOT (IIP)")]
        [Description("Identyfikator IIP jednostki rejestrowej, z którą związany jest udział")]
        [ColumnWidth(450)]
        public String PrzedmiotUdzialuIIP
        {
            // On the ownership side this follows cew.PrzedmiotUdzialuWlasnosci, the same reference
            // OwnershipRight.Nieruchomosci passes to DescribeRealEstate, so this IIP and the
            // real-estate column describe the same register unit.
            get
            {
                // As with the subject IIP, any missing link in the chain yields an empty cell
                // rather than an exception.
                if (Ownership != null) return Ownership.cew?.PrzedmiotUdzialuWlasnosci?.TargetObject?.IdIIP?.ResolveLocalId(true);
                else if (Possession != null) return Possession.OwnershipShare?.PrzedmiotUdzialuWladania?.TargetObject?.IdIIP?.ResolveLocalId(true);
                else return null;
            }
        }
        /// <summary>
        /// Multiline(false) matches the getter, which flattens the list onto one line.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Referencje")]
        [DisplayName("NIERUCHOMOŚCI")]
        [Description("Działki, budynki i lokale dla jednostek rejestrowych")]
        [ColumnWidth(220)]
        [Multiline(false)]
        public String Nieruchomosci
        {
            // For ownership the text comes from OwnershipRight.Nieruchomosci, which joins parcel,
            // building and premises identifiers with Environment.NewLine, so that separator is the
            // one replaced; a line break of any other form would pass through unchanged.
            get
            {
                // Line breaks become " ; " so the cell stays single-line. For example, "dz. 1" and
                // "dz. 2" on two lines read "dz. 1 ; dz. 2". A null list stays null.
                if (Ownership != null) return Ownership?.Nieruchomosci?.Replace(Environment.NewLine, " ; ");
                else if (Possession != null) return Possession?.Nieruchomosci?.Replace(Environment.NewLine, " ; ");
                else return null;
            }
        }

        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("RODZAJ PRAWA")]
        [Description("Rodzaj prawa")]
        [ColumnWidth(100)]
        public String RodzajPrawa
        {
            get
            {
                // For ownership this is the label that LabelAttribute.GetLabel gives for
                // cew.RodzajPrawa; possession supplies RodzajWladania instead, so the RODZAJ PRAWA
                // column mixes kinds of right with kinds of possession.
                if (Ownership != null) return Ownership.RodzajPrawa;
                else if (Possession != null) return Possession.RodzajWladania;
                else return null;
            }
        }
        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("UDZIAŁ")]
        [Description("Udział we własności")]
        [ColumnWidth(60)]
        public String Udzial
        {
            get
            {
                // The same value is what ToString returns, so the share fraction both fills this
                // column and names the row.
                if (Ownership != null) return Ownership.Udzial;
                else if (Possession != null) return Possession.Udzial;
                else return null;
            }
        }
        /// <summary>
        /// Only ownership shares carry this value, so possession rows always show an empty cell.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Referencje")]
        [DisplayName("UDZIAŁ W NIERUCH WSPÓLNEJ")]
        [Description("Udział w nieruchomości wspólnej")]
        [ColumnWidth(150)]
        public String UdzialWNieruchomosciWspolnej
        {
            get
            {
                // There is no Possession branch. Null is returned for possession shares as well as
                // for an empty row.
                if (Ownership != null) return Ownership.UdzialWNieruchomosciWspolnej;
                else return null;
            }
        }

        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Atrybuty")]
        [DisplayName("NAZWA PODMIOTU")]
        [Description("Nazwa pełna podmiotu")]
        [ColumnWidth(150)]
        public String NazwaPodmiotu
        {
            get
            {
                // The full name, and the short name in the next column, are forwarded unchanged
                // from whichever source is set.
                if (Ownership != null) return Ownership.NazwaPodmiotu;
                else if (Possession != null) return Possession.NazwaPodmiotu;
                else return null;
            }
        }
        [Browsable(true)]
        [DisplayIndex(20)]
        [Category("Atrybuty")]
        [DisplayName("NAZWA SKRÓCONA PODMIOTU")]
        [Description("Nazwa skrócona podmiotu")]
        [ColumnWidth(150)]
        public String NazwaSkroconaPodmiotu
        {
            get
            {
                if (Ownership != null) return Ownership.NazwaSkroconaPodmiotu;
                else if (Possession != null) return Possession.NazwaSkroconaPodmiotu;
                else return null;
            }
        }

        [Browsable(true)]
        [DisplayIndex(21)]
        [Category("Referencje")]
        [DisplayName("ADRES PODMIOTU")]
        [Description("Adres podmiotu")]
        [ColumnWidth(250)]
        [Multiline(true)]
        public String AdresyPodmiotu
        {
            get
            {
                // The plural property name AdresyPodmiotu reads the singular AdresPodmiotu member
                // of each source; the header shows ADRES PODMIOTU.
                if (Ownership != null) return Ownership.AdresPodmiotu;
                else if (Possession != null) return Possession.AdresPodmiotu;
                else return null;
            }
        }
        /// <summary>
        /// Indexes 22 to 28 split the subject's address into its components, country, town,
        /// postcode, street, number and unit, each hidden by default and forwarded from the member
        /// of the same name.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(22)]
        [Category("Referencje")]
        [DisplayName("ADRES PODMIOTU (SKŁADOWE)")]
        [Description("Adres podmiotu (składowe)")]
        [ColumnWidth(1000)]
        public String AdresyPodmiotuSkladowe
        {
            get
            {
                if (Ownership != null) return Ownership.AdresPodmiotuSkladowe;
                else if (Possession != null) return Possession.AdresPodmiotuSkladowe;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(23)]
        [Category("Referencje")]
        [DisplayName("ADRES PODMIOTU (KRAJ)")]
        [Description("Adres podmiotu (kraj)")]
        [ColumnWidth(150)]
        public String AdresPodmiotuKraj
        {
            get
            {
                // Like the other component columns, this passes through whatever the source member
                // holds, null included, with no fallback to the full address.
                if (Ownership != null) return Ownership.AdresPodmiotuKraj;
                else if (Possession != null) return Possession.AdresPodmiotuKraj;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(24)]
        [Category("Referencje")]
        [DisplayName("ADRES PODMIOTU (MIEJSCOWOŚĆ)")]
        [Description("Adres podmiotu (miejscowość)")]
        [ColumnWidth(150)]
        public String AdresPodmiotuMiejscowosc
        {
            get
            {
                if (Ownership != null) return Ownership.AdresPodmiotuMiejscowosc;
                else if (Possession != null) return Possession.AdresPodmiotuMiejscowosc;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(25)]
        [Category("Referencje")]
        [DisplayName("ADRES PODMIOTU (KOD POCZTOWY)")]
        [Description("Adres podmiotu (kod pocztowy)")]
        [ColumnWidth(150)]
        public String AdresPodmiotuKodPocztowy
        {
            get
            {
                if (Ownership != null) return Ownership.AdresPodmiotuKodPocztowy;
                else if (Possession != null) return Possession.AdresPodmiotuKodPocztowy;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(26)]
        [Category("Referencje")]
        [DisplayName("ADRES PODMIOTU (ULICA)")]
        [Description("Adres podmiotu (ulica)")]
        [ColumnWidth(150)]
        public String AdresPodmiotuUlica
        {
            get
            {
                if (Ownership != null) return Ownership.AdresPodmiotuUlica;
                else if (Possession != null) return Possession.AdresPodmiotuUlica;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(27)]
        [Category("Referencje")]
        [DisplayName("ADRES PODMIOTU (NR PORZĄDKOWY)")]
        [Description("Adres podmiotu (nr porządkowy)")]
        [ColumnWidth(150)]
        public String AdresPodmiotuNumerPorzadkowy
        {
            get
            {
                if (Ownership != null) return Ownership.AdresPodmiotuNumerPorzadkowy;
                else if (Possession != null) return Possession.AdresPodmiotuNumerPorzadkowy;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(28)]
        [Category("Referencje")]
        [DisplayName("ADRES PODMIOTU (NR LOKALU)")]
        [Description("Adres podmiotu (nr lokalu)")]
        [ColumnWidth(150)]
        public String AdresPodmiotuNumerLokalu
        {
            get
            {
                if (Ownership != null) return Ownership.AdresPodmiotuNumerLokalu;
                else if (Possession != null) return Possession.AdresPodmiotuNumerLokalu;
                else return null;
            }
        }

        /// <summary>
        /// The correspondence address columns at indexes 29 to 36 mirror the subject address
        /// columns at 21 to 28 one for one, reading the AdresKores members of each source.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(29)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES PODMIOTU")]
        [Description("Adres korespondencyjny podmiotu")]
        [ColumnWidth(250)]
        [Multiline(true)]
        public String AdresKoresPodmiotu
        {
            get
            {
                if (Ownership != null) return Ownership.AdresKoresPodmiotu;
                else if (Possession != null) return Possession.AdresKoresPodmiotu;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(30)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES PODMIOTU (SKŁADOWE)")]
        [Description("Adres korespondencyjny podmiotu (składowe)")]
        [ColumnWidth(1000)]
        public String AdresKoresPodmiotuSkladowe
        {
            // Also hidden by default with width 1000, matching the subject's address component
            // column at index 22.
            get
            {
                // The single-address column reads from the plural "Korespondencyjne...Skladowe"
                // member of the source, unlike the other address columns.
                if (Ownership != null) return Ownership.AdresyKorespondencyjnePodmiotowSkladowe;
                else if (Possession != null) return Possession.AdresyKorespondencyjnePodmiotowSkladowe;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(31)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES PODMIOTU (KRAJ)")]
        [Description("Adres korespondencyjny podmiotu (kraj)")]
        [ColumnWidth(150)]
        public String AdresKoresPodmiotuKraj
        {
            get
            {
                if (Ownership != null) return Ownership.AdresKoresPodmiotuKraj;
                else if (Possession != null) return Possession.AdresKoresPodmiotuKraj;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(32)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES PODMIOTU (MIEJSCOWOŚĆ)")]
        [Description("Adres korespondencyjny podmiotu (miejscowość)")]
        [ColumnWidth(150)]
        public String AdresKoresPodmiotuMiejscowosc
        {
            get
            {
                if (Ownership != null) return Ownership.AdresKoresPodmiotuMiejscowosc;
                else if (Possession != null) return Possession.AdresKoresPodmiotuMiejscowosc;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(33)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES PODMIOTU (KOD POCZTOWY)")]
        [Description("Adres korespondencyjny podmiotu (kod pocztowy)")]
        [ColumnWidth(150)]
        public String AdresKoresPodmiotuKodPocztowy
        {
            get
            {
                if (Ownership != null) return Ownership.AdresKoresPodmiotuKodPocztowy;
                else if (Possession != null) return Possession.AdresKoresPodmiotuKodPocztowy;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(34)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES PODMIOTU (ULICA)")]
        [Description("Adres korespondencyjny podmiotu (ulica)")]
        [ColumnWidth(150)]
        public String AdresKoresPodmiotuUlica
        {
            get
            {
                if (Ownership != null) return Ownership.AdresKoresPodmiotuUlica;
                else if (Possession != null) return Possession.AdresKoresPodmiotuUlica;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(35)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES PODMIOTU (NR PORZĄDKOWY)")]
        [Description("Adres korespondencyjny podmiotu (nr porządkowy)")]
        [ColumnWidth(150)]
        public String AdresAdresKoresPodmiotuNumerPorzadkowy
        {
            // The property name carries a doubled Adres prefix that the source member lacks; the
            // column binds by this property name, so anything that refers to the column must use
            // it exactly as written, and the index 36 sibling follows the same pattern.
            get
            {
                if (Ownership != null) return Ownership.AdresKoresPodmiotuNumerPorzadkowy;
                else if (Possession != null) return Possession.AdresKoresPodmiotuNumerPorzadkowy;
                else return null;
            }
        }
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(36)]
        [Category("Referencje")]
        [DisplayName("ADRES KORES PODMIOTU (NR LOKALU)")]
        [Description("Adres korespondencyjny podmiotu (nr lokalu)")]
        [ColumnWidth(150)]
        public String AdresAdresKoresPodmiotuNumerLokalu
        {
            get
            {
                if (Ownership != null) return Ownership.AdresKoresPodmiotuNumerLokalu;
                else if (Possession != null) return Possession.AdresKoresPodmiotuNumerLokalu;
                else return null;
            }
        }

        /// <summary>
        /// Comparing through (object) is a plain reference check, which bypasses any == operator
        /// the GML type may define. A null feature gives a null share, not an empty row.
        /// </summary>
        public static explicit operator OwnershipShare(GMLLib2.EGiB.EGB_UdzialWeWlasnosci f)
        {
            return (object)f != null ? new OwnershipShare(f) : null;
        }
        /// <summary>
        /// The same null-guarded pattern for a possession feature: a non-null feature goes to the
        /// EGB_UdzialWeWladaniu constructor, which turns it into an OwnershipShareView.
        /// </summary>
        public static explicit operator OwnershipShare(GMLLib2.EGiB.EGB_UdzialWeWladaniu f)
        {
            return (object)f != null ? new OwnershipShare(f) : null;
        }
        /// <summary>
        /// A null wrapper gives null, so the conversion never produces a row with both sources
        /// unset.
        /// </summary>
        public static explicit operator OwnershipShare(OwnershipRight f)
        {
            return f != null ? new OwnershipShare(f) : null;
        }
        public static explicit operator OwnershipShare(OwnershipShareView f)
        {
            // A wrapper already exists here, so it is stored as it is, with no GML conversion.
            return f != null ? new OwnershipShare(f) : null;
        }
        /// <summary>
        /// The GML feature is first converted to its wrapper through that type's explicit operator,
        /// and only then stored.
        /// </summary>
        public OwnershipShare(EGB_UdzialWeWlasnosci f)
        {
            // Unlike the explicit operator above, this constructor has no null guard, so for a
            // null feature Ownership holds whatever OwnershipRight's conversion returns.
            Ownership = (OwnershipRight)f;
        }
        public OwnershipShare(EGB_UdzialWeWladaniu f)
        {
            // Possession is set through OwnershipShareView's explicit conversion, and Ownership is
            // left null so that every getter falls through to this source.
            Possession = (OwnershipShareView)f;
        }
        public OwnershipShare(OwnershipRight f)
        {
            // The reference is stored, not copied, so later changes to the same OwnershipRight
            // object show in this row.
            Ownership = f;
        }
        public OwnershipShare(OwnershipShareView f)
        {
            // The possession wrapper is stored by reference as well, and Ownership stays null.
            Possession = f;
        }

        /// <summary>
        /// The share fraction labels the row. This can be null when the source has no fraction or
        /// neither source is set.
        /// </summary>
        public override String ToString()
        {
            // It goes through the Udzial property, so the ownership-before-possession rule decides
            // the label as well.
            return Udzial;
        }
    }
}

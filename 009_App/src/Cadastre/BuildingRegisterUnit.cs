/*
 * Wraps one building register unit feature so that it can be shown as a row in a data browser
 * grid, with attributes setting each column's order, width, category and visibility. Every
 * displayed value is a read-only property computed on each read from the wrapped Unit: the
 * identifier is split on '.' into its three numbered parts, outgoing references are described, and
 * incoming references are filtered by type and joined into text. CompareTo sorts units numerically
 * by those identifier parts, and the explicit conversion wraps a raw feature, passing null
 * through.
 */
using System;
using System.ComponentModel;
using System.Linq;

using App.DataBrowser;
using App.Resources;

using ExControls;

using GMLLib2;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Cadastre
{
    [DisplayName("Jednostka rejestrowa budynków")]
    [Category("Ewidencja gruntów i budynków")]
    public class BuildingRegisterUnit : EgibObject
    {
        /// <summary>
        /// The wrapped feature that every property reads from; it is set by the constructor and by
        /// the explicit conversion, and it is public and can be replaced afterwards.
        /// </summary>
        public EGB_JednostkaRejestrowaBudynkow Unit;

        /// <summary>
        /// Hands the wrapped unit to the base class as its feature; it is hidden from the grid
        /// because it is not a text column.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => Unit;

        [Browsable(true)]
        [DisplayIndex(10)]
        [Category("Atrybuty")]
        [DisplayName("IDENTYFIKATOR")]
        [Description("Identyfikator jednostki rejestrowej budynków")]
        [ColumnWidth(120)]
        public string IdJednostkiRejestrowej => Unit?.IdJednostkiRejestrowej;

        /// <summary>
        /// The first '.'-separated segment of the identifier, so "12.0003.45" gives "12"; Split
        /// always returns at least one element, so indexing [0] is safe whenever the identifier is
        /// non-null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("NR JEDN EWID")]
        [Description("Numer jednostki ewidencyjnej, w której zlokalizowana jest jednostka rejestrowa budynków")]
        [ColumnWidth(90)]
        public string NrJednEwid => Unit?.IdJednostkiRejestrowej?.Split('.')?[0];

        /// <summary>
        /// The second segment; ElementAtOrDefault yields null rather than throwing when the
        /// identifier has no '.', for example "12" alone.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("NR OBRĘBU")]
        [Description("Numer obrębu w którym zlokalizowana jest jednostka rejestrowa budynków")]
        [ColumnWidth(90)]
        public string NrObrebu => Unit?.IdJednostkiRejestrowej?.Split('.')?.ElementAtOrDefault(1);

        /// <summary>
        /// The third segment, "45" in "12.0003.45"; any segments after the third are ignored.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("NR JEDN REJ BUDYNKÓW")]
        [Description("Numer jednostki rejestrowej budynków")]
        [ColumnWidth(110)]
        public string NrJedRejBudynkow => Unit?.IdJednostkiRejestrowej?.Split('.')?.ElementAtOrDefault(2);

        /// <summary>
        /// Each outgoing land register unit reference is turned into text by the base class's
        /// DescribeReference, and the results are joined with the reference list separator.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Referencje")]
        [DisplayName("JEDNOSTKI REJESTROWE GRUNTÓW")]
        [Description("Jednostki rejestrowe gruntów obejmująca działki ewidencyjne, na których znajdują się budynki stanowiące odrębny przedmiot własności")]
        [ColumnWidth(100)]
        public string JRGZwiazanaZJRB => Helpers.JoinNonEmpty(StringTable.ReferenceListSeparator(), Unit?.JRGZwiazanaZJRB?.Select(x => DescribeReference(x)));

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(16)]
        [Category("Referencje")]
        [DisplayName("JEDNOSTKI REJESTROWE GRUNTÓW (IIP)")]
        [Description("Identyfikatory IIP jednostek rejestrowych gruntów obejmujących działki ewidencyjne, na których znajdują się budynki stanowiące odrębny przedmiot własności")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string JRGZwiazanaZJRBIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), Unit.JRGZwiazanaZJRB?.Select(x => x?.TargetObject?.IdIIP?.ResolveLocalId(true)));

        /// <summary>
        /// Incoming references are the objects pointing at this unit; only buildings are kept, each
        /// is wrapped through the Building conversion, and a building with no number contributes
        /// StringTable.CachedString2 instead.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Referencje")]
        [DisplayName("BUDYNKI")]
        [Description("Budynki w jednostce rejestrowej budynków")]
        [ColumnWidth(80)]
        [Multiline(true)]
        public string Budynki => Helpers.JoinNonEmpty(StringTable.CachedString18(), Unit?.IncomingReferences?.OfType<EGB_Budynek>()?.Select(x => ((Building)x)?.NrBudynku ?? StringTable.CachedString2()));

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(18)]
        [Category("Referencje")]
        [DisplayName("BUDYNKI (IIP)")]
        [Description("Identyfikatory IIP budynków w jednostce rejestrowej budynków")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string BudynkiIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), Unit.IncomingReferences.OfType<EGB_Budynek>()?.Select(x => x?.IdIIP?.ResolveLocalId(true)));

        /// <summary>
        /// Builds one entry per ownership share as marker, share value, subject label and subject,
        /// each read through the OwnershipRight wrapper.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Referencje")]
        [DisplayName("UDZIAŁY WŁASNOŚCI")]
        [Description("Udziały we własności jednostki rejestrowej budynków")]
        [ColumnWidth(400)]
        [Multiline(true)]
        public string UdzialyWlasnosci => Helpers.JoinNonEmpty(StringTable.CachedString18(), Unit?.IncomingReferences?.OfType<EGB_UdzialWeWlasnosci>()?.Select(x => StringTable.EntryMarker() + ((OwnershipRight)x)?.Udzial + StringTable.SubjectLabel() + ((OwnershipRight)x)?.PodmiotUdzialuWlasnosci));

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(20)]
        [Category("Referencje")]
        [DisplayName("UDZIAŁY WŁASNOŚCI (IIP)")]
        [Description("Identyfikatory IIP udziałów we własności jednostki rejestrowej budynków")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string UdzialyWlasnosciIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), Unit.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>()?.Select(x => x?.IdIIP?.ResolveLocalId(true)));

        /// <summary>
        /// Each share becomes one line of share value, subject, address and correspondence
        /// addresses joined by the component separator; EntryMarker inside the address texts is
        /// swapped for the address separators, and TrimEnd removes trailing spaces and '|'
        /// characters from each line, and the lines are then joined with newlines.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(21)]
        [Category("Referencje")]
        [DisplayName("UDZIAŁY WŁASNOŚCI (SKŁADOWE)")]
        [Description("Udziały we własności jednostki rejestrowej budynków (składowe)")]
        [ColumnWidth(2000)]
        [Multiline(true)]
        public string UdzialyWlasnosciSkladowe => Helpers.JoinNonEmpty(Environment.NewLine, Unit?.IncomingReferences?.OfType<EGB_UdzialWeWlasnosci>()?.Select(x => (StringTable.ComponentShareLabel() + ((OwnershipRight)x)?.Udzial + StringTable.ComponentSeparator() + ((OwnershipRight)x)?.PodmiotUdzialuWlasnosciSkladowe + StringTable.ComponentSeparator() + ((OwnershipRight)x)?.AdresPodmiotuSkladowe?.Replace(StringTable.EntryMarker(), StringTable.AddressLineSeparator()) + StringTable.ComponentSeparator() + ((OwnershipRight)x)?.AdresyKorespondencyjnePodmiotowSkladowe?.Replace(StringTable.EntryMarker(), StringTable.CorrespondenceAddressSeparator()))?.TrimEnd(' ', '|')));

        /// <summary>
        /// Same layout as the ownership shares column, but it reads possession shares through the
        /// OwnershipShareView wrapper.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(22)]
        [Category("Referencje")]
        [DisplayName("UDZIAŁY WŁADANIA")]
        [Description("Udziały we władaniu jednostki rejestrowej budynków")]
        [ColumnWidth(400)]
        [Multiline(true)]
        public string UdzialyWladania => Helpers.JoinNonEmpty(StringTable.CachedString18(), Unit?.IncomingReferences?.OfType<EGB_UdzialWeWladaniu>()?.Select(x => StringTable.EntryMarker() + ((OwnershipShareView)x)?.Udzial + StringTable.SubjectLabel() + ((OwnershipShareView)x)?.PodmiotUdzialuWeWladaniu));

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(23)]
        [Category("Referencje")]
        [DisplayName("UDZIAŁY WŁADANIA (IIP)")]
        [Description("Identyfikatory IIP udziałów we władaniu jednostki rejestrowej budynków")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string UdzialyWladaniaIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), Unit.IncomingReferences.OfType<EGB_UdzialWeWladaniu>()?.Select(x => x?.IdIIP?.ResolveLocalId(true)));

        /// <summary>
        /// Mirrors the ownership component column line for line, using the possession share's
        /// subject and address fields.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(24)]
        [Category("Referencje")]
        [DisplayName("UDZIAŁY WŁADANIA (SKŁADOWE)")]
        [Description("Udziały we władaniu jednostki rejestrowej budynków (składowe)")]
        [ColumnWidth(2000)]
        [Multiline(true)]
        public string UdzialyWladaniaSkladowe => Helpers.JoinNonEmpty(Environment.NewLine, Unit?.IncomingReferences?.OfType<EGB_UdzialWeWladaniu>()?.Select(x => (StringTable.ComponentShareLabel() + ((OwnershipShareView)x)?.Udzial + StringTable.ComponentSeparator() + ((OwnershipShareView)x)?.PodmiotUdzialuWeWladaniuSkladowe + StringTable.ComponentSeparator() + ((OwnershipShareView)x)?.AdresPodmiotuSkladowe?.Replace(StringTable.EntryMarker(), StringTable.AddressLineSeparator()) + StringTable.ComponentSeparator() + ((OwnershipShareView)x)?.AdresyKorespondencyjnePodmiotowSkladowe?.Replace(StringTable.EntryMarker(), StringTable.CorrespondenceAddressSeparator()))?.TrimEnd(' ', '|')));

        /// <summary>
        /// Describes the single precinct that the unit's location reference points to.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(25)]
        [Category("Referencje")]
        [DisplayName("OBRĘB")]
        [Description("Obręb ewidencyjny związany z jednostką rejestrową budynków")]
        [ColumnWidth(180)]
        public string LokalizacjaJRB => DescribeReference(Unit?.LokalizacjaJRB);

        /// <summary>
        /// Uses IdIIP's ToString directly, unlike the list columns, which call ResolveLocalId(true)
        /// on each identifier.
        /// </summary>
        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(26)]
        [Category("Referencje")]
        [DisplayName("OBRĘB (IIP)")]
        [Description("Identyfikator IIP obrębu ewidencyjnego związanego z jednostką rejestrową budynków")]
        [ColumnWidth(450)]
        public string LokalizacjaJRBIIP => Unit?.LokalizacjaJRB?.TargetObject?.IdIIP?.ToString();

        /// <summary>
        /// Follows two references, from the unit to its precinct and from the precinct to its
        /// cadastral unit, then wraps that unit as CadastralUnit for its text; any missing link
        /// along the way gives null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(27)]
        [Category("Referencje")]
        [DisplayName("JEDNOSTKA EWIDENCYJNA")]
        [Description("Jednostka ewidencyjna, w której zlokalizowana jest jednostka rejestrowa budynków")]
        [ColumnWidth(200)]
        public string JednostkaEwidencyjna => ((CadastralUnit)(FeatureMember as EGB_JednostkaRejestrowaBudynkow)?.LokalizacjaJRB?.TargetObject?.LokalizacjaObrebu?.TargetObject)?.ToString();

        public BuildingRegisterUnit(EGB_JednostkaRejestrowaBudynkow JRG) => Unit = JRG;

        /// <summary>
        /// Obj must be a BuildingRegisterUnit, or the cast throws InvalidCastException; a null Obj
        /// sorts this instance after it.
        /// </summary>
        public override int CompareTo(object Obj)
        {
            var l1 = this;
            var l2 = (BuildingRegisterUnit)Obj;
            if (l1 == null)
                return -1;

            if (l2 == null)
                return 1;

            // TryParse leaves 0 when a part is null or not an integer, so units with unreadable
            // identifiers sort together with part value 0.
            int.TryParse(l1.NrJednEwid, out var jed1);
            int.TryParse(l2.NrJednEwid, out var jed2);

            int.TryParse(l1.NrObrebu, out var obrb1);
            int.TryParse(l2.NrObrebu, out var obrb2);

            // RegisterNumberMarker is replaced with CachedString2 before parsing, so that a
            // register number carrying the marker can still be read as an integer.
            int.TryParse(l1.NrJedRejBudynkow?.Replace(StringTable.RegisterNumberMarker(), StringTable.CachedString2()), out var nr1);
            int.TryParse(l2.NrJedRejBudynkow?.Replace(StringTable.RegisterNumberMarker(), StringTable.CachedString2()), out var nr2);

            // Compares the parts numerically in the order unit, precinct, number, so "1.2.9" sorts
            // before "1.2.10" because 9 < 10, whereas comparing the strings would put "10" first.
            var t_jed = jed1.CompareTo(jed2);

            if (t_jed == 0)
                t_jed = obrb1.CompareTo(obrb2);

            if (t_jed == 0)
                t_jed = nr1.CompareTo(nr2);

            return t_jed;
        }

        /// <summary>
        /// The grid and any string use show the full identifier, which is null when Unit or its
        /// identifier is null.
        /// </summary>
        public override string ToString() => IdJednostkiRejestrowej;

        /// <summary>
        /// A null feature gives null rather than an empty wrapper, so callers can keep chaining
        /// with ?.
        /// </summary>
        public static explicit operator BuildingRegisterUnit(EGB_JednostkaRejestrowaBudynkow klasa) => klasa != null ?
                                                                                                        new BuildingRegisterUnit(klasa) :
                                                                                                        null;
    }
}

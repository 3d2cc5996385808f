/*
 * Wraps one premises registration unit feature (EGB_JednostkaRejestrowaLokali) so that its
 * attributes and references can be shown as text columns, with the order, width and grouping given
 * by the attributes on each property. Every property reads the wrapped feature again on each
 * access, so nothing is cached. The identifier columns split IdJednostkiRejestrowej into parts,
 * and CompareTo reuses those parts to sort units numerically. The reference columns either
 * describe outgoing references through the base-class DescribeReference, or filter
 * IncomingReferences by feature type and join one formatted string per match.
 */
using System;
using System.Linq;
using System.ComponentModel;
using ExControls;
using GMLLib2.GML;
using GMLLib2.EGiB;
using App.DataBrowser;
using App.Resources;

namespace Cadastre
{
    [DisplayName("Jednostka rejestrowa lokali")]
    [Category("Ewidencja gruntów i budynków")]
    public class PremisesRegistrationUnit : EgibObject
    {
        /// <summary>
        /// Source for every getter below. Most getters use null-conditional access, so a null
        /// feature yields null values rather than text.
        /// </summary>
        public EGB_JednostkaRejestrowaLokali RegistrationUnit;

        /// <summary>
        /// Hands the wrapped feature to the base class as its FeatureMember. It is hidden from the
        /// browsable columns.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => RegistrationUnit;

        #region "Atrybuty"
        [Browsable(true),DisplayIndex(10),Category("Atrybuty"),DisplayName("IDENTYFIKATOR")]
        [Description("Identyfikator jednostki rejestrowej lokali")]
        [ColumnWidth(120)]
        public string IdJednostkiRejestrowej => RegistrationUnit?.IdJednostkiRejestrowej;
        /// <summary>
        /// NrJednEwid, NrObrebu and NrJedRejLokali take parts 0, 1 and 2 of the same SplitIntoParts
        /// result, so the identifier has to split into at least three parts. Each getter splits the
        /// identifier again on every read.
        /// </summary>
        [Browsable(true),DisplayIndex(11),Category("Atrybuty"),DisplayName("NR JEDN EWID")]
        [Description("Numer jednostki ewidencyjnej, w której zlokalizowana jest jednostka rejestrowa lokali")]
        [ColumnWidth(90)]
        public string NrJednEwid => RegistrationUnit?.IdJednostkiRejestrowej == null ? null : Helpers.SplitIntoParts(RegistrationUnit.IdJednostkiRejestrowej, null)[0];
        [Browsable(true),DisplayIndex(12),Category("Atrybuty"),DisplayName("NR OBRĘBU")]
        [Description("Numer obrębu w którym zlokalizowana jest jednostka rejestrowa lokali")]
        [ColumnWidth(90)]
        public string NrObrebu => RegistrationUnit?.IdJednostkiRejestrowej == null ? null : Helpers.SplitIntoParts(RegistrationUnit.IdJednostkiRejestrowej, null)[1];
        [Browsable(true),DisplayIndex(13),Category("Atrybuty"),DisplayName("NR JEDN REJ LOKALI")]
        [Description("Numer jednostki rejestrowej lokali")]
        [ColumnWidth(100)]
        public string NrJedRejLokali => RegistrationUnit?.IdJednostkiRejestrowej == null ? null : Helpers.SplitIntoParts(RegistrationUnit.IdJednostkiRejestrowej, null)[2];
        [Browsable(true),DisplayIndex(14),Category("Atrybuty"),DisplayName("UDZIAŁ W NIER WSP")]
        [Description("Udział w nieruchomości wspólnej")]
        [ColumnWidth(90)]
        public string UdzialWNieruchomosciWspolnej
        {
            get
            {
                // The numerator text is null when the numerator is missing. Because string
                // concatenation treats null as empty, a lone denominator still produces the
                // separator followed by the denominator. For example, numerator 1 and denominator
                // 20 give "1", then the StringAt1198 separator, then "20". Both missing gives
                // null.
                string retVal = RegistrationUnit?.LicznikUdzialuWNieruchomWspolnej?.ToString();
                if (RegistrationUnit?.MianownikUdzialuWNieruchomWspolnej != null)
                    retVal += StringTable.StringAt1198() + RegistrationUnit.MianownikUdzialuWNieruchomWspolnej;

                return retVal;
            }
        }
        [Browsable(true),DisplayIndex(15),Category("Atrybuty"),DisplayName("GRUPA REJESTROWA")]
        [Description("Grupa rejestrowa jednostki rejestrowej lokali")]
        [ColumnWidth(120)]
        public string GrupaRejestrowa => App.Geometry.LabelAttribute.GetLabel(RegistrationUnit?.GrupaRejestrowa);
        #endregion "Atrybuty"

        #region "Referencje"
        /// <summary>
        /// Each reference is turned into text by the Ref2IIP overload that matches its element
        /// type, and the results are joined with the reference separator. The ?. chain returns null
        /// when the feature or the list is missing.
        /// </summary>
        [Browsable(true),DisplayIndex(16),Category("Referencje"),DisplayName("JEDN REJ GRUNTÓW")]
        [Description("Jednostki rejestrowe gruntów stanowiąca nieruchmość wspólną")]
        [ColumnWidth(120)]
        public string LandUnitsLinked => Helpers.JoinNonEmpty(StringTable.ReferenceSeparator(), RegistrationUnit?.JRGZwiazanaZJRL?.Select(Ref2IIP));
        [Browsable(true),DisplayIndex(17),Category("Referencje"),DisplayName("BUDYNKI")]
        [Description("Budynek, którego części należą do nieruchomości wspólnej związanej z własnością lokalu")]
        [ColumnWidth(150)]
        public string CzescWspolnaDlaLokalu => Helpers.JoinNonEmpty(StringTable.ReferenceSeparator(), RegistrationUnit?.CzescWspolnaDlaLokalu?.Select(Ref2IIP));
        /// <summary>
        /// Lists the premises that point at this unit through IncomingReferences. Each one is
        /// converted explicitly to IndependentUnit to read its number, and
        /// StringTable.CachedString2() stands in when that number is null.
        /// </summary>
        [Browsable(true),DisplayIndex(18),Category("Referencje"),DisplayName("LOKALE")]
        [Description("Lokale w jednostce rejestrowej lokali")]
        [ColumnWidth(80), Multiline]
        public string Lokale => Helpers.JoinNonEmpty(StringTable.CachedString18(), RegistrationUnit?.IncomingReferences.OfType<EGB_LokalSamodzielny>()?.Select(k => ((IndependentUnit)k)?.NrLokalu ?? StringTable.CachedString2()));
        /// <summary>
        /// Visible(false) keeps this column browsable but not shown by default. Each premise's IIP
        /// identifier is resolved with ResolveLocalId(true).
        /// </summary>
        [Browsable(true), Visible(false), DisplayIndex(19), Category("Referencje"), DisplayName("LOKALE (IIP)")]
        [Description("Identyfikatory IIP lokali w jednostce rejestrowej lokali")]
        [ColumnWidth(450), Multiline]
        public string PremisesIipIds => Helpers.JoinNonEmpty(StringTable.CachedString18(), RegistrationUnit.IncomingReferences.OfType<EGB_LokalSamodzielny>()?.Select(k => k?.IdIIP?.ResolveLocalId(true)));
        /// <summary>
        /// One entry per ownership share that references this unit, built as ShareItemPrefix, then
        /// the share, then ShareOwnerSeparator, then the subject, all read through the
        /// OwnershipRight conversion.
        /// </summary>
        [Browsable(true),DisplayIndex(20),Category("Referencje"),DisplayName("UDZIAŁY WŁASNOŚCI")]
        [Description("Udziały we własności jednostki rejestrowej lokali")]
        [ColumnWidth(400), Multiline]
        public string UdzialyWlasnosci => Helpers.JoinNonEmpty(StringTable.CachedString18(), RegistrationUnit?.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>()?.Select(k => StringTable.ShareItemPrefix() + ((OwnershipRight)k)?.Udzial + StringTable.ShareOwnerSeparator() + ((OwnershipRight)k)?.PodmiotUdzialuWlasnosci));
        [Browsable(true), Visible(false), DisplayIndex(21), Category("Referencje"), DisplayName("UDZIAŁY WŁASNOŚCI (IIP)")]
        [Description("Identyfikatory IIP udziałów we własności jednostki rejestrowej lokali")]
        [ColumnWidth(450), Multiline]
        public string UdzialyWlasnosciIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), RegistrationUnit.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>()?.Select(k => k?.IdIIP?.ResolveLocalId(true)));
        /// <summary>
        /// Builds one line per ownership share, with the lines joined by Environment.NewLine. Each
        /// line holds the share, the subjects, the subject addresses and the correspondence
        /// addresses, separated by ComponentSeparator. Inside the addresses, ShareItemPrefix is
        /// swapped for the matching address separator. TrimEnd removes trailing spaces and '|'
        /// characters from each line.
        /// </summary>
        [Browsable(true), Visible(false), DisplayIndex(22), Category("Referencje"), DisplayName("UDZIAŁY WŁASNOŚCI (SKŁADOWE)")]
        [Description("Udziały we własności jednostki rejestrowej lokali (składowe)")]
        [ColumnWidth(2000), Multiline]
        public string UdzialyWlasnosciSkladowe => Helpers.JoinNonEmpty(Environment.NewLine, RegistrationUnit?.IncomingReferences.OfType<EGB_UdzialWeWlasnosci>()?.Select(k => $"{StringTable.ComponentItemPrefix()}{((OwnershipRight)k)?.Udzial}{StringTable.ComponentSeparator()}{((OwnershipRight)k)?.PodmiotUdzialuWlasnosciSkladowe}{StringTable.ComponentSeparator()}{((OwnershipRight)k)?.AdresPodmiotuSkladowe?.Replace(StringTable.ShareItemPrefix(), StringTable.AddressSeparator())}{StringTable.ComponentSeparator()}{((OwnershipRight)k)?.AdresyKorespondencyjnePodmiotowSkladowe?.Replace(StringTable.ShareItemPrefix(), StringTable.CorrespondenceAddressSeparator())}".TrimEnd(' ', '|')));
        /// <summary>
        /// Same layout as the ownership column, but built from possession shares
        /// (EGB_UdzialWeWladaniu) read through the OwnershipShareView conversion.
        /// </summary>
        [Browsable(true), DisplayIndex(23), Category("Referencje"), DisplayName("UDZIAŁY WŁADANIA")]
        [Description("Udziały we władaniu jednostki rejestrowej lokali")]
        [ColumnWidth(400), Multiline]
        public string UdzialyWladania => Helpers.JoinNonEmpty(StringTable.CachedString18(), RegistrationUnit?.IncomingReferences.OfType<EGB_UdzialWeWladaniu>()?.Select(k => StringTable.ShareItemPrefix() + ((OwnershipShareView)k)?.Udzial + StringTable.ShareOwnerSeparator() + ((OwnershipShareView)k)?.PodmiotUdzialuWeWladaniu));
        [Browsable(true), Visible(false), DisplayIndex(24), Category("Referencje"), DisplayName("UDZIAŁY WŁADANIA (IIP)")]
        [Description("Identyfikatory IIP udziałów we władaniu jednostki rejestrowej lokali")]
        [ColumnWidth(450), Multiline]
        public string UdzialyWladaniaIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), RegistrationUnit.IncomingReferences.OfType<EGB_UdzialWeWladaniu>()?.Select(k => k?.IdIIP?.ResolveLocalId(true)));
        /// <summary>
        /// Possession counterpart of the ownership component column: the same component order, the
        /// same separator replacements and the same trailing trim.
        /// </summary>
        [Browsable(true), Visible(false), DisplayIndex(25), Category("Referencje"), DisplayName("UDZIAŁY WŁADANIA (SKŁADOWE)")]
        [Description("Udziały we władaniu jednostki rejestrowej lokali (składowe)")]
        [ColumnWidth(2000), Multiline]
        public string UdzialyWladaniaSkladowe => Helpers.JoinNonEmpty(Environment.NewLine, RegistrationUnit?.IncomingReferences.OfType<EGB_UdzialWeWladaniu>()?.Select(k => $"{StringTable.ComponentItemPrefix()}{((OwnershipShareView)k)?.Udzial}{StringTable.ComponentSeparator()}{((OwnershipShareView)k)?.PodmiotUdzialuWeWladaniuSkladowe}{StringTable.ComponentSeparator()}{((OwnershipShareView)k)?.AdresPodmiotuSkladowe?.Replace(StringTable.ShareItemPrefix(), StringTable.AddressSeparator())}{StringTable.ComponentSeparator()}{((OwnershipShareView)k)?.AdresyKorespondencyjnePodmiotowSkladowe?.Replace(StringTable.ShareItemPrefix(), StringTable.CorrespondenceAddressSeparator())}".TrimEnd(' ', '|')));
        [Browsable(true),DisplayIndex(26),Category("Referencje"),DisplayName("OBRĘB")]
        [Description("Obręb ewidencyjny związany z jednostką rejestrową lokali")]
        [ColumnWidth(180)]
        public string LokalizacjaJRL => DescribeReference(RegistrationUnit?.LokalizacjaJRL);
        /// <summary>
        /// Follows the precinct reference to its target object and resolves that object's IIP
        /// identifier. A null anywhere along the chain gives null.
        /// </summary>
        [Browsable(true),Visible(false), DisplayIndex(27),Category("Referencje"),DisplayName("OBRĘB (IIP)")]
        [Description("Identyfikator IIP obrębu ewidencyjnego związanego z jednostką rejestrową lokali")]
        [ColumnWidth(450)]
        public string LokalizacjaJRLIIP => Helpers.JoinNonEmpty(StringTable.CachedString18(), RegistrationUnit?.LokalizacjaJRL?.TargetObject?.IdIIP?.ResolveLocalId(true));
        /// <summary>
        /// Goes two references deep: from the unit to its precinct (LokalizacjaJRL), then from the
        /// precinct to its cadastral unit (LokalizacjaObrebu). That unit is converted explicitly to
        /// CadastralUnit and its ToString text is shown.
        /// </summary>
        [Browsable(true),DisplayIndex(28),Category("Referencje"),DisplayName("JEDNOSTKA EWIDENCYJNA")]
        [Description("Jednostka ewidencyjna, w której zlokalizowana jest jednostka rejestrowa lokali")]
        [ColumnWidth(200)]
        public string ReportingUnit => ((CadastralUnit)(FeatureMember as EGB_JednostkaRejestrowaLokali)?.LokalizacjaJRL?.TargetObject?.LokalizacjaObrebu?.TargetObject)?.ToString();
        #endregion "Referencje"

        /// <summary>
        /// Maps null to null, so a feature that may be missing can be cast without a prior check.
        /// </summary>
        public static explicit operator PremisesRegistrationUnit(EGB_JednostkaRejestrowaLokali jrl) => jrl == null ? null : new PremisesRegistrationUnit(jrl);

        public PremisesRegistrationUnit(EGB_JednostkaRejestrowaLokali jrl)
        {
            RegistrationUnit = jrl;
        }

        /// <summary>
        /// Orders units by district number, then precinct number, then unit number, each compared
        /// as an integer. For example, two units in district 5 and precinct 12 with unit numbers 3
        /// and 10 give a negative result, whereas a string comparison would put "10" first. Parts
        /// that fail to parse count as 0.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var a = this;
            var b = (PremisesRegistrationUnit)obj;

            // a is this, so this check never fires. b is null only when obj is null; an obj of
            // another type fails at the cast above.
            if (a == null) return -1;
            if (b == null) return 1;

            int.TryParse(a.NrJednEwid, out int ewidA);
            int.TryParse(b.NrJednEwid, out int ewidB);
            int.TryParse(a.NrObrebu, out int obA);
            int.TryParse(b.NrObrebu, out int obB);
            // The unit number part has UnitNumberMarker replaced before parsing, so a number that
            // carries the marker can still parse. NrJedRejLokali is dereferenced here, so it has
            // to be non-null for both units.
            int.TryParse(a.NrJedRejLokali.Replace(StringTable.UnitNumberMarker(), StringTable.CachedString2()), out int gruntA);
            int.TryParse(b.NrJedRejLokali.Replace(StringTable.UnitNumberMarker(), StringTable.CachedString2()), out int gruntB);

            int retVal = ewidA.CompareTo(ewidB);
            if (retVal == 0) retVal = obA.CompareTo(obB);
            if (retVal == 0) retVal = gruntA.CompareTo(gruntB);

            return retVal;
        }

        /// <summary>
        /// Shows the full registration unit identifier, which is null when no feature is wrapped.
        /// </summary>
        public override string ToString()
        {
            return IdJednostkiRejestrowej;
        }

        /// <summary>
        /// Two overloads let the Select calls for land-unit and building references bind by element
        /// type, and both route through DescribeReference.
        /// </summary>
        string Ref2IIP(Reference<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow> jrg) => DescribeReference(jrg);
        string Ref2IIP(Reference<EGB_JednostkaRejestrowaLokali, EGB_Budynek> b) => DescribeReference(b);
    }
}

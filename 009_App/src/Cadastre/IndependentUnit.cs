/*
 * Wraps an EGB_LokalSamodzielny GML feature as a row object for the data browser. Each public
 * property reads a field of the wrapped feature, or follows one of its references, and returns it
 * as a string. The attributes set each column's category, display name, order, width and default
 * visibility. Several properties split IdLokalu with SplitIntoParts and pick parts by index, and
 * CompareTo orders units numerically by three of those derived parts. Most getters use ?. chains,
 * so a missing feature or reference gives null instead of throwing.
 */
using App.DataBrowser;
using App.Resources;
using GMLLib2.EGiB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Cadastre
{
    [DisplayName("Lokal samodzielny")]
    [Category("Ewidencja gruntów i budynków")]
    public class IndependentUnit : EgibObject
    {
        //prop

        public EGB_LokalSamodzielny Premises;

        /// <summary>
        /// Hands the wrapped feature to the base class as its GML feature member, and keeps it out
        /// of the browser grid.
        /// </summary>
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => Premises;

        /// <summary>
        /// The raw identifier. NrJednEwid, NrObrebu, BuildingNumber and NrLokalu are all cut from
        /// it, and ToString returns it unchanged.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(10)]
        [Category("Atrybuty")]
        [DisplayName("IDENTYFIKATOR")]
        [Description("Identyfikator lokalu")]
        [ExControls.ColumnWidth(200)]
        public string IdLokalu => Premises?.IdLokalu;

        [Browsable(true)]
        [ExControls.DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("NR PORZĄDKOWY")]
        [Description("Numer porządkowy lokalu")]
        [ExControls.ColumnWidth(90)]
        public string NumerPorzadkowyLokalu => Premises?.NumerPorzadkowyLokalu;

        /// <summary>
        /// Part 0 of IdLokalu as returned by SplitIntoParts(null); null when Premises or IdLokalu
        /// is null.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("NR JEDN EWID")]
        [Description("Numer jednostki ewidencyjnej, w której zlokalizowany jest lokal")]
        [ExControls.ColumnWidth(90)]
        public string NrJednEwid => Premises?.IdLokalu?.SplitIntoParts(null)[0];

        /// <summary>
        /// Part 1 of the same split of IdLokalu; CompareTo uses it as the second sort key.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("NR OBRĘBU")]
        [Description("Numer obrębu w którym zlokalizowany jest lokal")]
        [ExControls.ColumnWidth(90)]
        public string NrObrebu => Premises?.IdLokalu?.SplitIntoParts(null)[1];

        /// <summary>
        /// Because + binds tighter than ??, this takes part 4 when it is not null; otherwise it
        /// concatenates part 2 (after the azj replacement), CachedString148 and part 3.
        /// Concatenation treats a null part as empty, so the fallback branch never yields null. The
        /// final azj-to-CachedString2 replacement is applied to whichever branch was chosen.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("NR BUDYNKU")]
        [Description("Numer budynku w którym zlokalizowany jest lokal")]
        [ExControls.ColumnWidth(90)]
        public string BuildingNumber => (Premises?.IdLokalu?.SplitIntoParts(null)[4]
                                ?? Premises?.IdLokalu?.SplitIntoParts(null)[2]?.Replace(StringTable.azj(), StringTable.CachedString2())
                                + StringTable.CachedString148() + Premises?.IdLokalu?.SplitIntoParts(null)[3])?.Replace(StringTable.azj(), StringTable.CachedString2());

        /// <summary>
        /// Takes the first non-null of parts 5, 4 and 3, then replaces azK with CachedString2. This
        /// is a different replacement from the one BuildingNumber uses.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("NR LOKALU")]
        [Description("Numer lokalu")]
        [ExControls.ColumnWidth(90)]
        public string NrLokalu => (Premises?.IdLokalu?.SplitIntoParts(null)[5]
                                ?? Premises?.IdLokalu?.SplitIntoParts(null)[4]
                                ?? Premises?.IdLokalu?.SplitIntoParts(null)[3])?.Replace(StringTable.azK(), StringTable.CachedString2());

        /// <summary>
        /// The feature's document list is cast to IEnumerable&lt;string&gt; and passed to
        /// JoinNonEmpty, called on CachedString18. A null Premises passes a null sequence.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("DOKUMENT WŁASNOŚCI")]
        [Description("Dokument własności lokalu")]
        [ExControls.ColumnWidth(200)]
        public string DokumentWlasnosci => StringTable.CachedString18().JoinNonEmpty((IEnumerable<string>)Premises?.DokumentWlasnosci);

        /// <summary>
        /// Built the same way as DokumentWlasnosci, from the land-register numbers; the column is
        /// marked multiline.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("KSIĘGA WIECZYSTA")]
        [Description("Numer elektronicznej księgi wieczystej")]
        [ExControls.ColumnWidth(120)]
        [ExControls.Multiline(true)]
        public string NumerKW => StringTable.CachedString18().JoinNonEmpty((IEnumerable<string>)Premises?.NumerKW);

        /// <summary>
        /// The ?. before ToString leaves the cell null when the count is absent, rather than
        /// showing an empty or zero value.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(20)]
        [Category("Atrybuty")]
        [DisplayName("LICZBA POM PRZYN")]
        [Description("Liczba pomieszczeń przynależnych do lokalu")]
        [ExControls.ColumnWidth(100)]
        public string LiczbaPomieszczenPrzynaleznych => Premises?.LiczbaPomieszczenPrzynaleznych?.ToString();

        [Browsable(true)]
        [ExControls.DisplayIndex(22)]
        [Category("Atrybuty")]
        [DisplayName("KONDYGNACJA")]
        [Description("Numer kondygnacji")]
        [ExControls.ColumnWidth(100)]
        public string FloorNumber => Premises?.NrKondygnacji?.ToString();

        [Browsable(true)]
        [ExControls.DisplayIndex(23)]
        [Category("Atrybuty")]
        [DisplayName("INFORMACJE")]
        [Description("Dodatkowe informacje")]
        [ExControls.ColumnWidth(200)]
        public string DodatkoweInformacje => Premises?.DodatkoweInformacje;

        /// <summary>
        /// The base class's DescribeReference builds the text from the reference, typed by source
        /// feature and target type.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(24)]
        [Category("Referencje")]
        [DisplayName("BUDYNEK")]
        [Description("Budynek w którym wyodrębniono lokal")]
        [ExControls.ColumnWidth(150)]
        public string BudynekZWyodrebnionymLokalem => DescribeReference<EGB_LokalSamodzielny, EGB_Budynek>(Premises?.BudynekZWyodrebnionymLokalem);

        /// <summary>
        /// Follows the reference to its target object and resolves the IIP local id with the flag
        /// true. The column is browsable but hidden by default.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(25)]
        [Category("Referencje")]
        [DisplayName("BUDYNEK (IIP)")]
        [Description("Identyfikator IIP budynku w którym wyodrębniono lokal")]
        [ExControls.ColumnWidth(450)]
        public string BudynekZWyodrebnionymLokalemIIP => Premises?.BudynekZWyodrebnionymLokalem?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// Produces one IIP id per room reference, and a null entry or target yields a null id in
        /// the sequence. Premises is read without ?. here, so this getter requires Premises to be
        /// set.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(27)]
        [Category("Referencje")]
        [DisplayName("POMIESZCZENIA PRZYNALEŻNE (IIP)")]
        [Description("Identyfikatory IIP pomieszczeń przynależnych do lokalu")]
        [ExControls.ColumnWidth(450)]
        [ExControls.Multiline(true)]
        public string AuxiliaryRoomIipIds => StringTable.CachedString18().JoinNonEmpty(Premises.PomPrzynalezne?.Select(a => a?.TargetObject?.IdIIP?.ResolveLocalId(true)));

        [Browsable(true)]
        [ExControls.DisplayIndex(28)]
        [Category("Referencje")]
        [DisplayName("JEDN REJ LOKALI")]
        [Description("Jednostka rejestrowa lokali, do której należy lokal")]
        [ExControls.ColumnWidth(150)]
        public string JrDlaLokalu => DescribeReference<EGB_LokalSamodzielny, EGB_JednostkaRejestrowaLokali>(Premises?.JrDlaLokalu);

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(29)]
        [Category("Referencje")]
        [DisplayName("JEDN REJ LOKALI (IIP)")]
        [Description("Identyfikator IIP jednostki rejestrowej, do której należy lokal")]
        [ExControls.ColumnWidth(450)]
        public string JrDlaLokaluIIP => Premises?.JrDlaLokalu?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// A direct cast, so the referenced target must be a PremisesRegistrationUnit or null; null
        /// reference or target gives null.
        /// </summary>
        [Browsable(true)]
        [ExControls.DisplayIndex(30)]
        [Category("Referencje")]
        [DisplayName("GRUPA REJESTROWA")]
        [Description("Grupa rejestrowa jednostki rejestrowej lokali, do której należy lokal")]
        [ExControls.ColumnWidth(120)]
        public string GrupaRejestrowa => ((PremisesRegistrationUnit)Premises?.JrDlaLokalu?.TargetObject)?.GrupaRejestrowa;

        [Browsable(true)]
        [ExControls.DisplayIndex(31)]
        [Category("Referencje")]
        [DisplayName("ADRES")]
        [Description("Adres lokalu")]
        [ExControls.ColumnWidth(200)]
        public string AdresLokalu => DescribeReference<EGB_LokalSamodzielny, EGB_AdresNieruchomosci>(Premises?.AdresLokalu);

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(32)]
        [Category("Referencje")]
        [DisplayName("ADRES (IIP)")]
        [Description("Identyfikator IIP adresu lokalu")]
        [ExControls.ColumnWidth(450)]
        public string AdresLokaluIIP => Premises?.AdresLokalu?.TargetObject?.IdIIP?.ResolveLocalId(true);

        /// <summary>
        /// This and the following address columns read single fields of the referenced address
        /// object, and all are hidden by default.
        /// </summary>
        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(33)]
        [Category("Referencje")]
        [DisplayName("ADRES (MIEJSCOWOŚĆ)")]
        [Description("Adres lokalu (miejscowość)")]
        [ExControls.ColumnWidth(200)]
        public string AdresLokaluNazwaMiejscowosci => Premises?.AdresLokalu?.TargetObject?.NazwaMiejscowosci;

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(34)]
        [Category("Referencje")]
        [DisplayName("ADRES (ID MIEJSCOWOŚCI)")]
        [Description("Adres lokalu (id miejscowości)")]
        [ExControls.ColumnWidth(150)]
        public string AdresLokaluNazwaIdMiejscowosci => Premises?.AdresLokalu?.TargetObject?.IdMiejscowosci;

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(35)]
        [Category("Referencje")]
        [DisplayName("ADRES (ULICA)")]
        [Description("Adres lokalu (ulica)")]
        [ExControls.ColumnWidth(250)]
        public string AdresLokaluNazwaUlicy => Premises?.AdresLokalu?.TargetObject?.NazwaUlicy;

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(36)]
        [Category("Referencje")]
        [DisplayName("ADRES (ID ULICY)")]
        [Description("Adres lokalu (id ulicy)")]
        [ExControls.ColumnWidth(150)]
        public string AdresLokaluIdNazwyUlicy => Premises?.AdresLokalu?.TargetObject?.IdNazwyUlicy;

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(37)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR PORZĄDKOWY)")]
        [Description("Adres lokalu (nr porządkowy)")]
        [ExControls.ColumnWidth(100)]
        public string AdresLokaluNumerPorzadkowy => Premises?.AdresLokalu?.TargetObject?.NumerPorzadkowy;

        [Browsable(true)]
        [ExControls.Visible(false)]
        [ExControls.DisplayIndex(38)]
        [Category("Referencje")]
        [DisplayName("ADRES (NR LOKALU)")]
        [Description("Adres lokalu (nr lokalu)")]
        [ExControls.ColumnWidth(100)]
        public string AdresLokaluNumerLokalu => Premises?.AdresLokalu?.TargetObject?.NumerLokalu;

        //operand

        public static explicit operator IndependentUnit(EGB_LokalSamodzielny t) => t != null ? new IndependentUnit(t) : null;

        //konstruktor

        public IndependentUnit(EGB_LokalSamodzielny Premises)
        {
            // Stores the feature as given, and null is accepted. The explicit conversion operator
            // returns null for a null feature instead of building a wrapper around it.
            this.Premises = Premises;
        }

        //metody

        public override int CompareTo(object obj)
        {
            // obj is cast directly, so a non-IndependentUnit argument throws InvalidCastException.
            // x is this and so is never null; a null y sorts this unit after it.
            var x = this; var y = (IndependentUnit)obj;
            if (x == null)
                return -1;
            else if (y == null)
                return 1;

            // TryParse sets 0 when text is null or not a number, so such parts sort as 0. For
            // example, NrLokalu "12" and "3" order as 3 then 12 numerically, while "5A" counts as
            // 0.
            Int32.TryParse(x.NrJednEwid, out Int32 xjednewid);
            Int32.TryParse(y.NrJednEwid, out Int32 yjednewid);
            Int32.TryParse(x.NrObrebu, out Int32 xobreb);
            Int32.TryParse(y.NrObrebu, out Int32 yobreb);
            Int32.TryParse(x.NrLokalu, out Int32 xlokal);
            Int32.TryParse(y.NrLokalu, out Int32 ylokal);
            // Units are ordered by registry unit, then precinct, then unit number. BuildingNumber
            // is not compared, so equal unit numbers in different buildings of one precinct
            // compare as 0.
            var compared = xjednewid.CompareTo(yjednewid);
            if (compared == 0)
                compared = xobreb.CompareTo(yobreb);
            if (compared == 0)
                compared = xlokal.CompareTo(ylokal);
            return compared;
        }

        public override string ToString()
        {
            // Shows the raw identifier; null when Premises or IdLokalu is null.
            return IdLokalu;
        }

    }
}

/*
 * Wraps an EGiB ancillary-room feature so that its data can be shown as named, ordered columns and
 * grid properties. The constructor stores the feature and looks up the independent unit that
 * references it. The LOKAL, JEDN EWID, OBRĘB, BUDYNEK and LOKALU columns are derived from that
 * unit, mostly by splitting its dot-separated IdLokalu. The remaining columns read straight from
 * the wrapped feature, and each yields null when its source is missing.
 */
using ExControls;
using GMLLib2.EGiB;
using System;
using System.ComponentModel;
using System.Linq;

namespace Cadastre
{
    [DisplayName("Pomieszczenie przynalezne do lokalu")]
    [Category("Ewidencja gruntów i budynków")]
    public partial class AncillaryRoom : EgibObject
    {
        /// <summary>
        /// Exposes the wrapped feature as the generic feature member, hidden from the property
        /// grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember { get { return Premise; } }
        /// <summary>
        /// May be null, because both the constructor and the conversion accept a null feature.
        /// </summary>
        public EGB_PomieszczeniePrzynalezneDoLokalu Premise;
        /// <summary>
        /// Set once in the constructor to the first referencing independent unit, or null if none
        /// references the room; the unit-derived columns then return null.
        /// </summary>
        readonly EGB_LokalSamodzielny cgb;
        /// <summary>
        /// Shows the unit through its IndependentUnit conversion's text.
        /// </summary>
        [DisplayIndex(10)]
        [Category("Referencje")]
        [DisplayName("LOKAL")]
        [Description("Lokal do którego należy pomieszczenie przynależne")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(200)]
        public string Lokal { get { return ((IndependentUnit)cgb)?.ToString(); } }
        /// <summary>
        /// Yields a value only when the unit is an EGB_ObiektReferencyjnyIIP with an IIP id;
        /// otherwise it is null.
        /// </summary>
        [DisplayIndex(11)]
        [ExControls.Visible(false)]
        [Category("Referencje")]
        [DisplayName("LOKAL (IIP)")]
        [Description("Identyfikator IIP lokalu do którego należy pomieszczenie przynależne")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(450)]
        public string LokalIIP { get { return (cgb as EGB_ObiektReferencyjnyIIP)?.IdIIP?.ResolveLocalId(true); } }

        /// <summary>
        /// Takes the first dot segment of IdLokalu; for an id "P.Q.R.S" this gives "P".
        /// </summary>
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("NR JEDN EWID")]
        [Description("Numer jednostki ewidencyjnej, w której zlokalizowane jest pomieszczenie przynależne do lokalu")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(90)]
        public string NrJednEwid { get { return cgb?.IdLokalu?.Split('.')[0]; } }
        /// <summary>
        /// Takes the second segment, "Q" for "P.Q.R.S"; an id without a dot throws
        /// IndexOutOfRangeException.
        /// </summary>
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("NR OBRĘBU")]
        [Description("Numer obrębu w którym zlokalizowane jest pomieszczenie przynależne do lokalu")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(90)]
        public string NrObrebu { get { return cgb?.IdLokalu?.Split('.')[1]; } }
        /// <summary>
        /// The building number is the fifth dot-separated segment when present, else segments two
        /// and three joined by '/' with 'A' turned into '-'. An id with fewer than four segments
        /// throws IndexOutOfRangeException in the fallback.
        /// </summary>
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("NR BUDYNKU")]
        [Description("Numer budynku w którym zlokalizowane jest pomieszczenie przynależne do lokalu")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(90)]
        public string NrBudynku { get { return cgb?.IdLokalu?.Split('.').ElementAtOrDefault(4) ?? cgb?.IdLokalu?.Split('.')[2].Replace('A', '-') + '/' + cgb?.IdLokalu?.Split('.')[3].Replace('A', '-'); } }
        /// <summary>
        /// Same rule as the building number: the fifth segment when present, otherwise the fourth
        /// with 'A' turned into '-'. An id with fewer than four segments throws.
        /// </summary>
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("NR LOKALU")]
        [Description("Numer lokalu w którym zlokalizowane jest pomieszczenie przynależne do lokalu")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(90)]
        public string NrLokalu { get { return cgb?.IdLokalu?.Split('.').ElementAtOrDefault(4) ?? cgb?.IdLokalu?.Split('.')[3].Replace('A', '-'); } }
        /// <summary>
        /// Passes the feature's value through, or null when there is no feature.
        /// </summary>
        [DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("INFORMACJE")]
        [Description("Dodatkowe informacje")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(200)]
        public string DodatkoweInformacje { get { return Premise?.DodatkoweInformacje; } }

        /// <summary>
        /// Reads the building id stored on the room itself, not one derived from the unit's
        /// IdLokalu.
        /// </summary>
        [DisplayIndex(19)]
        [Category("Atrybuty")]
        [DisplayName("ID BUDYNKU")]
        [Description("Identyfikator budynku")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(120)]
        public string IdBudynku { get { return Premise?.IdBudynku; } }

        /// <summary>
        /// Formats the building reference through DescribeReference; the argument is null when
        /// there is no feature.
        /// </summary>
        [DisplayIndex(20)]
        [Category("Referencje")]
        [DisplayName("BUDYNEK")]
        [Description("Budynek z pomieszczeniem przynależnym")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(150)]
        public string BudynekZPomieszczeniemPrzynaleznym { get { return DescribeReference(Premise?.BudynekZPomieszczeniemPrzynaleznym); } }
        /// <summary>
        /// Follows the reference to its target building and resolves that building's IIP id; any
        /// missing link gives null.
        /// </summary>
        [DisplayIndex(21)]
        [ExControls.Visible(false)]
        [Category("Referencje")]
        [DisplayName("BUDYNEK (IIP)")]
        [Description("Identyfikator IIP budynku z pomieszczeniem przynależnym")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(450)]
        public string BudynekZBlokiemBudIIP { get { return Premise?.BudynekZPomieszczeniemPrzynaleznym?.TargetObject?.IdIIP?.ResolveLocalId(true); } }

        /// <summary>
        /// Maps null to null instead of a wrapper around nothing.
        /// </summary>
        public static explicit operator AncillaryRoom(EGB_PomieszczeniePrzynalezneDoLokalu feature)
        {
            return feature != null ? new AncillaryRoom(feature) : null;
        }
        /// <summary>
        /// The owning unit is resolved only here, so references added to the feature later are not
        /// reflected.
        /// </summary>
        public AncillaryRoom(EGB_PomieszczeniePrzynalezneDoLokalu feature)
        {
            Premise = feature;
            // With a null feature the lookup is skipped and cgb stays null.
            cgb = feature?.IncomingReferences.OfType<EGB_LokalSamodzielny>().FirstOrDefault();
        }
        /// <summary>
        /// Uses the RodzajPomieszczeniaPrzynaleznego value as this object's display text.
        /// </summary>
        public override string ToString()
        {
            return RodzajPomieszczeniaPrzynaleznego;
        }
    }
}

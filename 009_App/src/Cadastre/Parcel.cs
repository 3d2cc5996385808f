/*
 * Wraps one EGB_DzialkaEwidencyjna record as a grid row. FeatureMember gives the record to the
 * EgibObject base and is kept out of the grid by Browsable(false). Three columns, ordered by
 * DisplayIndex, read IdDzialki, NrDzialki and NumerKW from the record, and the first two give null
 * when no record is held. The explicit conversion turns a null record into a null row rather than
 * an empty wrapper.
 */
using System.ComponentModel;
using App.DataBrowser;
using App.Resources;
using ExControls;
using GMLLib2.EGiB;

namespace Cadastre
{
    /// <summary>
    /// Row for a parcel; the land register unit shows its parcels in the window's lower grid.
    /// </summary>
    [DisplayName("Działka ewidencyjna")]
    [Category("Ewidencja gruntów i budynków")]
    public class Parcel : EgibObject
    {
        public EGB_DzialkaEwidencyjna Record;

        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => Record;

        [Browsable(true), DisplayIndex(10), Category("Atrybuty"), DisplayName("IDENTYFIKATOR"), ColumnWidth(160)]
        public string IdDzialki => Record?.IdDzialki;

        [Browsable(true), DisplayIndex(11), Category("Atrybuty"), DisplayName("NR DZIAŁKI"), ColumnWidth(80)]
        public string NrDzialki => Record?.NrDzialki;

        [Browsable(true), DisplayIndex(12), Category("Atrybuty"), DisplayName("KSIĘGA WIECZYSTA"), ColumnWidth(140), Multiline(true)]
        public string NumerKW => Helpers.JoinNonEmpty(StringTable.CachedString18(), Record?.NumerKW);

        public static explicit operator Parcel(EGB_DzialkaEwidencyjna parcel) => parcel != null ? new Parcel(parcel) : null;

        public Parcel(EGB_DzialkaEwidencyjna parcel) => Record = parcel;

        /// <summary>
        /// The row's text is the same value as the IDENTYFIKATOR column.
        /// </summary>
        public override string ToString() => Record?.IdDzialki;
    }
}

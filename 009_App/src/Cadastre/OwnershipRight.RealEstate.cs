using System;
using System.ComponentModel;
using System.Linq;
using GMLLib2.EGiB;
using ExControls;
using App.DataBrowser;
using App.Geometry;

namespace Cadastre
{
    public partial class OwnershipRight
    {
        [Browsable(true)]
        [DisplayIndex(15), Category("Referencje"), DisplayName("NIERUCHOMOŚCI")]
        [Description("Działki, budynki i lokale dla jednostki rejestrowej")]
        [ColumnWidth(220), Multiline(true)]
        public string Nieruchomosci => DescribeRealEstate(cew?.PrzedmiotUdzialuWlasnosci?.TargetObject);

        [Browsable(true)]
        [DisplayIndex(16), Category("Atrybuty"), DisplayName("RODZAJ PRAWA")]
        [Description("Rodzaj prawa")]
        [ColumnWidth(100)]
        public string RodzajPrawa => LabelAttribute.GetLabel(cew?.RodzajPrawa);

        /// <summary>
        /// The parcels, buildings and premises of a register unit by their identifiers, one per
        /// line: the features that point at the unit (a parcel at its land unit, a building at
        /// its building unit, premises at their premises unit).
        /// </summary>
        internal static string DescribeRealEstate(EGB_JednostkaRejestrowa unit)
        {
            return Helpers.JoinNonEmpty(Environment.NewLine, unit?.IncomingReferences
                .Select(f => (f as EGB_DzialkaEwidencyjna)?.IdDzialki ?? (f as EGB_Budynek)?.IdBudynku ?? (f as EGB_LokalSamodzielny)?.IdLokalu)
                .Where(id => id != null).ToList());
        }
    }
}

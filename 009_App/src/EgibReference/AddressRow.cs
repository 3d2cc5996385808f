/*
 * Wraps an RCN_Adres from the real-estate price register so that a grid or property view can show
 * it as one row. The attributes on each public property set whether it is browsable, along with
 * its category, caption, description, order and column width, and FeatureMember hands the wrapped
 * address to the base class. The attribute properties read straight from the address. The
 * references column works the other way and collects the premises, buildings and plots that point
 * at this address.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.DataBrowser;
using App.Resources;
using ExControls;
using GMLLib2.GML;
using GMLLib2.RCN;
using Ownership;

namespace EgibReference
{
    [DisplayName("RCN Adres")]
    [Category("Rejestr cen nieruchomości")]
    public class AddressRow : GmlRcnObject
    {
        /// <summary>
        /// May be null; every getter reads it through ?., so a missing address does not throw.
        /// </summary>
        public RCN_Adres Address;

        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get { return Address; }
        }

        [Browsable(true)]
        [DisplayIndex(10)]
        [Category("Referencje")]
        [DisplayName("NIERUCHOMOŚCI")]
        [Description("Nieruchomości o danym adresie")]
        [ColumnWidth(300)]
        [Multiline(true)]
        public string Nieruchomosci
        {
            get
            {
                List<string> descriptions = new List<string>();
                // If Address is null, the ?. short-circuits the whole chain, so each of the three
                // lists is null rather than empty, which is why they are checked before use below.
                List<PremisesRow> premises = Address?.IncomingReferences
                    .OfType<RCN_Lokal>()
                    .Select(l => (PremisesRow)l)
                    .ToList();
                List<BuildingRow> buildings = Address?.IncomingReferences
                    .OfType<RCN_Budynek>()
                    .Select(b => (BuildingRow)b)
                    .ToList();
                List<PlotRow> plots = Address?.IncomingReferences
                    .OfType<RCN_Dzialka>()
                    .Select(d => (PlotRow)d)
                    .ToList();
                // Descriptions keep this order: premises first, then buildings, then plots, and
                // each row is passed to its own label format as the format argument.
                if (premises != null)
                    descriptions.AddRange(premises.Select(p => string.Format(StringTable.PremiseLabelFormat(), p)));
                if (buildings != null)
                    descriptions.AddRange(buildings.Select(b => string.Format(StringTable.BuildingLabelFormat(), b)));
                if (plots != null)
                    descriptions.AddRange(plots.Select(p => string.Format(StringTable.PlotLabelFormat(), p)));
                return Helpers.JoinNonEmpty(StringTable.CachedString18(), descriptions);
            }
        }

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("MIEJSCOWOŚĆ")]
        [Description("Nazwa miejscowości")]
        [ColumnWidth(100)]
        public string Miejscowosc
        {
            get { return Address?.Miejscowosc; }
        }

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("ULICA")]
        [Description("Nazwa ulicy")]
        [ColumnWidth(200)]
        public string Ulica
        {
            get { return Address?.Ulica; }
        }

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("NUMER PORZĄDKOWY")]
        [Description("Numer porządkowy")]
        [ColumnWidth(100)]
        public string NumerPorzadkowy
        {
            get { return Address?.NumerPorzadkowy; }
        }

        /// <summary>
        /// A null address becomes a null row instead of a row wrapping null.
        /// </summary>
        public static explicit operator AddressRow(RCN_Adres address)
        {
            return address != null ? new AddressRow(address) : null;
        }

        public AddressRow(RCN_Adres address)
        {
            Address = address;
        }

        public override string ToString()
        {
            // Builds the row's display text from locality, street and house number, always in that
            // order, using a separator from StringTable.
            return Helpers.JoinNonEmpty(StringTable.StringAt1089(), new string[] { Miejscowosc, Ulica, NumerPorzadkowy });
        }
    }
}

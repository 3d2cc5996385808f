/*
 * Shows an RCN_Nieruchomosc as a browsable row with its share in the right, description, gross
 * price and VAT amount, together with its links to other register objects. The plot, building and
 * premises columns follow references that the real estate holds itself, and each reference is
 * turned into text through DescribeReference. The transaction columns work in the opposite
 * direction. They scan the incoming references for RCN_Transakcja objects pointing at this real
 * estate and show them as TransactionRow objects, as ResolveLocalId identifiers or as raw GML ids.
 * Every multi-value column joins its parts with the same separator from StringTable, and every
 * getter reads the wrapped object through ?.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.DataBrowser;
using App.Resources;
using Cadastre;
using ExControls;
using GMLLib2.GML;
using GMLLib2.RCN;
using Ownership;

namespace EgibReference
{
    [DisplayName("RCN Nieruchomość")]
    [Category("Rejestr cen nieruchomości")]
    public partial class RealEstateRow : GmlRcnObject
    {
        /// <summary>
        /// Set by the constructor; FeatureMember returns it to the base class.
        /// </summary>
        public RCN_Nieruchomosc RealEstate;

        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get { return RealEstate; }
        }

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("UDZIAŁ")]
        [Description("Udział w prawie nieruchomości")]
        [ColumnWidth(80)]
        public string UdzialWPrawieDoNieruchomosci
        {
            get { return RealEstate?.UdzialWPrawieDoNieruchomosci; }
        }

        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("OPIS")]
        [Description("Opis nieruchomości")]
        [ColumnWidth(300)]
        public string Opis
        {
            get { return RealEstate?.Opis; }
        }

        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("CENA")]
        [Description("Cena nieruchomości brutto")]
        [ColumnWidth(80)]
        public string CenaNieruchomosciBrutto
        {
            // Converted to text with ToString; the result is null when either the real estate or
            // the price is missing.
            get { return RealEstate?.CenaNieruchomosciBrutto?.ToString(); }
        }

        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("VAT")]
        [Description("Kwota podatku VAT")]
        [ColumnWidth(80)]
        public string KwotaPodatkuVAT
        {
            get { return RealEstate?.KwotaPodatkuVAT?.ToString(); }
        }

        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Referencje")]
        [DisplayName("DZIAŁKI")]
        [Description("Działki dla nieruchomości")]
        [ColumnWidth(200)]
        [Multiline(true)]
        public string Dzialka
        {
            get
            {
                string separator = StringTable.CachedString18();
                // Both ?. are needed, because either a missing real estate or a missing Dzialka
                // collection makes plots null. Each reference is described with the real estate as
                // the source type and the plot as the target type.
                IEnumerable<string> plots = RealEstate?.Dzialka?.Select(r => DescribeReference<RCN_Nieruchomosc, RCN_Dzialka>(r));
                return Helpers.JoinNonEmpty(separator, plots);
            }
        }

        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Referencje")]
        [DisplayName("BUDYNKI")]
        [Description("Budynki dla nieruchomości")]
        [ColumnWidth(200)]
        [Multiline(true)]
        public string Budynek
        {
            get
            {
                string separator = StringTable.CachedString18();
                // Follows the same pattern as the plot column, with RCN_Budynek as the target
                // type.
                IEnumerable<string> buildings = RealEstate?.Budynek?.Select(r => DescribeReference<RCN_Nieruchomosc, RCN_Budynek>(r));
                return Helpers.JoinNonEmpty(separator, buildings);
            }
        }

        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Referencje")]
        [DisplayName("LOKALE")]
        [Description("Lokale dla nieruchomości")]
        [ColumnWidth(200)]
        [Multiline(true)]
        public string Lokal
        {
            get
            {
                string separator = StringTable.CachedString18();
                // Premises use RCN_Lokal as the target type.
                IEnumerable<string> premises = RealEstate?.Lokal?.Select(r => DescribeReference<RCN_Nieruchomosc, RCN_Lokal>(r));
                return Helpers.JoinNonEmpty(separator, premises);
            }
        }

        [Browsable(true)]
        [DisplayIndex(20)]
        [Category("Referencje")]
        [DisplayName("TRANSAKCJE")]
        [Description("Transakcje dla nieruchomości")]
        [ColumnWidth(200)]
        [Multiline(true)]
        public string Transakcje
        {
            get
            {
                string separator = StringTable.CachedString18();
                // Unlike the columns above, this one looks at references pointing to the real
                // estate rather than those it holds, and casts each transaction to TransactionRow.
                List<TransactionRow> transactions = RealEstate?.IncomingReferences
                    .OfType<RCN_Transakcja>()
                    .Select(t => (TransactionRow)t)
                    .ToList();
                return Helpers.JoinNonEmpty(separator, transactions);
            }
        }

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(21)]
        [Category("Referencje")]
        [DisplayName("TRANSAKCJE (IIP)")]
        [Description("Identyfikatory IIP transakcji dla nieruchomości")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string TransakcjeIIP
        {
            get
            {
                string separator = StringTable.CachedString18();
                // Uses the same transactions as Transakcje, reduced to ResolveLocalId identifiers;
                // a transaction with no IdIIP contributes null.
                List<string> identifiers = RealEstate?.IncomingReferences
                    .OfType<RCN_Transakcja>()
                    .Select(t => t?.IdIIP?.ResolveLocalId(true))
                    .ToList();
                return Helpers.JoinNonEmpty(separator, identifiers);
            }
        }

        [Browsable(true)]
        [Visible(false)]
        [DisplayIndex(22)]
        [Category("Referencje")]
        [DisplayName("TRANSAKCJE (GML ID)")]
        [Description("Identyfikatory GmlId transakcji dla nieruchomości")]
        [ColumnWidth(450)]
        [Multiline(true)]
        public string TransakcjeGmlId
        {
            get
            {
                string separator = StringTable.CachedString18();
                // Unlike TransakcjeIIP, this column uses the raw GmlId with no resolving step.
                List<string> identifiers = RealEstate?.IncomingReferences
                    .OfType<RCN_Transakcja>()
                    .Select(t => t?.GmlId)
                    .ToList();
                return Helpers.JoinNonEmpty(separator, identifiers);
            }
        }

        /// <summary>
        /// A null real estate gives a null row, so converting a missing object yields null rather
        /// than an empty wrapper.
        /// </summary>
        public static explicit operator RealEstateRow(RCN_Nieruchomosc realEstate)
        {
            return realEstate != null ? new RealEstateRow(realEstate) : null;
        }

        public RealEstateRow(RCN_Nieruchomosc realEstate)
        {
            RealEstate = realEstate;
        }
    }
}

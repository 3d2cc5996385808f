using System.ComponentModel;
using GMLLib2.GML;
using GMLLib2.RCN;
using Ownership;

namespace EgibReference
{
    /// <summary>
    /// Row for an RCN transaction; the real estate and document rows list their transactions by
    /// its text, the designation the valuer gave it.
    /// </summary>
    [DisplayName("RCN Transakcja")]
    [Category("Rejestr cen nieruchomości")]
    public class TransactionRow : GmlRcnObject
    {
        public RCN_Transakcja Transaction;

        [Browsable(false)]
        public override FeatureMember FeatureMember => Transaction;

        public static explicit operator TransactionRow(RCN_Transakcja transaction) => transaction != null ? new TransactionRow(transaction) : null;

        public TransactionRow(RCN_Transakcja transaction) => Transaction = transaction;

        public override string ToString() => Transaction?.OznaczenieTransakcji;
    }

    /// <summary>
    /// Row for an RCN plot, shown by its identifier.
    /// </summary>
    [DisplayName("RCN Działka")]
    [Category("Rejestr cen nieruchomości")]
    public class PlotRow : GmlRcnObject
    {
        public RCN_Dzialka Plot;

        [Browsable(false)]
        public override FeatureMember FeatureMember => Plot;

        public static explicit operator PlotRow(RCN_Dzialka plot) => plot != null ? new PlotRow(plot) : null;

        public PlotRow(RCN_Dzialka plot) => Plot = plot;

        public override string ToString() => Plot?.IdDzialki;
    }

    /// <summary>
    /// Row for an RCN building, shown by its identifier.
    /// </summary>
    [DisplayName("RCN Budynek")]
    [Category("Rejestr cen nieruchomości")]
    public class BuildingRow : GmlRcnObject
    {
        public RCN_Budynek Building;

        [Browsable(false)]
        public override FeatureMember FeatureMember => Building;

        public static explicit operator BuildingRow(RCN_Budynek building) => building != null ? new BuildingRow(building) : null;

        public BuildingRow(RCN_Budynek building) => Building = building;

        public override string ToString() => Building?.IdBudynku;
    }

    /// <summary>
    /// Row for RCN premises, shown by their identifier.
    /// </summary>
    [DisplayName("RCN Lokal")]
    [Category("Rejestr cen nieruchomości")]
    public class PremisesRow : GmlRcnObject
    {
        public RCN_Lokal Premises;

        [Browsable(false)]
        public override FeatureMember FeatureMember => Premises;

        public static explicit operator PremisesRow(RCN_Lokal premises) => premises != null ? new PremisesRow(premises) : null;

        public PremisesRow(RCN_Lokal premises) => Premises = premises;

        public override string ToString() => Premises?.IdLokalu;
    }
}

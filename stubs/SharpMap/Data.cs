// Stand-in for SharpMap (not served by any registry), written from the program's callers:
// a data table whose rows carry a geometry beside their attribute columns.
using System;
using System.Data;
using NetTopologySuite.Geometries;

namespace SharpMap.Data
{
    public class FeatureDataTable : DataTable
    {
        public FeatureDataTable()
        {
        }

        public new FeatureDataRow NewRow()
        {
            return (FeatureDataRow)base.NewRow();
        }

        protected override Type GetRowType()
        {
            return typeof(FeatureDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new FeatureDataRow(builder);
        }
    }

    public class FeatureDataRow : DataRow
    {
        protected internal FeatureDataRow(DataRowBuilder rb)
            : base(rb)
        {
        }

        /// <summary>The row's geometry; its UserData holds the object the row stands for.</summary>
        public Geometry Geometry { get; set; }
    }
}

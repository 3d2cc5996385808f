/*
 * Declares a style class built on StyleBase that holds one public VectorStyle2 field per layer
 * code, with each line grouping codes that share a prefix. Nothing here assigns these fields, so
 * each one holds its type's default value until it is set. The class also keeps a private
 * reference to another instance of its own type.
 */
using App.DataBrowser;

namespace GMLRejestrGruntow2.Mapa.Style
{
    public partial class StyleWarstwTalbedex : StyleBase

    {
        /// <summary>
        /// Because this field has the class's own type, one instance can point to another. It is
        /// only declared here and stays at its default value until it is assigned.
        /// </summary>
        StyleWarstwTalbedex wzorcowe;

        /// <summary>
        /// Each comma list declares separate fields of one type. Because the class is partial,
        /// every name must be unique across all of the class's parts.
        /// </summary>
        public VectorStyle2 PlotLayerJe, PlotLayerOe, EGDE, PlotLayerPgs, PlotLayerPgn, EGUG, PlotLayerKk, PlotLayerBu, PlotLayerBn, PlotLayerBp, EGBL, PlotLayerBa, PlotLayerBz, PlotLayerBy, PlotLayerBt, PlotLayerBw, PlotLayerBi, PlotLayerBo, PlotLayerBr, PlotLayerBd, EGBS, PlotLayerBj,EGAN;
        public VectorStyle2 RoadLayerNd, RoadLayerNb, RoadLayerNl;
        /// <summary>
        /// This line mixes the SupplyLayer-prefixed names with short upper-case codes, so a search
        /// for one naming style alone will miss fields in the same group.
        /// </summary>
        public VectorStyle2 SupplyLayerRz, SupplyLayerWp, SupplyLayerKp, SUTP, SUTPB, SUEP, SUEPB, SUEPC, SUEPD, SUEPE, SupplyLayerGp, SupplyLayerCp, SUSP, SUNP;
        public VectorStyle2 SupplyLayerWu, SupplyLayerWw, SupplyLayerWr, SupplyLayerWh, SupplyLayerWd, SUWS, SupplyLayerWg;
        public VectorStyle2 SupplyLayerKu, SupplyLayerKw, SUKS, SUKK, SUKL, SupplyLayerKm, SUKD, SUKE, SUKN;
        public VectorStyle2 SupplyLayerEu, SUES, SUET, SUEO, SUEM, SUEA, SUEL;
        public VectorStyle2 SUGU, SupplyLayerGw, SUGS, SUGN, SupplyLayerGv;
        public VectorStyle2 SUCU, SupplyLayerCw;
        public VectorStyle2 SUTU, SUTS, SUTW, SUTK;
        public VectorStyle2 SUSU, SUNU;
        public VectorStyle2 SULL, SULO;
        public VectorStyle2 SUPK, SUPW, SUPP, SUPY, SUPN, SUPB;
        public VectorStyle2 ZoneLayerBu, ZoneLayerBb, ZoneLayerBn, ZoneLayerBp, OTBL, OTBA, ZoneLayerBz, OTBY, ZoneLayerBt, ZoneLayerBw, ZoneLayerBi, OTBO, OTBR, ZoneLayerBd, OTBS, ZoneLayerBj;
    public VectorStyle2 ZoneLayerDk, ZoneLayerDo, ZoneLayerDc, ZoneLayerDz, OTDS, ZoneLayerDw, ZoneLayerDb, ZoneLayerDa, ZoneLayerDm, ZoneLayerDf, ZoneLayerDt, ZoneLayerDp, ZoneLayerDr, ZoneLayerDn, ZoneLayerDd, ZoneLayerDi;
    public VectorStyle2 OTOO, OTOB, OTOF;
    public VectorStyle2 ZoneLayerKj, ZoneLayerKk, ZoneLayerKc, ZoneLayerKg, ZoneLayerKu, ZoneLayerKr, ZoneLayerKs, ZoneLayerKm, ZoneLayerKz, ZoneLayerKw, OTKE, ZoneLayerKb, ZoneLayerKy, ZoneLayerKt, ZoneLayerKn, ZoneLayerKa, ZoneLayerKl, ZoneLayerKi;
    public VectorStyle2 ZoneLayerZz, ZoneLayerZk, ZoneLayerZc, ZoneLayerZt, ZoneLayerZl, ZoneLayerZg, ZoneLayerZi;
    public VectorStyle2  ZoneLayerSb, OTSP, ZoneLayerSz, OTSW, OTSI;
    public VectorStyle2 ZoneLayerWp, OTWS, ZoneLayerWw, ZoneLayerWm, ZoneLayerWj, ZoneLayerWl, ZoneLayerWg, ZoneLayerWz, ZoneLayerWt, ZoneLayerWo, ZoneLayerWi;
    /// <summary>
    /// This is the last zone-related group, and it uses only the short upper-case names.
    /// </summary>
    public VectorStyle2  OTRU, OTRK, OTRS, OTRN;

}
}

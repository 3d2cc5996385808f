/*
 * Exports a GML feature collection of RCN objects as a set of layer files in one folder, each
 * written by WriteLayer under a name taken from LookupTable. Seven object layers are read from the
 * same collection with ReadFeatures. Unless links are turned off, relation layers built by
 * ReadRelationFeatures and one value layer built by ReadValueFeatures follow. Last come dictionary
 * layers from ReadTypeFeatures, each written only when the object types that use it occur in the
 * collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using App.Text;
using GMLLib2.GML;
using GMLLib2.RCN;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
namespace Bdot.Shapefile
{
    public static partial class BdotShapefileExporter
    {
        #region SHP
        /// <summary>
        /// Each layer path is exportFolderPath joined with a LookupTable name, and
        /// fileNamesEncoding is passed unchanged to every WriteLayer call.
        /// </summary>
        public static void ExportGmlLayers(GMLLib2.GML.FeatureCollection gmlObjects, string exportFolderPath, Encoding fileNamesEncoding = null, bool exportLinksShp = true)
        {
            // A null encoding falls back to Encoding.Default, so callers may leave the parameter
            // out.
            if (fileNamesEncoding == null) fileNamesEncoding = Encoding.Default;
            // Object layers pass true as the fourth WriteLayer argument, while every later layer
            // passes false. RCN_Adres, RCN_Dokument, RCN_Nieruchomosc and RCN_Transakcja are read
            // with a null geometry argument.
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText361()), ReadFeatures<RCN_Adres>(gmlObjects.Values, geometry: null), true , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText362()), ReadFeatures<RCN_Dokument>(gmlObjects.Values, geometry: null), true , fileNamesEncoding);
            // RCN_Lokal is the one type given an empty MultiPoint as its geometry argument.
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText363()), ReadFeatures<RCN_Lokal>(gmlObjects.Values, geometry: MultiPoint.Empty), true , fileNamesEncoding);
            // RCN_Budynek and RCN_Dzialka both get an empty MultiPolygon.
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText364()), ReadFeatures<RCN_Budynek>(gmlObjects.Values, geometry: MultiPolygon.Empty), true , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText365()), ReadFeatures<RCN_Dzialka>(gmlObjects.Values, geometry: MultiPolygon.Empty), true , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText366()), ReadFeatures<RCN_Nieruchomosc>(gmlObjects.Values, geometry: null), true , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText367()), ReadFeatures<RCN_Transakcja>(gmlObjects.Values, geometry: null), true , fileNamesEncoding);

            // With exportLinksShp false the method ends here, so the relation layers, the value
            // layer and all dictionary layers are skipped, not just the link layers.
            if (!exportLinksShp) return;
            // Each relation layer pairs a source type with the target type that its selector
            // returns. For example, RCN_Budynek is linked to RCN_Adres through AdresBudynku.
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText368()), ReadRelationFeatures<RCN_Budynek, RCN_Budynek, RCN_Adres>(gmlObjects.Values, b => b.AdresBudynku), false , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText369()), ReadRelationFeatures<RCN_Dzialka, RCN_Dzialka, RCN_Adres>(gmlObjects.Values, d => d.AdresDzialki), false , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText370()), ReadRelationFeatures<RCN_Nieruchomosc, RCN_Nieruchomosc, RCN_Dzialka>(gmlObjects.Values, n => n.Dzialka), false , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText371()), ReadRelationFeatures<RCN_Nieruchomosc, RCN_Nieruchomosc, RCN_Budynek>(gmlObjects.Values, n => n.Budynek), false , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText372()), ReadRelationFeatures<RCN_Nieruchomosc, RCN_Nieruchomosc, RCN_Lokal>(gmlObjects.Values, n => n.Lokal), false , fileNamesEncoding);
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText373()), ReadRelationFeatures<RCN_Transakcja, RCN_Transakcja, RCN_Nieruchomosc>(gmlObjects.Values, t => t.Nieruchomosc), false , fileNamesEncoding);
            // Each PrzeznaczenieWMPZP entry is turned into a string, and a null entry stays null
            // instead of throwing.
            WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText374()), ReadValueFeatures<RCN_Dzialka, string>(gmlObjects.Values, d => d.PrzeznaczenieWMPZP.Select(p => p?.ToString())), false , fileNamesEncoding);

            // The UOM dictionary is written if any one of RCN_Nieruchomosc, RCN_Dzialka,
            // RCN_Budynek or RCN_Lokal occurs. For example, a collection holding only RCN_Adres
            // and RCN_Transakcja objects skips it.
            if (gmlObjects.Values.OfType<RCN_Nieruchomosc>().Count() > 0 || gmlObjects.Values.OfType<RCN_Dzialka>().Count() > 0 || gmlObjects.Values.OfType<RCN_Budynek>().Count() > 0 || gmlObjects.Values.OfType<RCN_Lokal>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText342()), ReadTypeFeatures(typeof(UOM), true), false , fileNamesEncoding);
            // Each remaining dictionary follows the single object type whose check guards it.
            if (gmlObjects.Values.OfType<RCN_Lokal>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText375()), ReadTypeFeatures(typeof(RCN_FunkcjaLokalu), true), false , fileNamesEncoding);
            if (gmlObjects.Values.OfType<RCN_Dzialka>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText376()), ReadTypeFeatures(typeof(RCN_PrzeznaczenieWMPZP), true), false , fileNamesEncoding);
            if (gmlObjects.Values.OfType<RCN_Budynek>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText377()), ReadTypeFeatures(typeof(RCN_RodzajBudynku), true), false , fileNamesEncoding);
            if (gmlObjects.Values.OfType<RCN_Nieruchomosc>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText378()), ReadTypeFeatures(typeof(RCN_RodzajNieruchomosci), true), false , fileNamesEncoding);
            // RCN_RodzajPrawa uses the same RCN_Nieruchomosc check as the layer above it, so those
            // two dictionaries are always written together.
            if (gmlObjects.Values.OfType<RCN_Nieruchomosc>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText379()), ReadTypeFeatures(typeof(RCN_RodzajPrawa), true), false , fileNamesEncoding);
            if (gmlObjects.Values.OfType<RCN_Transakcja>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText380()), ReadTypeFeatures(typeof(RCN_RodzajRynku), true), false , fileNamesEncoding);
            // RCN_RodzajRynku, RCN_RodzajTransakcji and RCN_StronaSprzedajacaKupujaca all depend
            // on RCN_Transakcja being present.
            if (gmlObjects.Values.OfType<RCN_Transakcja>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText381()), ReadTypeFeatures(typeof(RCN_RodzajTransakcji), true), false , fileNamesEncoding);
            if (gmlObjects.Values.OfType<RCN_Dzialka>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText382()), ReadTypeFeatures(typeof(RCN_SposobUzytkowania), true), false , fileNamesEncoding);
            // This is the last dictionary. Nothing follows it, and the method ends without a
            // return value.
            if (gmlObjects.Values.OfType<RCN_Transakcja>().Count() > 0)
                WriteLayer(Path.Combine(exportFolderPath, LookupTable.GetText383()), ReadTypeFeatures(typeof(RCN_StronaSprzedajacaKupujaca), true), false , fileNamesEncoding);
        }
        #endregion
    }
}

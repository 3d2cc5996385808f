/*
 * Exports BDOT500 records from a GML feature collection to ESRI shapefiles, with one file per
 * object class and, for classes with mixed geometry, one file per geometry kind. WriteAllLayers
 * picks records by class and geometry and turns them into features through ReadFeatures. It hands
 * each set to WriteLayer, which takes the shape type and field layout from the features, writes
 * the records and adds a projection file for four SRID values. When asked, it then writes
 * dictionary tables built by ReadTypeFeatures, one set for each object class found in the input.
 */
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

using GMLLib2.BDOT500;
using GMLLib2.ModelGML;

using App.Text;

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace Bdot.Shapefile
{
    public static partial class BdotShapefileExporter
    {

        /// <summary>
        /// Writes every BDOT500 geometry layer into directory, then the code dictionaries unless
        /// writeDictionaries is false. File names come from LookupTable, so two calls with the same
        /// directory overwrite the same files. A class with no matching records still produces a
        /// call, but WriteLayer returns without creating a file when too few features remain after
        /// the skip.
        /// </summary>
        public static void WriteAllLayers(GMLLib2.GML.FeatureCollection records, string directory, System.Text.Encoding encoding = null, bool writeDictionaries = true)
        {
            // Zapewnianie domyślnego encoding
            if (encoding == null)
            {
                // Encoding.Default depends on the runtime: the system ANSI code page on .NET
                // Framework, UTF-8 on .NET Core and later. The attribute text of every layer and
                // dictionary below is written with it.
                encoding = System.Text.Encoding.Default;
            }
            // Classes with a single geometry kind get one layer and pass null as the empty
            // geometry. Each call uses skipFirst true, so the first feature ReadFeatures returns is left out
            // of the written records.
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Ep()), ReadFeatures<OT_Rzedna>(records.Values, null), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.EQ()), ReadFeatures<OT_BudynekNiewykazanyWEGIB>(records.Values, null), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Eq()), ReadFeatures<OT_BlokBudynku>(records.Values, null), true, encoding);
            // A shapefile holds only one geometry type, so mixed classes are split by MultiPoint,
            // MultiLineString and MultiPolygon. Each split gets its own file, and the matching
            // Empty geometry goes to ReadFeatures. Null records and other geometry types are dropped by the
            // filter.
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.ER()), ReadFeatures<OT_ObiektTrwaleZwiazanyZBudynkami>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPoint), MultiPoint.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Er()), ReadFeatures<OT_ObiektTrwaleZwiazanyZBudynkami>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiLineString), MultiLineString.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.ES()), ReadFeatures<OT_ObiektTrwaleZwiazanyZBudynkami>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPolygon), MultiPolygon.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Es()), ReadFeatures<OT_Budowle>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPoint), MultiPoint.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.ET()), ReadFeatures<OT_Budowle>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiLineString), MultiLineString.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Et()), ReadFeatures<OT_Budowle>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPolygon), MultiPolygon.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.EU()), ReadFeatures<OT_Komunikacja>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPoint), MultiPoint.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Eu()), ReadFeatures<OT_Komunikacja>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiLineString), MultiLineString.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.EV()), ReadFeatures<OT_Komunikacja>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPolygon), MultiPolygon.Empty), true, encoding);
            // OT_Ogrodzenia and OT_Skarpa take all records unfiltered, as the single-kind classes
            // above do, so their files get whatever geometry ReadFeatures returns for them.
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Ev()), ReadFeatures<OT_Ogrodzenia>(records.Values, null), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.EW()), ReadFeatures<OT_Skarpa>(records.Values, null), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Ew()), ReadFeatures<OT_SportIRekreacja>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPoint), MultiPoint.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.EX()), ReadFeatures<OT_SportIRekreacja>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiLineString), MultiLineString.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Ex()), ReadFeatures<OT_SportIRekreacja>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPolygon), MultiPolygon.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.EY()), ReadFeatures<OT_Wody>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPoint), MultiPoint.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Ey()), ReadFeatures<OT_Wody>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiLineString), MultiLineString.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.EZ()), ReadFeatures<OT_Wody>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPolygon), MultiPolygon.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.Ez()), ReadFeatures<OT_ZagospodarowanieTerenu>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPoint), MultiPoint.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.eA()), ReadFeatures<OT_ZagospodarowanieTerenu>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiLineString), MultiLineString.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.ea()), ReadFeatures<OT_ZagospodarowanieTerenu>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPolygon), MultiPolygon.Empty), true, encoding);
            // PrezentacjaGraficzna is split into point, line and polygon files in the same way as
            // the object classes above.
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.eB()), ReadFeatures<PrezentacjaGraficzna>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPoint), MultiPoint.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.eb()), ReadFeatures<PrezentacjaGraficzna>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiLineString), MultiLineString.Empty), true, encoding);
            WriteLayer(System.IO.Path.Combine(directory, LookupTable.eC()), ReadFeatures<PrezentacjaGraficzna>(records.Values.Where(record => ReadGeometry(record as App.Geometry.IMapFeature) is MultiPolygon), MultiPolygon.Empty), true, encoding);

            // With dictionaries turned off, only the geometry layers above are written.
            if (!writeDictionaries)
            {
                return;
            }

            // Each dictionary set is written only when at least one record of its class is
            // present, and OfType also counts derived types. Dictionary rows pass skipFirst false,
            // so every row is kept, and every call passes isLine true. Each check walks the whole
            // collection again.
            if (records.Values.OfType<OT_ObiektBDOT500>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.ec()}"), ReadTypeFeatures(typeof(OT_Zrodlo), true), false, encoding);
            }
            if (records.Values.OfType<OT_Rzedna>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eD()}"), ReadTypeFeatures(typeof(OT_RodzajRzednej), true), false, encoding);
            }
            // Buildings bring two dictionaries: kind by classification and building status.
            if (records.Values.OfType<OT_BudynekNiewykazanyWEGIB>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.ed()}"), ReadTypeFeatures(typeof(OT_RodzajWgKST), true), false, encoding);
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eE()}"), ReadTypeFeatures(typeof(OT_StatusBudynku), true), false, encoding);
            }
            if (records.Values.OfType<OT_BlokBudynku>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.ee()}"), ReadTypeFeatures(typeof(OT_RodzajBloku), true), false, encoding);
            }
            if (records.Values.OfType<OT_ObiektTrwaleZwiazanyZBudynkami>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eF()}"), ReadTypeFeatures(typeof(OT_RodzajObiektuZwiazanegoZBudynkiem), true), false, encoding);
            }
            if (records.Values.OfType<OT_Budowle>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.ef()}"), ReadTypeFeatures(typeof(OT_RodzajBudowli), true), false, encoding);
            }
            // Communication objects bring three dictionaries: kind, surface and position of the
            // route.
            if (records.Values.OfType<OT_Komunikacja>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eG()}"), ReadTypeFeatures(typeof(OT_RodzajKomunikacja), true), false, encoding);
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eg()}"), ReadTypeFeatures(typeof(OT_RodzajNawierzchni), true), false, encoding);
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eH()}"), ReadTypeFeatures(typeof(OT_PolozenieCiaguKomunikacyjnego), true), false, encoding);
            }
            if (records.Values.OfType<OT_Ogrodzenia>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eh()}"), ReadTypeFeatures(typeof(OT_RodzajOgrodzenia), true), false, encoding);
            }
            if (records.Values.OfType<OT_Skarpa>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eI()}"), ReadTypeFeatures(typeof(OT_RodzajSkarpy), true), false, encoding);
            }
            if (records.Values.OfType<OT_SportIRekreacja>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.ei()}"), ReadTypeFeatures(typeof(OT_RodzajObiektuSport), true), false, encoding);
            }
            if (records.Values.OfType<OT_Wody>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.eJ()}"), ReadTypeFeatures(typeof(OT_RodzajWody), true), false, encoding);
            }
            if (records.Values.OfType<OT_ZagospodarowanieTerenu>().Count() > 0)
            {
                WriteLayer(System.IO.Path.Combine(directory, $"{LookupTable.ej()}"), ReadTypeFeatures(typeof(OT_RodzajZagospod), true), false, encoding);
            }
        }

        /// <summary>
        /// Writes one shapefile at path from features, leaving out the first feature when skipFirst
        /// is true, and adds a projection file next to it for the four SRID values handled below. A
        /// null or too-short sequence writes nothing at all, not even an empty file. The sequence
        /// is walked several times (Count, First, Skip), so a deferred query is run again on each
        /// pass.
        /// </summary>
        public static void WriteLayer(string path, IEnumerable<IFeature> features, bool skipFirst = false, System.Text.Encoding encoding = null)
        {
            if (encoding == null)
            {
                encoding = System.Text.Encoding.Default;
            }

            // skip is 1 or 0 and is used for both the size check and every Skip below, so the
            // checked records and the written records stay the same.
            var skip = skipFirst ? 1 : 0;

            // With skipFirst true, a sequence of 1 feature gives Count 1 <= 1 and returns, while 3
            // features pass and 2 records are written.
            if (features == null || features.Count() <= skip)
            {
                return;
            }

            // The first feature is read even when it is skipped, because its attributes give the
            // field layout through GetHeader.
            var first = features.First();

            // The shape type comes from the first feature's geometry, or from the first written
            // geometry when the first feature has none.
            var shapeType = GetShapeType(first.Geometry ?? features.Skip(skip).Select(feature => feature.Geometry).FirstOrDefault(geometry => geometry != null));

            // The options fix one shape type and one field layout for the whole file, and the
            // chosen encoding applies to the attribute table.
            var header = new NetTopologySuite.IO.Esri.Shapefiles.Writers.ShapefileWriterOptions(shapeType, GetHeader(first)) { Encoding = encoding };

            // A feature without geometry is written as a new Feature holding an empty geometry of
            // the layer's shape type and the same attributes. This way every record carries a
            // geometry of the layer's kind. The using block closes the writer before the
            // projection file is made.
            using (var writer = NetTopologySuite.IO.Esri.Shapefile.OpenWrite(path, header))
                writer.Write(features.Skip(skip).Select(feature => feature.Geometry != null ? feature : new Feature(GetEmptyGeometry(shapeType), feature.Attributes)));

            // The projection file keeps the shapefile's directory and base name and swaps the
            // extension. For example, "out/layer.shp" becomes "out/layer" plus the LookupTable
            // suffix.
            var projectionPath = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + $"{LookupTable.eK()}");

            // The SRID is read from the first written feature, not from a skipped one. Its
            // original geometry is used, so a null geometry gives a null SRID and no projection
            // file.
            var firstWritten = features.Skip(skip).First();

            // Only these four SRID values get a projection file. Any other value, or a missing
            // geometry, leaves the shapefile without one.
            if (firstWritten.Geometry?.SRID == 2176 || firstWritten.Geometry?.SRID == 2177 || firstWritten.Geometry?.SRID == 2178 || firstWritten.Geometry?.SRID == 2179)
            {
                using (var projectionWriter = new StreamWriter(projectionPath))
                {
                    // Each of the four SRIDs writes its own fixed projection text. The outer check
                    // guarantees that one of the cases matches.
                    switch (firstWritten.Geometry?.SRID)
                    {
                        case 2176:
                            projectionWriter.Write($"{LookupTable.ek()}");
                            break;
                        case 2177:
                            projectionWriter.Write($"{LookupTable.eL()}");
                            break;
                        case 2178:
                            projectionWriter.Write($"{LookupTable.el()}");
                            break;
                        case 2179:
                            projectionWriter.Write($"{LookupTable.eM()}");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Yields dictionary rows for a code type. Enums give name, ordinal and labelled
        /// description. Other types give the class descriptor plus the Option value of each public
        /// static field. isLine chooses which class catalogue gives the descriptor.
        /// </summary>
        private static IEnumerable<Feature> ReadTypeFeatures(Type type, bool isLine = false)
        {
            // An enum becomes one row per member, in the order Enum.GetNames returns them, which
            // follows the members' underlying values.
            if (type.IsEnum)
            {
                // index starts at -1 and is raised before use, so the first member gets 0. It is
                // the member's position, not its numeric value: members A = 5 and B = 10 get 0 and
                // 1.
                int index = -1;

                foreach (var item in Enum.GetNames(type))
                {
                    index++;

                    // The description is the member's label in the model. A member without a
                    // label gets an empty string, so the column is never null.
                    string description = App.Geometry.LabelAttribute.GetLabel(Enum.Parse(type, item)) ?? string.Empty;

                    // Each row holds Point(0, 0) and three columns in this order: member name,
                    // position and description.
                    var feature = new Feature(new Point(0, 0), new AttributesTable(){ new KeyValuePair<ModelInfo.AtrybuType, object>(ModelInfo.AtrybuType.String, item),
                                                                                new KeyValuePair<ModelInfo.AtrybuType, object>(ModelInfo.AtrybuType.Integer, index),
                                                                                new KeyValuePair<ModelInfo.AtrybuType, object>(ModelInfo.AtrybuType.String, description) });

                    yield return feature;
                }

                // Enum handling ends here, so the descriptor lookup below applies only to non-enum
                // code types.
                yield break;
            }

            string descriptor;

            // isLine chooses whether the type's code is looked up in the Linie or the Powierzchnie
            // catalogue. That code is then translated through the object descriptor dictionary,
            // and a code with no entry there gives a null descriptor.
            if (isLine)
            {
                descriptor = ModelInfo.Factory.Tlumaczenie_SL.Slownik_OpisatorzyObiektow_List.GetValueOrDefault(ModelInfo.Factory.Linie.GetValueOrDefault(new()).GetValueOrDefault(type).Kod);
            }
            else
            {
                descriptor = ModelInfo.Factory.Tlumaczenie_SL.Slownik_OpisatorzyObiektow_List.GetValueOrDefault(ModelInfo.Factory.Powierzchnie.GetValueOrDefault(new()).GetValueOrDefault(type).Kod);
            }

            if (type == typeof(OT_Zrodlo))
            {
                var feature = new Feature(new Point(0, 0), new AttributesTable() { new KeyValuePair<ModelInfo.AtrybuType, object>(ModelInfo.AtrybuType.String, descriptor) });
                yield break;
            }

            if (type == typeof(OT_BlokBudynku))
            {
                var feature = new Feature(new Point(0, 0), new AttributesTable() { new KeyValuePair<ModelInfo.AtrybuType, object>(ModelInfo.AtrybuType.String, descriptor) });
                yield break;
            }

            // Each public static field of the code class becomes one row: the class descriptor
            // followed by the Value of the field's OptionAttribute. A field without that attribute
            // makes the cast yield null, and reading Value then throws NullReferenceException.
            foreach (var item in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                yield return new Feature(new Point(0, 0), new AttributesTable() { new KeyValuePair<ModelInfo.AtrybuType, object>(ModelInfo.AtrybuType.String, descriptor),
                                                                                  new KeyValuePair<ModelInfo.AtrybuType, object>(ModelInfo.AtrybuType.String, ((OptionAttribute)Attribute.GetCustomAttribute(item, typeof(OptionAttribute))).Value) });
            }
        }
    }
}

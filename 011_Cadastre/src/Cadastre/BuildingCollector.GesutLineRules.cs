/*
 * Turns the utility-line features held by BuildingCollector into ExportRecord findings, narrowed
 * by a list of numeric check codes. CollectUtilityLineRecords first calls Prepare and then tests
 * the requested codes against one large gate. If the gate passes, it walks every feature that has
 * geometry and tries it against eight GES_Przewod* types in a fixed order. For each type that
 * matches, it takes geometries from PrimaryCheckGeometries and then from SecondaryCheckGeometries,
 * and each geometry yields two records with two fixed codes. The feature source,
 * FeatureCollection, belongs to the wider partial class, and Prepare is always invoked before it
 * is read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GMLLib2.GESUT;
using GMLLib2.GML;
using App.Text;
using CadastralObject = App.Geometry.IMapFeature;

namespace Cadastre
{
    public partial class BuildingCollector
    {
        /// <summary>
        /// Yields check findings for every utility line in Features. codes lists the requested check
        /// codes, and null means all. The method is an iterator, so nothing below runs until the
        /// result is enumerated, and it runs again on every enumeration.
        /// </summary>
        public IEnumerable<ExportRecord> CollectUtilityLineRecords(List<int> codes )
        {
            // Because the method is an iterator, Prepare runs on the first MoveNext rather than at
            // the call, and it runs again on each new enumeration. Its work always comes before
            // the gate and before FeatureCollection is read.
            Prepare();

            // Outer gate: a null list, or a list holding any code named here, lets the scan run;
            // otherwise the iterator finishes with no records. An empty non-null list fails every
            // Contains and yields nothing. Some codes here, such as 21015, are emitted by no
            // branch below, so a list holding only such codes walks every feature and still yields
            // no record.
            if (codes == null || codes.Contains(21012) || codes.Contains(21013) || codes.Contains(21015) || 
                codes.Contains(21016) || codes.Contains(21021) || codes.Contains(21022) || 
                codes.Contains(21023) || codes.Contains(21029) || codes.Contains(21030) || 
                codes.Contains(21032) || codes.Contains(21033) || codes.Contains(21038) || 
                codes.Contains(21039) || codes.Contains(21040) || codes.Contains(21055) || 
                codes.Contains(21056) || codes.Contains(21058) || codes.Contains(21059) || 
                codes.Contains(21064) || codes.Contains(21065) || codes.Contains(21066) || 
                codes.Contains(21079) || codes.Contains(21080) || codes.Contains(21082) || 
                codes.Contains(21083) || codes.Contains(21088) || codes.Contains(21089) || 
                codes.Contains(21090) || codes.Contains(21103) || codes.Contains(21104) || 
                codes.Contains(21106) || codes.Contains(21107) || codes.Contains(21112) || 
                codes.Contains(21113) || codes.Contains(21114) || codes.Contains(21125) || 
                codes.Contains(21126) || codes.Contains(21128) || codes.Contains(21129) || 
                codes.Contains(21134) || codes.Contains(21135) || codes.Contains(21136) || 
                codes.Contains(21148) || codes.Contains(21149) || codes.Contains(21151) || 
                codes.Contains(21152) || codes.Contains(21157) || codes.Contains(21158) || 
                codes.Contains(21159) || 
                codes.Contains(21169) || codes.Contains(21170) || codes.Contains(21172) || 
                codes.Contains(21173) || codes.Contains(21178) || codes.Contains(21179) || 
                codes.Contains(21180))
            {
                // Only entries that are CadastralObject with non-null Geometry are examined, and
                // other values are skipped without a record. Each feature passes through all eight
                // type tests below.
                foreach( CadastralObject line in FeatureCollection.Values.OfType<CadastralObject>().Where( z => z.Geometry != null)  )
                {
                    // The eight casts are separate ifs, not an else-if chain. A feature's records
                    // therefore come out in the fixed type order GES_PrzewodWodociagowy,
                    // GES_PrzewodKanalizacyjny, GES_PrzewodElektroenergetyczny, GES_PrzewodGazowy,
                    // GES_PrzewodCieplowniczy, GES_PrzewodTelekomunikacyjny, GES_PrzewodSpecjalny,
                    // GES_PrzewodNiezidentyfikowany. A feature matching none of them yields
                    // nothing.
                    var waterPipe = line as GMLLib2.GESUT.GES_PrzewodWodociagowy;

                    if (waterPipe != null)
                    {
                        // Pair filter: requesting either 21012 or 21021 emits both codes. For
                        // example, codes = [21012] still yields a 21021 record after every 21012
                        // record, so the output is not narrowed to the single code asked for.
                        if (codes == null || codes.Contains(21012) || codes.Contains(21021))
                        {
                            // The generic argument matches the type just cast to. Every geometry
                            // yielded here becomes exactly two records, and if none is yielded
                            // this branch adds nothing for the feature.
                            foreach (var geometry in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodWodociagowy>(waterPipe))
                            {
                                // line as FeatureMember gives null for a feature that is not a
                                // FeatureMember, and geometry?.AsText() gives null for a null
                                // geometry. Both nulls are passed to ExportRecord unchanged. The
                                // same text goes into both text arguments, and
                                // StringTable.UtilityLineIssue() is called afresh for each record.
                                yield return new ExportRecord( 21012, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(),
                                    geometry?.AsText(),
                                    geometry?.AsText());

                                // The second code of the primary pair is 9 above the first (21012
                                // + 9 = 21021). Every type below keeps that spacing: 21029/21038,
                                // 21055/21064, and so on down to 21169/21178.
                                yield return new ExportRecord(21021, line as FeatureMember, StringTable.UtilityLineIssue(), 
                                    geometry?.AsText(), geometry?.AsText());
                            }
                        }

                        // The secondary pair uses codes 1 and 11 above the primary base, for
                        // example 21012 + 1 = 21013 and 21012 + 11 = 21023. The same rule gives
                        // 21030/21040 for the next type, down to 21170/21180 at the end. As with
                        // the primary pair, requesting either code emits both.
                        if (codes == null || codes.Contains(21013) || codes.Contains(21023))
                        {
                            // This loop starts only after the primary loop for the same feature
                            // has been fully drained. For one type, all primary pairs therefore
                            // precede all secondary pairs.
                            foreach (var geometry in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodWodociagowy>(waterPipe))
                            {
                                yield return
                                    new ExportRecord(21013, line as FeatureMember, StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return new ExportRecord(21023, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), 
                                    geometry?.AsText(), geometry?.AsText());
                            }
                        }
                    }

                    // The same two-branch pattern applies to GES_PrzewodKanalizacyjny. It uses
                    // base 21029, giving 21029/21038 as the primary pair and 21030/21040 as the
                    // secondary pair.
                    var sewerPipe = line as GES_PrzewodKanalizacyjny;

                    if (sewerPipe != null)
                    {
                        // Its own pair filter, independent of the water-type filter. Requesting
                        // 21038 alone still emits 21029 as well.
                        if (codes == null || codes.Contains(21029) || codes.Contains(21038))
                        {
                            foreach (var geometry in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodKanalizacyjny>(sewerPipe))
                            {
                                yield return  new ExportRecord(21029, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21038, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }

                        // Secondary pair for this type: requesting either 21030 or 21040 runs the
                        // loop and emits both.
                        if (codes == null || codes.Contains(21030) || codes.Contains(21040))
                        {
                            foreach (var geometry in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodKanalizacyjny>(sewerPipe))
                            {
                                yield return  new ExportRecord(21030, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21040, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(),  geometry?.AsText(), geometry?.AsText());
                            }
                        }
                    }

                    // GES_PrzewodElektroenergetyczny uses base 21055, giving 21055/21064 for the
                    // primary pair and 21056/21066 for the secondary pair.
                    var powerLine = line as GES_PrzewodElektroenergetyczny;

                    if (powerLine != null)
                    {
                        // The spacing rule holds here too: 21055 + 9 = 21064.
                        if (codes == null || codes.Contains(21055) || codes.Contains(21064))
                        {
                            foreach (var geometry in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodElektroenergetyczny>(powerLine))
                            {
                                yield return  new ExportRecord(21055, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(),
                                    geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21064, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }

                        if (codes == null || codes.Contains(21056) || codes.Contains(21066))
                        {
                            foreach (var geometry in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodElektroenergetyczny>(powerLine))
                            {
                                yield return  new ExportRecord(21056, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21066, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }
                    }

                    // GES_PrzewodGazowy uses base 21079, giving 21079/21088 for the primary pair
                    // and 21080/21090 for the secondary pair.
                    var gasPipe = line as GES_PrzewodGazowy;

                    if (gasPipe != null)
                    {
                        if (codes == null || codes.Contains(21079) || codes.Contains(21088))
                        {
                            foreach (var geometry in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodGazowy>(gasPipe))
                            {
                                yield return  new ExportRecord(21079, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21088, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }

                        if (codes == null || codes.Contains(21080) || codes.Contains(21090))
                        {
                            foreach (var geometry in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodGazowy>(gasPipe))
                            {
                                yield return  new ExportRecord(21080, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21090, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }
                    }

                    // GES_PrzewodCieplowniczy uses base 21103, giving 21103/21112 for the primary
                    // pair and 21104/21114 for the secondary pair.
                    var heatPipe = line as GES_PrzewodCieplowniczy;

                    if (heatPipe != null)
                    {
                        if (codes == null || codes.Contains(21103) || codes.Contains(21112))
                        {
                            foreach (var geometry in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodCieplowniczy>(heatPipe))
                            {
                                yield return  new ExportRecord(21103, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21112, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }

                        if (codes == null || codes.Contains(21104) || codes.Contains(21114))
                        {
                            foreach (var geometry in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodCieplowniczy>(heatPipe))
                            {
                                yield return  new ExportRecord(21104, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21114, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }
                    }
                    // GES_PrzewodTelekomunikacyjny uses base 21125, giving 21125/21134 for the
                    // primary pair and 21126/21136 for the secondary pair.
                    var telecomLine = line as GES_PrzewodTelekomunikacyjny;

                    if (telecomLine != null)
                    {
                        if (codes == null || codes.Contains(21125) || codes.Contains(21134))
                        {
                            foreach (var geometry in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodTelekomunikacyjny>(telecomLine))
                            {
                                yield return  new ExportRecord(21125, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21134, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }

                        if (codes == null || codes.Contains(21126) || codes.Contains(21136))
                        {
                            foreach (var geometry in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodTelekomunikacyjny>(telecomLine))
                            {
                                yield return  new ExportRecord(21126, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21136, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }
                    }

                    // GES_PrzewodSpecjalny uses base 21148, giving 21148/21157 for the primary
                    // pair and 21149/21159 for the secondary pair.
                    var specialLine = line as GES_PrzewodSpecjalny;

                    if (specialLine != null)
                    {
                        if (codes == null || codes.Contains(21148) || codes.Contains(21157))
                        {
                            foreach (var geometry in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodSpecjalny>(specialLine))
                            {
                                yield return  new ExportRecord(21148, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21157, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }

                        if (codes == null || codes.Contains(21149) || codes.Contains(21159))
                        {
                            foreach (var geometry in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodSpecjalny>(specialLine))
                            {
                                yield return  new ExportRecord(21149, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21159, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(),  geometry?.AsText(), geometry?.AsText());
                            }
                        }
                    }
                    // Last type in the order is GES_PrzewodNiezidentyfikowany, with base 21169.
                    // Its records follow those of every earlier type that the same feature
                    // matched.
                    var unidentifiedLine = line as GES_PrzewodNiezidentyfikowany;

                    if (unidentifiedLine != null)
                    {
                        // Primary pair for this type is 21169/21178; requesting either code emits
                        // both.
                        if (codes == null || codes.Contains(21169) || codes.Contains(21178))
                        {
                            foreach (var geometry in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodNiezidentyfikowany>(unidentifiedLine))
                            {
                                yield return  new ExportRecord(21169, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());

                                yield return  new ExportRecord(21178, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(),  geometry?.AsText(), geometry?.AsText());
                            }
                        }

                        // Secondary pair for this type is 21170/21180, following the base + 1 and
                        // base + 11 rule (21169 + 1, 21169 + 11).
                        if (codes == null || codes.Contains(21170) || codes.Contains(21180))
                        {
                            // As in every branch, the generic argument must name the same type as
                            // the cast.
                            foreach (var geometry in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodNiezidentyfikowany>(unidentifiedLine))
                            {
                                // Records are built and yielded one at a time. A caller that stops
                                // early never triggers the remaining geometry lookups, text
                                // conversions or StringTable calls for later features.
                                yield return  new ExportRecord(21170, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(),  geometry?.AsText(), geometry?.AsText());

                                // After this record the loop asks SecondaryCheckGeometries for its
                                // next geometry. When that sequence ends, control moves on to the
                                // next feature in FeatureCollection.
                                yield return  new ExportRecord(21180, line as FeatureMember, 
                                    StringTable.UtilityLineIssue(), geometry?.AsText(), geometry?.AsText());
                            }
                        }
                    }
                }
            }
        }
    }
}

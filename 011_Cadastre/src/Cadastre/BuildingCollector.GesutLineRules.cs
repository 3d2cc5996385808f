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
        /// Yields check findings for every utility line in Features. t lists the requested check
        /// codes, and null means all. The method is an iterator, so nothing below runs until the
        /// result is enumerated, and it runs again on every enumeration.
        /// </summary>
        public IEnumerable<ExportRecord> CollectUtilityLineRecords(List<int> t )
        {
            // Prepare runs at the first MoveNext, not when this method is called, because the body
            // is deferred like the rest of the iterator.
            Prepare();

            // This gate lists every code reported below. If it matches none, nothing is scanned
            // and the sequence is empty. An empty non-null list therefore yields nothing, unlike
            // null. A new code added below must also be added here, or a request for that code
            // alone is skipped.
            if (t == null || t.Contains(21012) || t.Contains(21013) || t.Contains(21015) || 
                t.Contains(21016) || t.Contains(21021) || t.Contains(21022) || 
                t.Contains(21023) || t.Contains(21029) || t.Contains(21030) || 
                t.Contains(21032) || t.Contains(21033) || t.Contains(21038) || 
                t.Contains(21039) || t.Contains(21040) || t.Contains(21055) || 
                t.Contains(21056) || t.Contains(21058) || t.Contains(21059) || 
                t.Contains(21064) || t.Contains(21065) || t.Contains(21066) || 
                t.Contains(21079) || t.Contains(21080) || t.Contains(21082) || 
                t.Contains(21083) || t.Contains(21088) || t.Contains(21089) || 
                t.Contains(21090) || t.Contains(21103) || t.Contains(21104) || 
                t.Contains(21106) || t.Contains(21107) || t.Contains(21112) || 
                t.Contains(21113) || t.Contains(21114) || t.Contains(21125) || 
                t.Contains(21126) || t.Contains(21128) || t.Contains(21129) || 
                t.Contains(21134) || t.Contains(21135) || t.Contains(21136) || 
                t.Contains(21148) || t.Contains(21149) || t.Contains(21151) || 
                t.Contains(21152) || t.Contains(21157) || t.Contains(21158) || 
                t.Contains(21159) || 
                t.Contains(21169) || t.Contains(21170) || t.Contains(21172) || 
                t.Contains(21173) || t.Contains(21178) || t.Contains(21179) || 
                t.Contains(21180))
            {
                // Features without geometry are never checked. The loop takes only CadastralObject
                // values, in the dictionary's own enumeration order.
                foreach( CadastralObject u in FeatureCollection.Values.OfType<CadastralObject>().Where( z => z.Geometry != null)  )
                {
                    // The line types are tested one after another with "as" instead of else-if. An
                    // object matching more than one type would be reported under each of them.
                    var o = u as GMLLib2.GESUT.GES_PrzewodWodociagowy;

                    if (o != null)
                    {
                        // Both codes in a pair share one check. If either one is requested, both
                        // records are yielded, so a caller asking only for 21021 still gets 21012
                        // records as well.
                        if (t == null || t.Contains(21012) || t.Contains(21021))
                        {
                            foreach (var g in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodWodociagowy>(o))
                            {
                                // The geometry text goes into two argument positions. A null
                                // geometry gives null text in both, and the record is still
                                // produced.
                                yield return new ExportRecord( 21012, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(),
                                    g?.AsText(),
                                    g?.AsText());

                                // Every geometry gives two records in a fixed order: the first
                                // code, then its partner. For example, three geometries give six
                                // records.
                                yield return new ExportRecord(21021, u as FeatureMember, StringTable.UtilityLineIssue(), 
                                    g?.AsText(), g?.AsText());
                            }
                        }

                        // The secondary check pairs codes that differ by 10 (21013 with 21023).
                        // The primary check's codes differ by 9.
                        if (t == null || t.Contains(21013) || t.Contains(21023))
                        {
                            foreach (var f in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodWodociagowy>(o))
                            {
                                // Like the primary loop, this records each geometry from the
                                // secondary check under both of its codes.
                                yield return
                                    new ExportRecord(21013, u as FeatureMember, StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return new ExportRecord(21023, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), 
                                    f?.AsText(), f?.AsText());
                            }
                        }
                    }

                    // Sewer lines follow the same pattern as water. Their primary pair is 21029
                    // and 21038, and their secondary pair is 21030 and 21040.
                    var o1 = u as GES_PrzewodKanalizacyjny;

                    if (o1 != null)
                    {
                        // If either 21029 or 21038 is requested, both are emitted.
                        if (t == null || t.Contains(21029) || t.Contains(21038))
                        {
                            foreach (var f in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodKanalizacyjny>(o1))
                            {
                                yield return  new ExportRecord(21029, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21038, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }

                        if (t == null || t.Contains(21030) || t.Contains(21040))
                        {
                            foreach (var f in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodKanalizacyjny>(o1))
                            {
                                yield return  new ExportRecord(21030, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21040, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(),  f?.AsText(), f?.AsText());
                            }
                        }
                    }

                    // Power lines use 21055 and 21064 for the primary check, and 21056 and 21066
                    // for the secondary.
                    var o2 = u as GES_PrzewodElektroenergetyczny;

                    if (o2 != null)
                    {
                        if (t == null || t.Contains(21055) || t.Contains(21064))
                        {
                            foreach (var f in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodElektroenergetyczny>(o2))
                            {
                                yield return  new ExportRecord(21055, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(),
                                    f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21064, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }

                        if (t == null || t.Contains(21056) || t.Contains(21066))
                        {
                            foreach (var f in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodElektroenergetyczny>(o2))
                            {
                                yield return  new ExportRecord(21056, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21066, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }
                    }

                    // Gas lines use 21079 and 21088 for the primary check, and 21080 and 21090 for
                    // the secondary.
                    var o3 = u as GES_PrzewodGazowy;

                    if (o3 != null)
                    {
                        if (t == null || t.Contains(21079) || t.Contains(21088))
                        {
                            foreach (var f in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodGazowy>(o3))
                            {
                                yield return  new ExportRecord(21079, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21088, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }

                        if (t == null || t.Contains(21080) || t.Contains(21090))
                        {
                            foreach (var f in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodGazowy>(o3))
                            {
                                yield return  new ExportRecord(21080, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21090, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }
                    }

                    // Heating lines use 21103 and 21112 for the primary check, and 21104 and 21114
                    // for the secondary.
                    var o4 = u as GES_PrzewodCieplowniczy;

                    if (o4 != null)
                    {
                        if (t == null || t.Contains(21103) || t.Contains(21112))
                        {
                            foreach (var f in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodCieplowniczy>(o4))
                            {
                                yield return  new ExportRecord(21103, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21112, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }

                        if (t == null || t.Contains(21104) || t.Contains(21114))
                        {
                            foreach (var f in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodCieplowniczy>(o4))
                            {
                                yield return  new ExportRecord(21104, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21114, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }
                    }
                    // Telecom lines use 21125 and 21134 for the primary check, and 21126 and 21136
                    // for the secondary.
                    var o5 = u as GES_PrzewodTelekomunikacyjny;

                    if (o5 != null)
                    {
                        if (t == null || t.Contains(21125) || t.Contains(21134))
                        {
                            foreach (var f in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodTelekomunikacyjny>(o5))
                            {
                                yield return  new ExportRecord(21125, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21134, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }

                        if (t == null || t.Contains(21126) || t.Contains(21136))
                        {
                            foreach (var f in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodTelekomunikacyjny>(o5))
                            {
                                yield return  new ExportRecord(21126, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21136, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }
                    }

                    // Special lines use 21148 and 21157 for the primary check, and 21149 and 21159
                    // for the secondary.
                    var o6 = u as GES_PrzewodSpecjalny;

                    if (o6 != null)
                    {
                        if (t == null || t.Contains(21148) || t.Contains(21157))
                        {
                            foreach (var f in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodSpecjalny>(o6))
                            {
                                yield return  new ExportRecord(21148, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21157, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }

                        if (t == null || t.Contains(21149) || t.Contains(21159))
                        {
                            foreach (var f in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodSpecjalny>(o6))
                            {
                                yield return  new ExportRecord(21149, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21159, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(),  f?.AsText(), f?.AsText());
                            }
                        }
                    }
                    // Unidentified lines use 21169 and 21178 for the primary check, and 21170 and
                    // 21180 for the secondary.
                    var o7 = u as GES_PrzewodNiezidentyfikowany;

                    if (o7 != null)
                    {
                        if (t == null || t.Contains(21169) || t.Contains(21178))
                        {
                            foreach (var f in PrimaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodNiezidentyfikowany>(o7))
                            {
                                yield return  new ExportRecord(21169, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21178, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(),  f?.AsText(), f?.AsText());
                            }
                        }

                        if (t == null || t.Contains(21170) || t.Contains(21180))
                        {
                            foreach (var f in SecondaryCheckGeometries<GMLLib2.GESUT.GES_PrzewodNiezidentyfikowany>(o7))
                            {
                                yield return  new ExportRecord(21170, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(),  f?.AsText(), f?.AsText());

                                yield return  new ExportRecord(21180, u as FeatureMember, 
                                    StringTable.UtilityLineIssue(), f?.AsText(), f?.AsText());
                            }
                        }
                    }
                }
            }
        }
    }
}

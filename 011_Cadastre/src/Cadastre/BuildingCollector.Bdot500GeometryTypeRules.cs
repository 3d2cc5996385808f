/*
 * Scans the loaded features for BDOT500 objects whose Geometria is not one of the geometry classes
 * accepted for their kind, and turns each such object into an ExportRecord tagged with one of 23
 * numeric check codes. A single lazy iterator method does the work. It first tests the filter,
 * then walks FeatureCollection and narrows each object to one of six classes through a chain of
 * as-casts. Within that class it runs several independent checks. Each check needs three things:
 * its code allowed by the filter, the object's kind enum in a fixed set, and the Geometria object
 * to be none of the accepted classes. The geometry names used in the checks are file-local aliases
 * for Temporal types, so read the using block before changing a rule.
 */
using System.Collections.Generic;
using System.Linq;
using App.Text;
using GMLLib2.BDOT500;
using Geometry2 = Temporal.MultiSurface;
using Feature = App.Geometry.IGmlClassInfo;
using CadastralObject = App.Geometry.IMapFeature;
using PointGeometry = Temporal.Point;
using CurveGeometry = Temporal.CurveGeometry;
using SurfaceGeometry = Temporal.PolygonSurface;
using SolidGeometry = Temporal.SolidGeometry;

namespace Cadastre
{
    public partial class BuildingCollector
    {
        
        /// <summary>
        /// Returns a lazy sequence: nothing in the body runs until the caller starts enumerating.
        /// Each new enumeration reruns the filter test and rescans FeatureCollection with whatever
        /// it holds at that moment. A null filterCodes means every check runs; a non-null
        /// collection limits output to the codes it contains.
        /// </summary>
        private IEnumerable<ExportRecord> CollectBdot500GeometryTypeRecords(ICollection<int> filterCodes)
        {
            // The guard lists all 23 codes this method can emit. A filter naming none of them,
            // including an empty collection, ends the iterator at once with no records and without
            // touching FeatureCollection. Each inner check repeats its own filter test, so passing
            // this guard with {22031} still lets only the 22031 check produce output.
            if (filterCodes == null || filterCodes.Contains(22018) || filterCodes.Contains(22019) || filterCodes.Contains(22020) || filterCodes.Contains(22031) || filterCodes.Contains(22032) || filterCodes.Contains(22033) || filterCodes.Contains(22034) || filterCodes.Contains(22035) || filterCodes.Contains(22036) || filterCodes.Contains(22037) || filterCodes.Contains(22060) || filterCodes.Contains(22061) || filterCodes.Contains(22062) || filterCodes.Contains(22063) || filterCodes.Contains(22078) || filterCodes.Contains(22079) || filterCodes.Contains(22080) || filterCodes.Contains(22086) || filterCodes.Contains(22087) || filterCodes.Contains(22088) || filterCodes.Contains(22089) || filterCodes.Contains(22101) || filterCodes.Contains(22102))
            {
                // Records come out in the enumeration order of this.FeatureCollection.Values. Entries that are
                // not OT_ObiektBDOT500 are ignored. The same object can yield several records when
                // more than one check matches it.
                foreach (OT_ObiektBDOT500 ot_ObiektBDOT in this.FeatureCollection.Values.OfType<OT_ObiektBDOT500>())
                {
                    CadastralObject cadastralObject = ot_ObiektBDOT as CadastralObject;
                    // An object that also implements the map-feature interface but has a null
                    // Geometry is skipped before any check runs. An object that does not implement
                    // that interface is still checked, whatever its Geometria holds.
                    if (cadastralObject != null && cadastralObject.Geometry == null)
                    {
                        continue;
                    }
                    // The class tests form an else-if chain in the order shown. An object is
                    // checked only under the first of the six classes it casts to, and an
                    // OT_ObiektBDOT500 that is none of them yields nothing.
                    OT_ObiektTrwaleZwiazanyZBudynkami ot_ObiektTrwaleZwiazanyZBudynkami = ot_ObiektBDOT as OT_ObiektTrwaleZwiazanyZBudynkami;
                    if (ot_ObiektTrwaleZwiazanyZBudynkami != null)
                    {
                        // Flags building-attached objects of the listed kinds (terrace, veranda,
                        // vestibule, basement entrance, stairs and the two ramp kinds) unless
                        // Geometria is a SurfaceGeometry. Because `is` is false for null, a null
                        // Geometria passes every negated test here and below. A matching kind with
                        // no Geometria therefore yields a record whose two geometry keys are null.
                        // Example: a Stairs object whose Geometria is null yields code 22018.
                        if ((filterCodes == null || filterCodes.Contains(22018)) && (ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.Terrace || ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.Veranda || ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.Vestibule || ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.BasementEntrance || ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.Stairs || ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.BuildingRamp || ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.BasementEntrance || ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.AccessibleRamp) && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is SurfaceGeometry))
                        {
                            // The geometry is passed twice through Geometria?.GetKey(), which gives
                            // null when Geometria is null. The description text comes from
                            // StringTable.aLv(), and the last three arguments are left null.
                            yield return new ExportRecord(22018, ot_ObiektTrwaleZwiazanyZBudynkami, StringTable.aLv(), ot_ObiektTrwaleZwiazanyZBudynkami.Geometria?.GetKey(), ot_ObiektTrwaleZwiazanyZBudynkami.Geometria?.GetKey(), null, null, null);
                        }
                        // BuildingSupport objects yield 22019 when Geometria is none of four
                        // accepted classes: point, solid, polygon surface, or the Geometry2 alias
                        // for Temporal.MultiSurface. A support stored as a SolidGeometry yields
                        // nothing here.
                        if ((filterCodes == null || filterCodes.Contains(22019)) && ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.BuildingSupport && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is PointGeometry) && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is SolidGeometry) && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is SurfaceGeometry) && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is Geometry2))
                        {
                            yield return new ExportRecord(22019, ot_ObiektTrwaleZwiazanyZBudynkami, StringTable.aLv(), ot_ObiektTrwaleZwiazanyZBudynkami.Geometria?.GetKey(), ot_ObiektTrwaleZwiazanyZBudynkami.Geometria?.GetKey(), null, null, null);
                        }
                        // Code 22020 runs the same kind and geometry test as 22019 but is gated by
                        // its own filter entry, so each code can be requested on its own.
                        if ((filterCodes == null || filterCodes.Contains(22020)) && ot_ObiektTrwaleZwiazanyZBudynkami.RodzajObiektu == OT_RodzajObiektuZwiazanegoZBudynkiem.BuildingSupport && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is PointGeometry) && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is SolidGeometry) && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is SurfaceGeometry) && !(ot_ObiektTrwaleZwiazanyZBudynkami.Geometria is Geometry2))
                        {
                            yield return new ExportRecord(22020, ot_ObiektTrwaleZwiazanyZBudynkami, StringTable.aLv(), ot_ObiektTrwaleZwiazanyZBudynkami.Geometria?.GetKey(), ot_ObiektTrwaleZwiazanyZBudynkami.Geometria?.GetKey(), null, null, null);
                        }
                    }
                    else
                    {
                        // Reached only for objects that are not OT_ObiektTrwaleZwiazanyZBudynkami.
                        // From here on the argument is cast to Feature explicitly, so every object
                        // that matches a check must implement IGmlClassInfo. Otherwise the cast
                        // throws InvalidCastException while the caller is enumerating, rather than
                        // the object being skipped.
                        OT_Budowle ot_Budowle = ot_ObiektBDOT as OT_Budowle;
                        if (ot_Budowle != null)
                        {
                            // Figure structures are accepted only as PointGeometry; any other
                            // Geometria, null included, yields 22031.
                            if ((filterCodes == null || filterCodes.Contains(22031)) && ot_Budowle.RodzajBudowli == OT_RodzajBudowli.Figure && !(ot_Budowle.Geometria is PointGeometry))
                            {
                                yield return new ExportRecord(22031, (Feature)ot_Budowle, StringTable.aLv(), ot_Budowle.Geometria?.GetKey(), ot_Budowle.Geometria?.GetKey(), null, null, null);
                            }
                            // Support structures are accepted as point, solid or polygon surface;
                            // any other Geometria yields 22032.
                            if ((filterCodes == null || filterCodes.Contains(22032)) && ot_Budowle.RodzajBudowli == OT_RodzajBudowli.Support && !(ot_Budowle.Geometria is PointGeometry) && !(ot_Budowle.Geometria is SolidGeometry) && !(ot_Budowle.Geometria is SurfaceGeometry))
                            {
                                yield return new ExportRecord(22032, (Feature)ot_Budowle, StringTable.aLv(), ot_Budowle.Geometria?.GetKey(), ot_Budowle.Geometria?.GetKey(), null, null, null);
                            }
                            // Retaining walls may be curves or polygon surfaces; any other
                            // Geometria yields 22033.
                            if ((filterCodes == null || filterCodes.Contains(22033)) && ot_Budowle.RodzajBudowli == OT_RodzajBudowli.RetainingWall && !(ot_Budowle.Geometria is CurveGeometry) && !(ot_Budowle.Geometria is SurfaceGeometry))
                            {
                                yield return new ExportRecord(22033, (Feature)ot_Budowle, StringTable.aLv(), ot_Budowle.Geometria?.GetKey(), ot_Budowle.Geometria?.GetKey(), null, null, null);
                            }
                            // Fountains and monuments share one test and one code, 22034, and pass
                            // only as a point or a polygon surface.
                            if ((filterCodes == null || filterCodes.Contains(22034)) && (ot_Budowle.RodzajBudowli == OT_RodzajBudowli.Fountain || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.Monument) && !(ot_Budowle.Geometria is PointGeometry) && !(ot_Budowle.Geometria is SurfaceGeometry))
                            {
                                yield return new ExportRecord(22034, (Feature)ot_Budowle, StringTable.aLv(), ot_Budowle.Geometria?.GetKey(), ot_Budowle.Geometria?.GetKey(), null, null, null);
                            }
                            // OtherStructure passes as a point, curve or polygon surface. The same
                            // three-class set is used by checks 22063, 22080, 22087 and 22089
                            // below.
                            if ((filterCodes == null || filterCodes.Contains(22035)) && ot_Budowle.RodzajBudowli == OT_RodzajBudowli.OtherStructure && !(ot_Budowle.Geometria is PointGeometry) && !(ot_Budowle.Geometria is CurveGeometry) && !(ot_Budowle.Geometria is SurfaceGeometry))
                            {
                                yield return new ExportRecord(22035, (Feature)ot_Budowle, StringTable.aLv(), ot_Budowle.Geometria?.GetKey(), ot_Budowle.Geometria?.GetKey(), null, null, null);
                            }
                            // Nine tower, tank, canopy and bin kinds must be polygon surfaces.
                            // Each such object that is not a polygon surface yields one 22036
                            // record, whichever of the nine kinds it has.
                            if ((filterCodes == null || filterCodes.Contains(22036)) && (ot_Budowle.RodzajBudowli == OT_RodzajBudowli.CoolingTower || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.IndustrialChimney || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.WaterTower || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.FireTower || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.MineShaftTower || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.ObservationTower || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.TankOrSilo || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.Canopy || ot_Budowle.RodzajBudowli == OT_RodzajBudowli.WasteBin) && !(ot_Budowle.Geometria is SurfaceGeometry))
                            {
                                yield return new ExportRecord(22036, (Feature)ot_Budowle, StringTable.aLv(), ot_Budowle.Geometria?.GetKey(), ot_Budowle.Geometria?.GetKey(), null, null, null);
                            }
                            // Historic ruins pass as a polygon surface or as the MultiSurface type
                            // aliased Geometry2.
                            if ((filterCodes == null || filterCodes.Contains(22037)) && ot_Budowle.RodzajBudowli == OT_RodzajBudowli.HistoricRuin && !(ot_Budowle.Geometria is SurfaceGeometry) && !(ot_Budowle.Geometria is Geometry2))
                            {
                                yield return new ExportRecord(22037, (Feature)ot_Budowle, StringTable.aLv(), ot_Budowle.Geometria?.GetKey(), ot_Budowle.Geometria?.GetKey(), null, null, null);
                            }
                        }
                        else
                        {
                            // Transport objects get four checks whose kind sets overlap:
                            // RoadsideDitch is in both 22061 and 22062, and OtherTransportObject
                            // in both 22062 and 22063. Example: a RoadsideDitch whose Geometria is
                            // a PointGeometry fails both tests and yields two records.
                            OT_Komunikacja ot_Komunikacja = ot_ObiektBDOT as OT_Komunikacja;
                            if (ot_Komunikacja != null)
                            {
                                // Linear transport kinds (kerbs, barriers, noise screens, tracks
                                // and cableways) must be CurveGeometry; any other Geometria yields
                                // 22060.
                                if ((filterCodes == null || filterCodes.Contains(22060)) && (ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Kerb || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Barrier || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.NoiseScreen || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Track || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Cableway) && !(ot_Komunikacja.Geometria is CurveGeometry))
                                {
                                    yield return new ExportRecord(22060, (Feature)ot_Komunikacja, StringTable.aLv(), ot_Komunikacja.Geometria?.GetKey(), ot_Komunikacja.Geometria?.GetKey(), null, null, null);
                                }
                                // Roadside ditches and culverts pass as curves or polygon
                                // surfaces; anything else yields 22061.
                                if ((filterCodes == null || filterCodes.Contains(22061)) && (ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.RoadsideDitch || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Culvert) && !(ot_Komunikacja.Geometria is CurveGeometry) && !(ot_Komunikacja.Geometria is SurfaceGeometry))
                                {
                                    yield return new ExportRecord(22061, (Feature)ot_Komunikacja, StringTable.aLv(), ot_Komunikacja.Geometria?.GetKey(), ot_Komunikacja.Geometria?.GetKey(), null, null, null);
                                }
                                // Twelve area kinds, from carriageways to ramps, must be polygon
                                // surfaces for code 22062.
                                if ((filterCodes == null || filterCodes.Contains(22062)) && (ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Carriageway || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Pavement || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Cycleway || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.StairsInRoute || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.OtherTransportObject || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Bridge || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.PavedArea || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.RoadsideDitch || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Viaduct || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Overpass || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Platform || ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.Ramp) && !(ot_Komunikacja.Geometria is SurfaceGeometry))
                                {
                                    yield return new ExportRecord(22062, (Feature)ot_Komunikacja, StringTable.aLv(), ot_Komunikacja.Geometria?.GetKey(), ot_Komunikacja.Geometria?.GetKey(), null, null, null);
                                }
                                // OtherTransportObject passes here as a curve, point or polygon
                                // surface. Combined with 22062, an OtherTransportObject with a
                                // CurveGeometry passes this check but still yields a 22062 record.
                                if ((filterCodes == null || filterCodes.Contains(22063)) && ot_Komunikacja.RodzajObiektu == OT_RodzajKomunikacja.OtherTransportObject && !(ot_Komunikacja.Geometria is CurveGeometry) && !(ot_Komunikacja.Geometria is PointGeometry) && !(ot_Komunikacja.Geometria is SurfaceGeometry))
                                {
                                    yield return new ExportRecord(22063, (Feature)ot_Komunikacja, StringTable.aLv(), ot_Komunikacja.Geometria?.GetKey(), ot_Komunikacja.Geometria?.GetKey(), null, null, null);
                                }
                            }
                            else
                            {
                                // Land-use objects: tree kinds, area kinds and OtherLandUse each
                                // get their own code.
                                OT_ZagospodarowanieTerenu ot_ZagospodarowanieTerenu = ot_ObiektBDOT as OT_ZagospodarowanieTerenu;
                                if (ot_ZagospodarowanieTerenu != null)
                                {
                                    // Single trees, deciduous or coniferous, must be points;
                                    // anything else yields 22078.
                                    if ((filterCodes == null || filterCodes.Contains(22078)) && (ot_ZagospodarowanieTerenu.RodzajObiektu == OT_RodzajZagospod.DeciduousTree || ot_ZagospodarowanieTerenu.RodzajObiektu == OT_RodzajZagospod.ConiferTree) && !(ot_ZagospodarowanieTerenu.Geometria is PointGeometry))
                                    {
                                        yield return new ExportRecord(22078, (Feature)ot_ZagospodarowanieTerenu, StringTable.aLv(), ot_ZagospodarowanieTerenu.Geometria?.GetKey(), ot_ZagospodarowanieTerenu.Geometria?.GetKey(), null, null, null);
                                    }
                                    // Forest, shrub land, cemetery and lawn must be polygon
                                    // surfaces for 22079.
                                    if ((filterCodes == null || filterCodes.Contains(22079)) && (ot_ZagospodarowanieTerenu.RodzajObiektu == OT_RodzajZagospod.ForestedLand || ot_ZagospodarowanieTerenu.RodzajObiektu == OT_RodzajZagospod.ShrubLand || ot_ZagospodarowanieTerenu.RodzajObiektu == OT_RodzajZagospod.Cemetery || ot_ZagospodarowanieTerenu.RodzajObiektu == OT_RodzajZagospod.Lawn) && !(ot_ZagospodarowanieTerenu.Geometria is SurfaceGeometry))
                                    {
                                        yield return new ExportRecord(22079, (Feature)ot_ZagospodarowanieTerenu, StringTable.aLv(), ot_ZagospodarowanieTerenu.Geometria?.GetKey(), ot_ZagospodarowanieTerenu.Geometria?.GetKey(), null, null, null);
                                    }
                                    // OtherLandUse yields 22080 unless its Geometria is a point,
                                    // curve or polygon surface.
                                    if ((filterCodes == null || filterCodes.Contains(22080)) && ot_ZagospodarowanieTerenu.RodzajObiektu == OT_RodzajZagospod.OtherLandUse && !(ot_ZagospodarowanieTerenu.Geometria is PointGeometry) && !(ot_ZagospodarowanieTerenu.Geometria is CurveGeometry) && !(ot_ZagospodarowanieTerenu.Geometria is SurfaceGeometry))
                                    {
                                        yield return new ExportRecord(22080, (Feature)ot_ZagospodarowanieTerenu, StringTable.aLv(), ot_ZagospodarowanieTerenu.Geometria?.GetKey(), ot_ZagospodarowanieTerenu.Geometria?.GetKey(), null, null, null);
                                    }
                                }
                                else
                                {
                                    // Water objects: FloodEmbankment and Dyke are tested by both
                                    // 22086 and 22088, each with its own accepted geometry set.
                                    OT_Wody ot_Wody = ot_ObiektBDOT as OT_Wody;
                                    if (ot_Wody != null)
                                    {
                                        // Nine water kinds, from flowing water to piers, must be
                                        // polygon surfaces for 22086.
                                        if ((filterCodes == null || filterCodes.Contains(22086)) && (ot_Wody.RodzajObiektu == OT_RodzajWody.FlowingWater || ot_Wody.RodzajObiektu == OT_RodzajWody.StandingWater || ot_Wody.RodzajObiektu == OT_RodzajWody.FloodEmbankment || ot_Wody.RodzajObiektu == OT_RodzajWody.Weir || ot_Wody.RodzajObiektu == OT_RodzajWody.Lock || ot_Wody.RodzajObiektu == OT_RodzajWody.Dyke || ot_Wody.RodzajObiektu == OT_RodzajWody.Dam || ot_Wody.RodzajObiektu == OT_RodzajWody.Groyne || ot_Wody.RodzajObiektu == OT_RodzajWody.Pier) && !(ot_Wody.Geometria is SurfaceGeometry))
                                        {
                                            yield return new ExportRecord(22086, (Feature)ot_Wody, StringTable.aLv(), ot_Wody.Geometria?.GetKey(), ot_Wody.Geometria?.GetKey(), null, null, null);
                                        }
                                        // OtherWaterObject passes as a point, curve or polygon
                                        // surface; anything else yields 22087.
                                        if ((filterCodes == null || filterCodes.Contains(22087)) && ot_Wody.RodzajObiektu == OT_RodzajWody.OtherWaterObject && !(ot_Wody.Geometria is PointGeometry) && !(ot_Wody.Geometria is CurveGeometry) && !(ot_Wody.Geometria is SurfaceGeometry))
                                        {
                                            yield return new ExportRecord(22087, (Feature)ot_Wody, StringTable.aLv(), ot_Wody.Geometria?.GetKey(), ot_Wody.Geometria?.GetKey(), null, null, null);
                                        }
                                        // Flood embankments and dykes pass 22088 as a polygon
                                        // surface or a Geometry2 MultiSurface. A dyke stored as a
                                        // CurveGeometry fails both this test and 22086, so it
                                        // yields a 22086 and a 22088 record.
                                        if ((filterCodes == null || filterCodes.Contains(22088)) && (ot_Wody.RodzajObiektu == OT_RodzajWody.FloodEmbankment || ot_Wody.RodzajObiektu == OT_RodzajWody.Dyke) && !(ot_Wody.Geometria is SurfaceGeometry) && !(ot_Wody.Geometria is Geometry2))
                                        {
                                            yield return new ExportRecord(22088, (Feature)ot_Wody, StringTable.aLv(), ot_Wody.Geometria?.GetKey(), ot_Wody.Geometria?.GetKey(), null, null, null);
                                        }
                                        // Drainage ditches pass as a curve, point or polygon
                                        // surface; anything else yields 22089.
                                        if ((filterCodes == null || filterCodes.Contains(22089)) && ot_Wody.RodzajObiektu == OT_RodzajWody.DrainageDitch && !(ot_Wody.Geometria is CurveGeometry) && !(ot_Wody.Geometria is PointGeometry) && !(ot_Wody.Geometria is SurfaceGeometry))
                                        {
                                            yield return new ExportRecord(22089, (Feature)ot_Wody, StringTable.aLv(), ot_Wody.Geometria?.GetKey(), ot_Wody.Geometria?.GetKey(), null, null, null);
                                        }
                                    }
                                    else
                                    {
                                        // Sport and recreation objects are the last class in the
                                        // chain; an OT_ObiektBDOT500 that reaches here as another
                                        // class falls through without a record.
                                        OT_SportIRekreacja ot_SportIRekreacja = ot_ObiektBDOT as OT_SportIRekreacja;
                                        if (ot_SportIRekreacja != null)
                                        {
                                            // Ski lifts must be CurveGeometry; anything else, null
                                            // included, yields 22101.
                                            if ((filterCodes == null || filterCodes.Contains(22101)) && ot_SportIRekreacja.RodzajObiektu == OT_RodzajObiektuSport.SkiLift && !(ot_SportIRekreacja.Geometria is CurveGeometry))
                                            {
                                                yield return new ExportRecord(22101, (Feature)ot_SportIRekreacja, StringTable.aLv(), ot_SportIRekreacja.Geometria?.GetKey(), ot_SportIRekreacja.Geometria?.GetKey(), null, null, null);
                                            }
                                            // Outdoor pools, sports pitches and playgrounds must
                                            // be polygon surfaces for 22102.
                                            if ((filterCodes == null || filterCodes.Contains(22102)) && (ot_SportIRekreacja.RodzajObiektu == OT_RodzajObiektuSport.OutdoorPool || ot_SportIRekreacja.RodzajObiektu == OT_RodzajObiektuSport.SportsPitch || ot_SportIRekreacja.RodzajObiektu == OT_RodzajObiektuSport.Playground) && !(ot_SportIRekreacja.Geometria is SurfaceGeometry))
                                            {
                                                yield return new ExportRecord(22102, (Feature)ot_SportIRekreacja, StringTable.aLv(), ot_SportIRekreacja.Geometria?.GetKey(), ot_SportIRekreacja.Geometria?.GetKey(), null, null, null);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Walks every cadastral object in the exporter's feature collection and turns each geometry that a
 * per-type check yields into an export record with a numeric code. MoveNext is a resumable state
 * machine: negative states are loop states tied to one active geometry enumerator, and positive
 * states are resume points right after a record has been handed out. StartObject chooses a branch
 * by the object's type and, for some types, by its geometry kind. It can chain a primary
 * enumeration with a secondary one, and FinishObject clears all per-object fields before the next
 * object is read. Codes that the caller did not request are skipped without opening their
 * enumerators.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using App.Text;
using IGeometry = NetTopologySuite.Geometries.Geometry;
using GMLLib2.BDOT500;
using Geometry2 = Temporal.MultiSurface;
using Feature = App.Geometry.IGmlClassInfo;
using CadastralObject = App.Geometry.IMapFeature;
using PointGeometry = Temporal.Point;
using CurveGeometry = Temporal.CurveGeometry;
using SurfaceGeometry = Temporal.PolygonSurface;
using SolidGeometry = Temporal.SolidGeometry;

namespace Cadastre {

    public partial class BuildingCollector {

        private sealed partial class FeatureEnumerator : IEnumerable<ExportRecord>, IEnumerable, IEnumerator<ExportRecord>, IDisposable, IEnumerator {

            /// <summary>
            /// Each call runs until exactly one record is placed in current, returning true, or
            /// until the objects run out, returning false; later calls then fall to default and
            /// keep returning false.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext() {
                try {
                    // Between calls, state is 0 before the first call, a positive resume point
                    // after a record, or a value that reaches default once enumeration is over.
                    switch (state) {
                        case 0:
                            // State is set to -1 before Prepare, so if Prepare throws or the
                            // request check fails, any later call lands in default instead of
                            // starting again.
                            state = -1;
                            Exporter.Prepare();
                            // All object codes are checked as one list; if none is requested, no
                            // object is read at all; when visitedIds is null, this test always
                            // passes.
                            if (!IsRequested(22004, 22008, 22009, 22010, 22024, 22028, 22029, 22030, 22042, 22046, 22047, 22048, 22052, 22053, 22056, 22057, 22058, 22059, 22072, 22076, 22083, 22084, 22093, 22097, 22098, 22099, 22106))
                                return false;
                            // The collection must really be a Dictionary<string, FeatureMember> or
                            // the cast throws; OfType keeps only values that implement the
                            // cadastral object interface, and records follow the dictionary's
                            // value order.
                            objectEnumerator = ((Dictionary<string, GMLLib2.GML.FeatureMember>)Exporter.FeatureCollection).Values.OfType<CadastralObject>().Where((kv) => ((kv != null))).GetEnumerator();
                            // -3 is the state that reads the next object.
                            state = -3;
                            break;
                        // Resume after the first record of a pair for an unlisted building: the
                        // same geometry is emitted again with the second code, so each geometry
                        // yields two records, 22004 then 22009.
                        case 1:
                            state = -4;
                            return EmitRecord(22009, geometry1, 2);
                        // After both records of the pair, the geometry reference is dropped and
                        // the loop goes back to state -4 to pull the next geometry.
                        case 2:
                            state = -4;
                            geometry1 = null;
                            break;
                        // Buildings with surface geometry also emit a pair per geometry: state -5
                        // emits 22024, resume point 3 emits 22029 and resume point 4 returns to
                        // -5.
                        case 3:
                            state = -5;
                            return EmitRecord(22029, geometry2, 4);
                        case 4:
                            state = -5;
                            geometry2 = null;
                            break;
                        // Single-record resume points such as this one only drop the held geometry
                        // and return to the loop state that produced it, here -6.
                        case 5:
                            state = -6;
                            geometry3 = null;
                            break;
                        case 6:
                            state = -7;
                            geometry4 = null;
                            break;
                        case 7:
                            state = -8;
                            geometry5 = null;
                            break;
                        case 8:
                            state = -9;
                            geometry6 = null;
                            break;
                        // Communication surface pair: 22052 from state -10, then 22056 here, then
                        // back to -10 through resume point 10.
                        case 9:
                            state = -10;
                            return EmitRecord(22056, geometry7, 10);
                        case 10:
                            state = -10;
                            geometry7 = null;
                            break;
                        // Second communication pair: 22053 from state -11, then 22058 here.
                        case 11:
                            state = -11;
                            return EmitRecord(22058, geometry8, 12);
                        case 12:
                            state = -11;
                            geometry8 = null;
                            break;
                        case 13:
                            state = -12;
                            geometry9 = null;
                            break;
                        case 14:
                            state = -13;
                            geometry10 = null;
                            break;
                        // Land-development pair: 22072 from state -14, then 22076 here.
                        case 15:
                            state = -14;
                            return EmitRecord(22076, geometry11, 16);
                        case 16:
                            state = -14;
                            geometry11 = null;
                            break;
                        case 17:
                            state = -15;
                            geometry12 = null;
                            break;
                        case 18:
                            state = -16;
                            geometry13 = null;
                            break;
                        // Sport-and-recreation surface pair: 22093 from state -17, then 22098
                        // here.
                        case 19:
                            state = -17;
                            return EmitRecord(22098, geometry14, 20);
                        case 20:
                            state = -17;
                            geometry14 = null;
                            break;
                        case 21:
                            state = -18;
                            geometry15 = null;
                            break;
                        case 22:
                            state = -19;
                            geometry16 = null;
                            break;
                        case 23:
                            state = -20;
                            geometry17 = null;
                            break;
                        default:
                            return false;
                    }

                    // The loop moves through states without returning until a record is produced
                    // or the objects run out; every branch either returns or leaves state at a
                    // value the next pass handles.
                    while (true) {
                        switch (state) {
                            case -3:
                                // When objects run out, the object enumerator is released and
                                // false is returned while state stays -3, so a further call
                                // reaches default in the first switch.
                                if (!objectEnumerator.MoveNext()) {
                                    this.DisposeObjectEnumerator();
                                    objectEnumerator = null;
                                    return false;
                                }
                                currentObject = objectEnumerator.Current;
                                // Objects without geometry are passed over: state stays -3 and the
                                // loop reads the next one.
                                if (currentObject.Geometry != null) {
                                    pendingObject = currentObject;
                                    // StartObject either opens a geometry enumerator and moves
                                    // state to that enumerator's loop state, or calls FinishObject
                                    // and leaves state at -3.
                                    StartObject();
                                }
                                break;
                            // Each loop state from -4 to -20 follows the same pattern: take the
                            // next geometry, keep it in the matching field for the resume point,
                            // and emit; when the enumerator is empty, release it and go on.
                            case -4:
                                if (geometryEnumerator1.MoveNext()) {
                                    geometry1 = geometryEnumerator1.Current;
                                    return EmitRecord(22004, geometry1, 1);
                                }
                                this.DisposeGeometryEnumerator1();
                                geometryEnumerator1 = null;
                                // FinishObject returns to -3, so the next pass of the loop reads
                                // the next object.
                                FinishObject();
                                break;
                            case -5:
                                if (geometryEnumerator2.MoveNext()) {
                                    geometry2 = geometryEnumerator2.Current;
                                    return EmitRecord(22024, geometry2, 3);
                                }
                                DisposeGeometryEnumerator2();
                                geometryEnumerator2 = null;
                                FinishObject();
                                break;
                            // Curve or point buildings: the primary check emits 22028 per
                            // geometry.
                            case -6:
                                if (geometryEnumerator3.MoveNext()) {
                                    geometry3 = geometryEnumerator3.Current;
                                    return EmitRecord(22028, geometry3, 5);
                                }
                                DisposeGeometryEnumerator3();
                                geometryEnumerator3 = null;
                                // When the primary geometries of a curve or point building are
                                // used up, the same object goes on to its secondary check instead
                                // of finishing.
                                StartBuildingsSecond();
                                break;
                            case -7:
                                if (geometryEnumerator4.MoveNext()) {
                                    geometry4 = geometryEnumerator4.Current;
                                    return EmitRecord(22030, geometry4, 6);
                                }
                                DisposeGeometryEnumerator4();
                                geometryEnumerator4 = null;
                                FinishObject();
                                break;
                            // Fences first use the primary check with code 22046, then move to the
                            // secondary check.
                            case -8:
                                if (geometryEnumerator5.MoveNext()) {
                                    geometry5 = geometryEnumerator5.Current;
                                    return EmitRecord(22046, geometry5, 7);
                                }
                                DisposeGeometryEnumerator5();
                                geometryEnumerator5 = null;
                                StartFencesSecond();
                                break;
                            case -9:
                                if (geometryEnumerator6.MoveNext()) {
                                    geometry6 = geometryEnumerator6.Current;
                                    return EmitRecord(22048, geometry6, 8);
                                }
                                this.DisposeGeometryEnumerator6();
                                geometryEnumerator6 = null;
                                FinishObject();
                                break;
                            // Surface communication objects start with the secondary check, unlike
                            // most types, and then go on to the primary check in state -11.
                            case -10:
                                if (geometryEnumerator7.MoveNext()) {
                                    geometry7 = geometryEnumerator7.Current;
                                    return EmitRecord(22052, geometry7, 9);
                                }
                                this.DisposeGeometryEnumerator7();
                                geometryEnumerator7 = null;
                                StartCommunicationSecond();
                                break;
                            case -11:
                                if (geometryEnumerator8.MoveNext()) {
                                    geometry8 = geometryEnumerator8.Current;
                                    return EmitRecord(22053, geometry8, 11);
                                }
                                this.DisposeGeometryEnumerator8();
                                geometryEnumerator8 = null;
                                FinishObject();
                                break;
                            // Curve or point communication objects use the primary check with
                            // 22057, then move to the secondary check in state -13.
                            case -12:
                                if (geometryEnumerator9.MoveNext()) {
                                    geometry9 = geometryEnumerator9.Current;
                                    return EmitRecord(22057, geometry9, 13);
                                }
                                this.DisposeGeometryEnumerator9();
                                geometryEnumerator9 = null;
                                StartCommunicationThird();
                                break;
                            case -13:
                                if (geometryEnumerator10.MoveNext()) {
                                    geometry10 = geometryEnumerator10.Current;
                                    return EmitRecord(22059, geometry10, 14);
                                }
                                this.DisposeGeometryEnumerator10();
                                geometryEnumerator10 = null;
                                FinishObject();
                                break;
                            case -14:
                                if (geometryEnumerator11.MoveNext()) {
                                    geometry11 = geometryEnumerator11.Current;
                                    return EmitRecord(22072, geometry11, 15);
                                }
                                DisposeGeometryEnumerator11();
                                geometryEnumerator11 = null;
                                FinishObject();
                                break;
                            // Waters start with the secondary check (22083) and then run the
                            // primary check (22084).
                            case -15:
                                if (geometryEnumerator12.MoveNext()) {
                                    geometry12 = geometryEnumerator12.Current;
                                    return EmitRecord(22083, geometry12, 17);
                                }
                                DisposeGeometryEnumerator12();
                                geometryEnumerator12 = null;
                                StartWatersSecond();
                                break;
                            case -16:
                                if (geometryEnumerator13.MoveNext()) {
                                    geometry13 = geometryEnumerator13.Current;
                                    return EmitRecord(22084, geometry13, 18);
                                }
                                DisposeGeometryEnumerator13();
                                geometryEnumerator13 = null;
                                FinishObject();
                                break;
                            case -17:
                                if (geometryEnumerator14.MoveNext()) {
                                    geometry14 = geometryEnumerator14.Current;
                                    return EmitRecord(22093, geometry14, 19);
                                }
                                this.DisposeGeometryEnumerator14();
                                geometryEnumerator14 = null;
                                FinishObject();
                                break;
                            // Curve or point sport-and-recreation objects use the primary check
                            // with 22097, then the secondary check with 22099.
                            case -18:
                                if (geometryEnumerator15.MoveNext()) {
                                    geometry15 = geometryEnumerator15.Current;
                                    return EmitRecord(22097, geometry15, 21);
                                }
                                DisposeGeometryEnumerator15();
                                geometryEnumerator15 = null;
                                StartSportAndRecreationSecond();
                                break;
                            case -19:
                                if (geometryEnumerator16.MoveNext()) {
                                    geometry16 = geometryEnumerator16.Current;
                                    return EmitRecord(22099, geometry16, 22);
                                }
                                DisposeGeometryEnumerator16();
                                geometryEnumerator16 = null;
                                FinishObject();
                                break;
                            // Embankments have only one stage: the primary check with code 22106.
                            case -20:
                                if (geometryEnumerator17.MoveNext()) {
                                    geometry17 = geometryEnumerator17.Current;
                                    return EmitRecord(22106, geometry17, 23);
                                }
                                this.DisposeGeometryEnumerator17();
                                geometryEnumerator17 = null;
                                FinishObject();
                                break;
                            // Any other state, including -1, ends the enumeration.
                            default:
                                return false;
                        }
                    }
                } catch {
                    ((IDisposable)this).Dispose();
                    // The enumerator is disposed first, then the same exception is rethrown with
                    // its original stack trace.
                    throw;
                }
            }

            /// <summary>
            /// A code counts as requested when there is no visitedIds set (everything is wanted) or
            /// when at least one given code is in it; with a non-null set and no codes, the result
            /// is false.
            /// </summary>
            private bool IsRequested(params int[] codes) {
                return visitedIds == null || codes.Any((code) => visitedIds.Contains(code));
            }

            /// <summary>
            /// Builds the record for the current object and stores resumeState, so the next
            /// MoveNext enters the first switch at the case that follows this record.
            /// </summary>
            private bool EmitRecord(int code, IGeometry geometry, int resumeState) {
                // The feature is taken from currentObject through an 'as' cast, so a
                // non-FeatureMember object yields a null feature; a null geometry gives null for
                // both text fields, and otherwise both hold the same well-known-text form.
                current = new ExportRecord(code, (Feature)(currentObject as GMLLib2.GML.FeatureMember), StringTable.aLv(), geometry?.AsText(), geometry?.AsText(), null, null, null);
                state = resumeState;
                return true;
            }

            /// <summary>
            /// Single surfaces and multi-surfaces both count as surfaces.
            /// </summary>
            private static bool IsSurface(object geometry) {
                return geometry is SurfaceGeometry || geometry is Geometry2;
            }

            /// <summary>
            /// Curves and points share one branch; geometry that is neither a surface nor a curve
            /// or point makes the type-specific branches finish the object with no records.
            /// </summary>
            private static bool IsCurveOrPoint(object geometry) {
                return geometry is CurveGeometry || geometry is PointGeometry;
            }

            /// <summary>
            /// Type tests run in a fixed order and the first match wins; exactly one typed field is
            /// set for the object, and an object of none of these types is finished at once.
            /// </summary>
            private void StartObject() {
                unlistedBuilding = pendingObject as OT_BudynekNiewykazanyWEGIB;
                if (unlistedBuilding != null) {
                    // Both pair codes are checked together, and when either one is requested, each
                    // geometry still produces records with both codes.
                    if (IsRequested(22004, 22009)) {
                        geometryEnumerator1 = Exporter.PrimaryCheckGeometries<OT_BudynekNiewykazanyWEGIB>((CadastralObject)unlistedBuilding).GetEnumerator();
                        state = -4;
                    } else {
                        FinishObject();
                    }
                    return;
                }
                buildings = pendingObject as OT_Budowle;
                if (buildings != null) {
                    StartBuildings();
                    return;
                }
                fences = pendingObject as OT_Ogrodzenia;
                if (fences != null) {
                    StartFences();
                    return;
                }
                communication = pendingObject as OT_Komunikacja;
                if (communication != null) {
                    StartCommunication();
                    return;
                }
                landDevelopment = pendingObject as OT_ZagospodarowanieTerenu;
                if (landDevelopment != null) {
                    StartLandDevelopment();
                    return;
                }
                waters = pendingObject as OT_Wody;
                if (waters != null) {
                    StartWaters();
                    return;
                }
                sportAndRecreation = pendingObject as OT_SportIRekreacja;
                if (sportAndRecreation != null) {
                    StartSportAndRecreation();
                    return;
                }
                embankment = pendingObject as OT_Skarpa;
                if (embankment != null) {
                    StartEmbankment();
                    return;
                }
                FinishObject();
            }

            /// <summary>
            /// Surface buildings run only the primary pair and then finish; curve or point
            /// buildings run the primary single check and then the secondary one.
            /// </summary>
            private void StartBuildings() {
                if (IsSurface(buildings.Geometria)) {
                    if (IsRequested(22024, 22029)) {
                        geometryEnumerator2 = Exporter.PrimaryCheckGeometries<OT_Budowle>((CadastralObject)buildings).GetEnumerator();
                        state = -5;
                    } else {
                        FinishObject();
                    }
                } else if (IsCurveOrPoint(buildings.Geometria)) {
                    if (IsRequested(22028)) {
                        geometryEnumerator3 = Exporter.PrimaryCheckGeometries<OT_Budowle>((CadastralObject)buildings).GetEnumerator();
                        state = -6;
                    } else {
                        // Even when 22028 is not requested, the secondary check may still run for
                        // the same object.
                        StartBuildingsSecond();
                    }
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Second stage for curve or point buildings; it is reached directly or after state -6
            /// runs out.
            /// </summary>
            private void StartBuildingsSecond() {
                if (IsRequested(22030)) {
                    geometryEnumerator4 = Exporter.SecondaryCheckGeometries<OT_Budowle>((CadastralObject)buildings).GetEnumerator();
                    state = -7;
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Fences are not branched by geometry kind: the primary stage, then the secondary
            /// stage, each skipped on its own when its code is not requested.
            /// </summary>
            private void StartFences() {
                if (IsRequested(22046)) {
                    geometryEnumerator5 = Exporter.PrimaryCheckGeometries<OT_Ogrodzenia>((CadastralObject)fences).GetEnumerator();
                    state = -8;
                } else {
                    StartFencesSecond();
                }
            }

            private void StartFencesSecond() {
                if (IsRequested(22048)) {
                    geometryEnumerator6 = Exporter.SecondaryCheckGeometries<OT_Ogrodzenia>((CadastralObject)fences).GetEnumerator();
                    state = -9;
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Surface objects go secondary (22052/22056 pair) then primary (22053/22058 pair);
            /// curve or point objects go primary (22057) then secondary (22059); other geometry
            /// ends the object.
            /// </summary>
            private void StartCommunication() {
                if (IsSurface(communication.Geometria)) {
                    if (IsRequested(22052, 22056)) {
                        geometryEnumerator7 = Exporter.SecondaryCheckGeometries<OT_Komunikacja>((CadastralObject)communication).GetEnumerator();
                        state = -10;
                    } else {
                        StartCommunicationSecond();
                    }
                } else if (IsCurveOrPoint(communication.Geometria)) {
                    if (IsRequested(22057)) {
                        geometryEnumerator9 = Exporter.PrimaryCheckGeometries<OT_Komunikacja>((CadastralObject)communication).GetEnumerator();
                        state = -12;
                    } else {
                        StartCommunicationThird();
                    }
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Reached from StartCommunication when the first surface pair is not requested, or
            /// when state -10 runs out.
            /// </summary>
            private void StartCommunicationSecond() {
                if (IsRequested(22053, 22058)) {
                    geometryEnumerator8 = Exporter.PrimaryCheckGeometries<OT_Komunikacja>((CadastralObject)communication).GetEnumerator();
                    state = -11;
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Final stage for curve or point communication objects, reached directly or after
            /// state -12 runs out.
            /// </summary>
            private void StartCommunicationThird() {
                if (IsRequested(22059)) {
                    geometryEnumerator10 = Exporter.SecondaryCheckGeometries<OT_Komunikacja>((CadastralObject)communication).GetEnumerator();
                    state = -13;
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Only surface land-development objects yield records; any other geometry or an
            /// unrequested pair finishes the object.
            /// </summary>
            private void StartLandDevelopment() {
                if (IsSurface(landDevelopment.Geometria) && IsRequested(22072, 22076)) {
                    geometryEnumerator11 = Exporter.PrimaryCheckGeometries<OT_ZagospodarowanieTerenu>((CadastralObject)landDevelopment).GetEnumerator();
                    state = -14;
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Non-surface waters finish at once; surface waters run the secondary stage and then
            /// the primary stage.
            /// </summary>
            private void StartWaters() {
                if (!IsSurface(waters.Geometria)) {
                    FinishObject();
                } else if (IsRequested(22083)) {
                    geometryEnumerator12 = Exporter.SecondaryCheckGeometries<OT_Wody>((CadastralObject)waters).GetEnumerator();
                    state = -15;
                } else {
                    StartWatersSecond();
                }
            }

            private void StartWatersSecond() {
                if (IsRequested(22084)) {
                    geometryEnumerator13 = Exporter.PrimaryCheckGeometries<OT_Wody>((CadastralObject)waters).GetEnumerator();
                    state = -16;
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Same layout as buildings: a surface pair that then finishes, or a curve or point
            /// primary stage followed by a secondary stage.
            /// </summary>
            private void StartSportAndRecreation() {
                if (IsSurface(sportAndRecreation.Geometria)) {
                    if (IsRequested(22093, 22098)) {
                        geometryEnumerator14 = Exporter.PrimaryCheckGeometries<OT_SportIRekreacja>((CadastralObject)sportAndRecreation).GetEnumerator();
                        state = -17;
                    } else {
                        FinishObject();
                    }
                } else if (IsCurveOrPoint(sportAndRecreation.Geometria)) {
                    if (IsRequested(22097)) {
                        geometryEnumerator15 = Exporter.PrimaryCheckGeometries<OT_SportIRekreacja>((CadastralObject)sportAndRecreation).GetEnumerator();
                        state = -18;
                    } else {
                        StartSportAndRecreationSecond();
                    }
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Reached directly when 22097 is not requested, or after state -18 runs out.
            /// </summary>
            private void StartSportAndRecreationSecond() {
                if (IsRequested(22099)) {
                    geometryEnumerator16 = Exporter.SecondaryCheckGeometries<OT_SportIRekreacja>((CadastralObject)sportAndRecreation).GetEnumerator();
                    state = -19;
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Embankments are not branched by geometry kind; the single primary stage runs
            /// whenever 22106 is requested.
            /// </summary>
            private void StartEmbankment() {
                if (IsRequested(22106)) {
                    geometryEnumerator17 = Exporter.PrimaryCheckGeometries<OT_Skarpa>((CadastralObject)embankment).GetEnumerator();
                    state = -20;
                } else {
                    FinishObject();
                }
            }

            /// <summary>
            /// Clears every per-object reference, so the next object's type tests start from a
            /// clean slate and finished objects are no longer held.
            /// </summary>
            private void FinishObject() {
                unlistedBuilding = null;
                buildings = null;
                fences = null;
                communication = null;
                landDevelopment = null;
                waters = null;
                sportAndRecreation = null;
                embankment = null;
                pendingObject = null;
                currentObject = null;
                // Going back to -3 makes the loop read the next object on its next pass.
                state = -3;
            }
        }
    }
}

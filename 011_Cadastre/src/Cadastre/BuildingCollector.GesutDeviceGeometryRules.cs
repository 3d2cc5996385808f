/*
 * Scans every GESUT object in FeatureCollection and yields an Entity for each utility device whose
 * Geometria has a shape kind that its device kind does not allow, tagging the Entity with a
 * numeric rule code. The method is an iterator, so no work runs until the caller enumerates the
 * result, and filtr is read at that time rather than at the call. A null filtr runs every rule;
 * otherwise only the codes present in filtr are tested. Objects are routed by device type through
 * an if/else-if chain, so each object enters at most one branch, but inside a branch the rules are
 * separate ifs and one object can yield several entities. Each Entity carries the code, the
 * object, a message from StringTable.LookupDeviceMessage and the geometry written twice as WKT.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GMLLib2.GESUT;
using App.Text;
using Entity = Cadastre.ExportRecord;
using NetworkFeature = App.Geometry.IMapFeature;
using PointGeometry = Temporal.Point;
using CurveGeometry = Temporal.CurveGeometry;
using SurfaceGeometry = Temporal.PolygonSurface;
using SolidGeometry = Temporal.SolidGeometry;

namespace Cadastre
{
    public partial class BuildingCollector
    {
        /// <summary>
        /// 21001 - urządzenia wodociągowe o rodzaju zbiorcze ujęcie wody, przepompownia wody, skrzynka wodociągowa lub studnia kontrolna wodociągowa o geometrii innej niż punktowa
        /// 21002 - urządzenia wodociągowe o rodzaju studnia wodomierzowa o geometrii innej niż powierzchniowa
        /// 21003 - urządzenia wodociągowe o rodzaju obiekty nienależące do urządzeń o geometrii innej niż punktowa, liniowa lub powierzchniowa
        /// </summary>
        IEnumerable<Entity> Regula21001(ICollection<int> filtr)
        {
            #region 21001
            // Gate for the whole scan. With a null filtr every rule runs. With a non-null filtr
            // the loop is entered only when filtr holds at least one of the listed codes, so an
            // empty filtr, or one holding only codes from other rule groups, yields an empty
            // sequence without touching FeatureCollection. A code added to a rule below must also
            // be added here, or that rule can fire only when filtr is null.
            if (filtr == null || filtr.Contains(21001) || filtr.Contains(21002) || filtr.Contains(21003) ||
                filtr.Contains(21044) || filtr.Contains(21045) || filtr.Contains(21046) || filtr.Contains(21047) || filtr.Contains(21048) || filtr.Contains(21049) ||
                filtr.Contains(21050) || filtr.Contains(21051) || filtr.Contains(21069) || filtr.Contains(21070) || filtr.Contains(21071) ||
                filtr.Contains(21072) || filtr.Contains(21091) || filtr.Contains(21092) || filtr.Contains(21093) || filtr.Contains(21094) ||
                filtr.Contains(21115) || filtr.Contains(21116) || filtr.Contains(21137) || filtr.Contains(21138) || filtr.Contains(21139) ||
                filtr.Contains(21160) || filtr.Contains(21181))
            {
                // OfType keeps only values that are GES_ObiektGESUT instances and drops null
                // entries, so other feature kinds never reach the type tests below. Results are
                // yielded in the order FeatureCollection.Values enumerates, object by object.
                foreach (GES_ObiektGESUT obj in FeatureCollection.Values.OfType<GES_ObiektGESUT>())
                {
                    // Skips only objects that implement NetworkFeature and have a null Geometry;
                    // objects that do not implement it go on. The rules below test Geometria, read
                    // through a cast, not this Geometry property. A null Geometria fails every is
                    // test, so it counts as "other than" every allowed kind and yields an Entity
                    // whose WKT arguments are null through the ?. operator.
                    if (obj is NetworkFeature && (obj as NetworkFeature).Geometry == null) continue;

                    // Wodociagi
                    if (obj is GES_UrzadzeniaSiecWodociagowa dol)
                    {
                        #region Urzadzenia wodociągowe o rodzaju zbiorcze ujęcie wody, przepompownia wody, skrzynka wodociągowa lub studnia kontrolna wodociągowa o geometrii innej niż punktowa
                        // Rule 21001 covers DeepWell, PumpHouse, ValveGate and SimpleWell and
                        // flags anything that is not a point. A PumpHouse with a PolygonSurface
                        // Geometria yields code 21001, while the same device with a Temporal.Point
                        // yields nothing here. Because is also matches derived types, a subclass
                        // of Temporal.Point counts as a point.
                        if ((filtr == null || filtr.Contains(21001)) && ((dol.RodzajUrzadzenia == GES_RodzajUrzadzWod.DeepWell || dol.RodzajUrzadzenia == GES_RodzajUrzadzWod.PumpHouse || dol.RodzajUrzadzenia == GES_RodzajUrzadzWod.ValveGate || dol.RodzajUrzadzenia == GES_RodzajUrzadzWod.SimpleWell) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria is PointGeometry)))
                            yield return new Entity(21001, dol, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia wodociągowe o rodzaju studnia wodomierzowa o geometrii innej niż powierzchniowa
                        // Rule 21002 applies to Hydrant only and accepts only a surface. A Hydrant
                        // with point Geometria is flagged, the reverse of the point-only rule
                        // above.
                        if ((filtr == null || filtr.Contains(21002)) && (dol.RodzajUrzadzenia == GES_RodzajUrzadzWod.Hydrant && !(((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria is SurfaceGeometry)))
                            yield return new Entity(21002, dol, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia wodociągowe o rodzaju obiekty nienależące do urządzeń o geometrii innej niż punktowa, liniowa lub powierzchniowa
                        // Rule 21003 takes TechnicalDevice and allows a point, a curve or a
                        // surface, so it fires only for a solid, a null Geometria or a geometry of
                        // some other class. For example, a TechnicalDevice with a SolidGeometry
                        // yields 21003.
                        if ((filtr == null || filtr.Contains(21003)) && (dol.RodzajUrzadzenia == GES_RodzajUrzadzWod.TechnicalDevice && !(((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria is SurfaceGeometry)))
                            yield return new Entity(21003, dol, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dol).Geometria?.ToWkt());
                        #endregion
                    }

                    // Kanalizacja
                    else if (obj is GES_UrzadzeniaSiecKanalizacyjna dom)
                    {
                        #region Urzadzenia kanalizacyjne o rodzaju zbiorcze ujęcie lub oczyszczalnia ścieków o geometrii innej niż punktowa
                        // Sewer branch, rule 21044: PumpingStation or OnSiteTreatmentPlant must be
                        // a point, so a curve, surface, solid or null Geometria yields code 21044.
                        if ((filtr == null || filtr.Contains(21044)) && ((dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.PumpingStation || dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.OnSiteTreatmentPlant) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is PointGeometry)))
                            yield return new Entity(21044, dom, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia kanalizacyjne o rodzaju studnia kanalizacyjna o geometrii innej niż liniowa
                        // Rule 21045 accepts only a curve for SewerShaft, so a SewerShaft stored
                        // as a point or as a surface is flagged.
                        if ((filtr == null || filtr.Contains(21045)) && (dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.SewerShaft && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is CurveGeometry)))
                            yield return new Entity(21045, dom, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia kanalizacyjne o rodzaju kratka ściekowa lub syfon o geometrii innej niż powierzchniowa
                        // Rule 21046 accepts only a surface for SewerGrate and LinearDrain, so a
                        // LinearDrain given as a curve is flagged.
                        if ((filtr == null || filtr.Contains(21046)) && ((dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.SewerGrate || dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.LinearDrain) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is SurfaceGeometry)))
                            yield return new Entity(21046, dom, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia kanalizacyjne o rodzaju kratka ściekowa lub syfon o geometrii innej niż powierzchniowa
                        // Rule 21047 tests the same device kinds and the same surface requirement
                        // under its own code. It is reported only when 21047 is in filtr or filtr
                        // is null.
                        if ((filtr == null || filtr.Contains(21047)) && ((dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.SewerGrate || dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.LinearDrain) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is SurfaceGeometry)))
                            yield return new Entity(21047, dom, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia kanalizacyjne o rodzaju studnia wodomierzowa, studzienka ściekowa lub studnia kanalizacyjna o geometrii innej niż punktowa lub powierzchniowa
                        // Rule 21048 takes ValveGate, SepticTank and ChannelOutlet and allows a
                        // point or a surface. A SepticTank with curve Geometria passes both
                        // negated tests and yields 21048.
                        if ((filtr == null || filtr.Contains(21048)) && ((dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.ValveGate || dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.SepticTank || dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.ChannelOutlet) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is SurfaceGeometry)))
                            yield return new Entity(21048, dom, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia kanalizacyjne o rodzaju studnia wodomierzowa, studzienka ściekowa lub studnia kanalizacyjna o geometrii innej niż punktowa lub powierzchniowa
                        // Rule 21049 is evaluated independently of 21048 with the same kinds and
                        // allowed shapes. With a null filtr, a matching object therefore yields
                        // one Entity for each of the two codes.
                        if ((filtr == null || filtr.Contains(21049)) && ((dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.ValveGate || dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.SepticTank || dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.ChannelOutlet) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is SurfaceGeometry)))
                            yield return new Entity(21049, dom, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia kanalizacyjne o rodzaju obiekty nienależące do urządzeń o geometrii innej niż punktowa, liniowa lub powierzchniowa
                        // Rule 21050 flags a sewer TechnicalDevice whose Geometria is not a point,
                        // a curve or a surface, which leaves solids, null and other geometry
                        // classes.
                        if ((filtr == null || filtr.Contains(21050)) && (dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.TechnicalDevice && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is SurfaceGeometry)))
                            yield return new Entity(21050, dom, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia kanalizacyjne o rodzaju obiekty nienależące do urządzeń o geometrii innej niż punktowa, liniowa lub powierzchniowa
                        // Rule 21051 repeats the 21050 test under its own code. The two are gated
                        // separately by filtr, so either one can be selected alone.
                        if ((filtr == null || filtr.Contains(21051)) && (dom.RodzajUrzadzenia == GES_RodzajUrzadzKanal.TechnicalDevice && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria is SurfaceGeometry)))
                            yield return new Entity(21051, dom, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dom).Geometria?.ToWkt());
                        #endregion
                    }

                    // Elektroenergetyka
                    else if (obj is GES_UrzadzeniaSiecElektroenergetyczna don)
                    {
                        #region Urzadzenia elektroenergetyczne o rodzaju szafa kablowa lub obudowa pomiarowa energii elektrycznej o geometrii innej niż punktowa
                        // Power branch, rule 21069: Lamp and LightingMast must be points, so a
                        // LightingMast with a curve Geometria yields 21069.
                        if ((filtr == null || filtr.Contains(21069)) && ((don.RodzajUrzadzenia == GES_RodzajUrzadzElektr.Lamp || don.RodzajUrzadzenia == GES_RodzajUrzadzElektr.LightingMast) && !(((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria is PointGeometry)))
                            yield return new Entity(21069, don, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia elektroenergetyczne o rodzaju zbiorcze urządzenia elektroenergetyczne o geometrii innej niż punktowa lub bryłowa
                        // Rule 21070 matches only TechnicalDevice and allows a point or a solid. A
                        // TechnicalDevice with a surface yields 21070, while one with a
                        // SolidGeometry does not.
                        if ((filtr == null || filtr.Contains(21070)) && ((don.RodzajUrzadzenia == GES_RodzajUrzadzElektr.TechnicalDevice || don.RodzajUrzadzenia == GES_RodzajUrzadzElektr.TechnicalDevice) && !(((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria is SolidGeometry)))
                            yield return new Entity(21070, don, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia elektroenergetyczne o rodzaju szafa kablowa lub stacja transformatorowa o geometrii innej niż punktowa lub powierzchniowa
                        // Rule 21071 lets PowerCabinet and TransformerStation be a point or a
                        // surface, so a TransformerStation stored as a curve is flagged.
                        if ((filtr == null || filtr.Contains(21071)) && ((don.RodzajUrzadzenia == GES_RodzajUrzadzElektr.PowerCabinet || don.RodzajUrzadzenia == GES_RodzajUrzadzElektr.TransformerStation) && !(((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria is SurfaceGeometry)))
                            yield return new Entity(21071, don, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia elektroenergetyczne o rodzaju doziemne złącze kablowe o geometrii innej niż punktowa, liniowa lub powierzchniowa
                        // Rule 21072 covers EVChargingStation and allows a point, a curve or a
                        // surface. Only a solid, a null or an otherwise typed Geometria is
                        // reported.
                        if ((filtr == null || filtr.Contains(21072)) && (don.RodzajUrzadzenia == GES_RodzajUrzadzElektr.EVChargingStation && !(((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria is SurfaceGeometry)))
                            yield return new Entity(21072, don, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)don).Geometria?.ToWkt());
                        #endregion
                    }

                    // Gazownictwo
                    else if (obj is GES_UrzadzeniaSiecGazowa doo)
                    {
                        #region Urzadzenia gazowe o rodzaju zbiorcze urządzenie gazownicze o geometrii innej niż punktowa
                        // Gas branch, rule 21091: GasTank must be a point, so any other Geometria,
                        // null included, yields 21091.
                        if ((filtr == null || filtr.Contains(21091)) && ((doo.RodzajUrzadzenia == GES_RodzajUrzadzGaz.GasTank) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria is PointGeometry)))
                            yield return new Entity(21091, doo, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia gazowe o rodzaju stacja regulacyjno-pomiarowa lub główny kurek gazowy o geometrii innej niż powierzchniowa
                        // Rule 21092 requires a surface for GasStation and ValveGate. This
                        // ValveGate is a member of the gas enum, a different type from the water,
                        // sewer and heating enums that also have a ValveGate member.
                        if ((filtr == null || filtr.Contains(21092)) && ((doo.RodzajUrzadzenia == GES_RodzajUrzadzGaz.GasStation || doo.RodzajUrzadzenia == GES_RodzajUrzadzGaz.ValveGate) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria is SurfaceGeometry)))
                            yield return new Entity(21092, doo, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia gazowe o rodzaju stacja redukcyjna gazowa o geometrii innej niż punktowa lub powierzchniowa
                        // Rule 21093 lets GasCabinet be a point or a surface, so a GasCabinet with
                        // a curve Geometria is flagged.
                        if ((filtr == null || filtr.Contains(21093)) && (doo.RodzajUrzadzenia == GES_RodzajUrzadzGaz.GasCabinet && !(((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria is SurfaceGeometry)))
                            yield return new Entity(21093, doo, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia gazowe o rodzaju obiekty nienależące do urządzeń o geometrii innej niż punktowa, liniowa lub powierzchniowa
                        // Rule 21094 flags a gas TechnicalDevice only when its Geometria is not a
                        // point, a curve or a surface.
                        if ((filtr == null || filtr.Contains(21094)) && ((doo.RodzajUrzadzenia == GES_RodzajUrzadzGaz.TechnicalDevice) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria is SurfaceGeometry)))
                            yield return new Entity(21094, doo, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)doo).Geometria?.ToWkt());
                        #endregion
                    }

                    // Cieplownictwo
                    else if (obj is GES_UrzadzeniaSiecCieplownicza dop)
                    {
                        #region Urzadzenia ciepłownicze o rodzaju zbiorczy węzeł cieplny o geometrii innej niż punktowa
                        // Heating branch, rule 21115: ValveGate must be a point, so a heating
                        // ValveGate with a surface yields 21115.
                        if ((filtr == null || filtr.Contains(21115)) && ((dop.RodzajUrzadzenia == GES_RodzajUrzadzCiepl.ValveGate) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dop).Geometria is PointGeometry)))
                            yield return new Entity(21115, dop, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dop).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dop).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia ciepłownicze o rodzaju obiekty nienależące do urządzeń o geometrii innej niż punktowa lub liniowa
                        // Rule 21116 allows a TechnicalDevice to be a point or a curve. Unlike the
                        // other TechnicalDevice rules, a surface is flagged here, so a heating
                        // TechnicalDevice with PolygonSurface Geometria yields 21116.
                        if ((filtr == null || filtr.Contains(21116)) && ((dop.RodzajUrzadzenia == GES_RodzajUrzadzCiepl.TechnicalDevice) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dop).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dop).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dop).Geometria is CurveGeometry)))
                            yield return new Entity(21116, dop, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dop).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dop).Geometria?.ToWkt());
                        #endregion
                    }

                    // Telekomunikacja
                    else if (obj is GES_UrzadzeniaSiecTelekomunikacyjna doq)
                    {
                        #region Urzadzenia telekomunikacyjne o rodzaju jako powierzchnia o geometrii innej niż punktowa
                        // Telecom branch, rule 21137: TelecomPole must be a point, so a pole drawn
                        // as a curve yields 21137.
                        if ((filtr == null || filtr.Contains(21137)) && ((doq.RodzajUrzadzenia == GES_RodzajUrzadzTelekom.TelecomPole) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria is PointGeometry)))
                            yield return new Entity(21137, doq, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia telekomunikacyjne o rodzaju budowla telekomunikacyjna lub skrytka instalacyjna o geometrii innej niż punktowa lub powierzchniowa
                        // Rule 21138 lets TelecomTower and TelecomCabinet be a point or a surface,
                        // so a curve or a solid is reported.
                        if ((filtr == null || filtr.Contains(21138)) && ((doq.RodzajUrzadzenia == GES_RodzajUrzadzTelekom.TelecomTower || doq.RodzajUrzadzenia == GES_RodzajUrzadzTelekom.TelecomCabinet) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria is SurfaceGeometry)))
                            yield return new Entity(21138, doq, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria?.ToWkt());
                        #endregion

                        #region Urzadzenia telekomunikacyjne o rodzaju posiadający stopkę o geometrii innej niż punktowa, liniowa lub powierzchniowa
                        // Rule 21139 reports a telecom TechnicalDevice only when its Geometria is
                        // not a point, a curve or a surface.
                        if ((filtr == null || filtr.Contains(21139)) && ((doq.RodzajUrzadzenia == GES_RodzajUrzadzTelekom.TechnicalDevice && !(((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria is SurfaceGeometry))))
                            yield return new Entity(21139, doq, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)doq).Geometria?.ToWkt());
                        #endregion
                    }

                    // Sieci techniczne
                    else if (obj is GES_UrzadzeniaTechniczneSieciSpecjalnej dor)
                    {
                        #region Urzadzenia sieci technicznych specjalnych o rodzaju głowica nieokreślona o geometrii innej niż punktowa, liniowa lub powierzchniowa
                        // Rule 21160 applies the same three allowed shapes to TechnicalDevice in
                        // the special technical network type, so a solid or null Geometria yields
                        // 21160.
                        if ((filtr == null || filtr.Contains(21160)) && ((dor.RodzajUrzadzenia == GES_RodzajUrzadzSpecj.TechnicalDevice) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dor).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dor).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dor).Geometria is SurfaceGeometry)))
                            yield return new Entity(21160, dor, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dor).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dor).Geometria?.ToWkt());
                        #endregion
                    }

                    // Obiekt niezidentyfikowany
                    else if (obj is GES_UrzadzenieNiezidentyfikowane dos)
                    {
                        #region Obiekty niezidentyfikowane, o geometrii innej niż punktowa, liniowa lub powierzchniowa
                        // Rule 21181 has no kind test: every GES_UrzadzenieNiezidentyfikowane that
                        // reaches this branch is flagged unless its Geometria is a point, a curve
                        // or a surface. This is the last branch of the chain, so an object that
                        // matched an earlier type test never gets here.
                        if ((filtr == null || filtr.Contains(21181)) && (!(((GES_UrzadzenieZwiazaneZPrzewodami)dos).Geometria is PointGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dos).Geometria is CurveGeometry) && !(((GES_UrzadzenieZwiazaneZPrzewodami)dos).Geometria is SurfaceGeometry)))
                            yield return new Entity(21181, dos, StringTable.LookupDeviceMessage(), ((GES_UrzadzenieZwiazaneZPrzewodami)dos).Geometria?.ToWkt(), ((GES_UrzadzenieZwiazaneZPrzewodami)dos).Geometria?.ToWkt());
                        #endregion
                    }
                }
            }
            #endregion
        }
    }
}

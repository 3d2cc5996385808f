/*
 * Scans a GML source's feature collection for EGiB features with empty required attributes, or
 * with OFU, OZU and OZK values that do not fit together. It lazily yields one ExportRecord per
 * finding, tagged with a numeric issue code. The filter codes decide which checks run: null runs
 * every check, and otherwise only the listed codes are tested. Each feature type gets its own
 * pattern-matched branch. Most branches report only the first failing check, but parcels test
 * every classification entry and can yield several records. Each record carries the feature,
 * StringTable messages and the geometry key when there is one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GMLLib2;
using GMLLib2.EGiB;
using App.Text;
using App.Geometry;
using Feature = App.Geometry.IGmlClassInfo;
using GmlFile = GMLLib2.GML.Manager;

namespace Cadastre
{
    public partial class BuildingCollector
    {
        /// <summary>
        /// This is an iterator, so no feature is read until the caller enumerates the result, and
        /// each enumeration rescans the source. Calling it with no codes passes an empty array, not
        /// null, which makes every Contains test false and yields nothing; pass null to run all
        /// checks.
        /// </summary>
        private IEnumerable<ExportRecord> CollectMissingAttributeIssues(GmlFile source, params int[] filterCodes)
        {
            // Returns true only for the OZK values listed here. A null OZK, or an unlisted class
            // such as ClassIII or ClassIV, returns false, so a missing class counts as a mismatch
            // wherever this is negated.
            bool IsArableLandClass(EGB_OZK? soilClass) =>
                soilClass == EGB_OZK.ClassI || soilClass == EGB_OZK.ClassII || soilClass == EGB_OZK.ClassIIIa || soilClass == EGB_OZK.ClassIIIb || soilClass == EGB_OZK.ClassIVa || soilClass == EGB_OZK.ClassIVb || soilClass == EGB_OZK.ClassV || soilClass == EGB_OZK.ClassVI || soilClass == EGB_OZK.ClassVIz;

            // Accepts only the whole-numbered classes ClassI to ClassVI; lettered subclasses such
            // as ClassIIIa, and null, return false.
            bool IsNonArableLandClass(EGB_OZK? soilClass) =>
                soilClass == EGB_OZK.ClassI || soilClass == EGB_OZK.ClassII || soilClass == EGB_OZK.ClassIII || soilClass == EGB_OZK.ClassIV || soilClass == EGB_OZK.ClassV || soilClass == EGB_OZK.ClassVI;

            // Skips the whole scan when the filter names none of the codes this method can emit.
            // It must stay in step with the codes used in the branches below, or a requested code
            // would never be checked.
            if (filterCodes == null || filterCodes.Contains(20022) || filterCodes.Contains(20077) || filterCodes.Contains(20082) || filterCodes.Contains(20083) || filterCodes.Contains(20084) || filterCodes.Contains(20085) || filterCodes.Contains(20103) || filterCodes.Contains(20104) || filterCodes.Contains(20105) || filterCodes.Contains(20126) || filterCodes.Contains(20130) || filterCodes.Contains(20142) || filterCodes.Contains(20174) || filterCodes.Contains(20185) || filterCodes.Contains(20187))
                foreach (var featureMemberEgib in source.FeatureCollection.Values.OfType<FeatureMemberEGiB>())
                {
                    #region Budynek
                    if (featureMemberEgib is EGB_Budynek egbBudynek)
                    {
                        // Only an absent RodzajWgKST value is reported. The continue after the
                        // record and the one after the if both end work on this building, so it
                        // yields at most one record.
                        if ((filterCodes == null || filterCodes.Contains(20022)) && !egbBudynek.RodzajWgKST.HasValue)
                        {
                            // The geometry is cast to Geometry2 before the null-conditional call,
                            // so a null geometry gives a null key instead of an exception.
                            yield return new ExportRecord(20022, (Feature) egbBudynek, StringTable.aMJ(), StringTable.amj(), ((Geometry2) egbBudynek.Geometria)?.GetKey(), null, null, null);
                            continue;
                        }
                        continue;
                    }
                    #endregion
                    #region EGB_JednostkaEwidencyjna
                    if (featureMemberEgib is EGB_JednostkaEwidencyjna egbJednostkaEwidencyjna)
                    {
                        // Only null is reported; an empty NazwaWlasna string passes this check.
                        if ((filterCodes == null || filterCodes.Contains(20077)) && egbJednostkaEwidencyjna.NazwaWlasna == null)
                        {
                            yield return new ExportRecord(20077, (Feature) egbJednostkaEwidencyjna, StringTable.aNh(), StringTable.amj(), ((Geometry2) egbJednostkaEwidencyjna.Geometria)?.GetKey(), null, null, null);
                            continue;
                        }
                        continue;
                    }
                    #endregion
                    #region DzialkaEwidencyjna
                    if (featureMemberEgib is EGB_DzialkaEwidencyjna egbDzialkaEwidencyjna)
                    {
                        // Parcels are skipped entirely unless one of the four classification codes
                        // is requested.
                        if (filterCodes == null || filterCodes.Contains(20082) || filterCodes.Contains(20083) || filterCodes.Contains(20084) || filterCodes.Contains(20085))
                        {
                            // Each classification entry is judged on its own, so one parcel can
                            // yield several records that all point at the same parcel and geometry
                            // key.
                            foreach (var egbKlasouzytek in egbDzialkaEwidencyjna.Klasouzytek)
                            {
                                EGB_OFU? ofu = egbKlasouzytek.OFU;
                                EGB_OZU? ozu = egbKlasouzytek.OZU;
                                EGB_OZK? ozk = egbKlasouzytek.OZK;
                                // An entry with all three values missing yields only 20082: 20083
                                // and 20084 need one value present, and every 20085 branch needs
                                // OZU set.
                                if ((filterCodes == null || filterCodes.Contains(20082)) && !ofu.HasValue && !ozu.HasValue && !ozk.HasValue)
                                    yield return new ExportRecord(20082, (Feature) egbDzialkaEwidencyjna, StringTable.aNI(), StringTable.amj(), ((Geometry2) egbDzialkaEwidencyjna.Geometria)?.GetKey(), null, null, null);
                                // An entry with OZK but no OZU yields 20083 and never 20085,
                                // because every 20085 branch compares OZU with a concrete value.
                                if ((filterCodes == null || filterCodes.Contains(20083)) && ozk.HasValue && !ozu.HasValue)
                                    yield return new ExportRecord(20083, (Feature) egbDzialkaEwidencyjna, StringTable.alZ(), string.Format(StringTable.aNi(), ozk), ((Geometry2) egbDzialkaEwidencyjna.Geometria)?.GetKey(), null, StringTable.aNJ(), null);
                                // These checks are independent ifs, not else-ifs. Example: OFU
                                // ArableLand, OZU ArableLand and OZK null yields 20084 here and
                                // also 20085 below, because IsArableLandClass(null) is false.
                                if ((filterCodes == null || filterCodes.Contains(20084)) && ozu.HasValue && !ozk.HasValue)
                                    yield return new ExportRecord(20084, (Feature) egbDzialkaEwidencyjna, StringTable.aNj(), string.Format(StringTable.aNK(), ozu), ((Geometry2) egbDzialkaEwidencyjna.Geometria)?.GetKey(), null, StringTable.aNJ(), null);
                                if (filterCodes == null || filterCodes.Contains(20085))
                                {
                                    // The else-if chain is keyed by OZU, so at most one branch
                                    // matches and an entry yields at most one 20085 record. OFU
                                    // values such as Orchard appear in several branches and are
                                    // judged by the class set that the OZU selects. Example: OFU
                                    // Orchard, OZU PermanentPasture and OZK ClassIIIa fails the
                                    // first two OZU tests and matches the third.
                                    // IsNonArableLandClass(ClassIIIa) is false, so 20085 is
                                    // yielded. An OFU/OZU pair that no branch lists is never
                                    // reported.
                                    if ((ofu == EGB_OFU.ArableLand || ofu == EGB_OFU.Orchard || ofu == EGB_OFU.BuiltUpAgriculturalLand || ofu == EGB_OFU.LandUnderPond || ofu == EGB_OFU.LandUnderDitch || ofu == EGB_OFU.AgriculturalWoodedLand) && ozu == EGB_OZU.ArableLand && !IsArableLandClass(ozk))
                                        yield return new ExportRecord(20085, (Feature) egbDzialkaEwidencyjna, StringTable.aNk(), string.Format(StringTable.aNL(), ofu, ozu, ozk), ((Geometry2) egbDzialkaEwidencyjna.Geometria)?.GetKey(), null, StringTable.aNl(), null);
                                    else if ((ofu == EGB_OFU.Ł || ofu == EGB_OFU.Orchard || ofu == EGB_OFU.BuiltUpAgriculturalLand || ofu == EGB_OFU.LandUnderPond || ofu == EGB_OFU.LandUnderDitch || ofu == EGB_OFU.AgriculturalWoodedLand) && ozu == EGB_OZU.Ł && !IsNonArableLandClass(ozk))
                                        yield return new ExportRecord(20085, (Feature) egbDzialkaEwidencyjna, StringTable.aNk(), string.Format(StringTable.aNL(), ofu, ozu, ozk), ((Geometry2) egbDzialkaEwidencyjna.Geometria)?.GetKey(), null, StringTable.aNl(), null);
                                    else if ((ofu == EGB_OFU.PermanentPasture || ofu == EGB_OFU.Orchard || ofu == EGB_OFU.BuiltUpAgriculturalLand || ofu == EGB_OFU.LandUnderPond || ofu == EGB_OFU.LandUnderDitch || ofu == EGB_OFU.AgriculturalWoodedLand) && ozu == EGB_OZU.PermanentPasture && !IsNonArableLandClass(ozk))
                                        yield return new ExportRecord(20085, (Feature) egbDzialkaEwidencyjna, StringTable.aNk(), string.Format(StringTable.aNL(), ofu, ozu, ozk), ((Geometry2) egbDzialkaEwidencyjna.Geometria)?.GetKey(), null, StringTable.aNl(), null);
                                    else if (ofu == EGB_OFU.Forest && ozu == EGB_OZU.Forest && !IsNonArableLandClass(ozk))
                                        yield return new ExportRecord(20085, (Feature) egbDzialkaEwidencyjna, StringTable.aNk(), string.Format(StringTable.aNL(), ofu, ozu, ozk), ((Geometry2) egbDzialkaEwidencyjna.Geometria)?.GetKey(), null, StringTable.aNl(), null);
                                    else if (ofu == EGB_OFU.WoodedLand && ozu == EGB_OZU.WoodedLand && !IsNonArableLandClass(ozk))
                                        yield return new ExportRecord(20085, (Feature) egbDzialkaEwidencyjna, StringTable.aNj(), string.Format(StringTable.aNL(), ofu, ozu, ozk), ((Geometry2) egbDzialkaEwidencyjna.Geometria)?.GetKey(), null, StringTable.aNl(), null);
                                }
                            }
                            continue;
                        }
                        continue;
                    }
                    #endregion
                    #region KonturKlasyfikacyjny
                    if (featureMemberEgib is EGB_KonturKlasyfikacyjny egbKonturKlasyfikacyjny)
                    {
                        EGB_OZU? contourOzu = egbKonturKlasyfikacyjny.OZU;
                        EGB_OZK? contourOzk = egbKonturKlasyfikacyjny.OZK;
                        // The checks run in order, and the first failure ends work on this
                        // contour, so a contour missing OZU never reaches the class tests. If
                        // 20103 is filtered out, such a contour still reports nothing, because a
                        // null OZU matches none of the later OZU comparisons.
                        if ((filterCodes == null || filterCodes.Contains(20103)) && !egbKonturKlasyfikacyjny.OZU.HasValue)
                        {
                            yield return new ExportRecord(20103, (Feature) egbKonturKlasyfikacyjny, StringTable.alZ(), StringTable.amj(), ((Geometry2) egbKonturKlasyfikacyjny.Geometria)?.GetKey(), null, null, null);
                            continue;
                        }
                        // The four non-arable OZU values are checked against the whole-numbered
                        // classes; a null OZK fails that set and is reported.
                        if ((filterCodes == null || filterCodes.Contains(20104)) && (contourOzu == EGB_OZU.Ł || contourOzu == EGB_OZU.PermanentPasture || contourOzu == EGB_OZU.Forest || contourOzu == EGB_OZU.WoodedLand) && !IsNonArableLandClass(contourOzk))
                        {
                            yield return new ExportRecord(20104, (Feature) egbKonturKlasyfikacyjny, StringTable.aNj(), string.Format(StringTable.aNM(), contourOzu, contourOzk), ((Geometry2) egbKonturKlasyfikacyjny.Geometria)?.GetKey(), null, StringTable.aNm(), null);
                            continue;
                        }
                        // Example: OZU ArableLand with OZK ClassIV is flagged, because ClassIV is
                        // not in the arable set, while ClassIVa passes.
                        if ((filterCodes == null || filterCodes.Contains(20105)) && contourOzu == EGB_OZU.ArableLand && !IsArableLandClass(contourOzk))
                        {
                            yield return new ExportRecord(20105, (Feature) egbKonturKlasyfikacyjny, StringTable.aNj(), string.Format(StringTable.aNM(), contourOzu, contourOzk), ((Geometry2) egbKonturKlasyfikacyjny.Geometria)?.GetKey(), null, StringTable.aNN(), null);
                            continue;
                        }
                        continue;
                    }
                    #endregion
                    #region KonturUzytku
                    // Only a missing OFU is reported; OFU is not compared with OZU or OZK for this
                    // type.
                    if (featureMemberEgib is EGB_KonturUzytkuGruntowego egbKonturUzytkuGruntowego)
                    {
                        if ((filterCodes == null || filterCodes.Contains(20126)) && !egbKonturUzytkuGruntowego.OFU.HasValue)
                        {
                            yield return new ExportRecord(20126, (Feature) egbKonturUzytkuGruntowego, StringTable.alY(), StringTable.amj(), ((Geometry2) egbKonturUzytkuGruntowego.Geometria)?.GetKey(), null, null, null);
                            continue;
                        }
                        continue;
                    }
                    #endregion
                    #region ObiektTrwaleZwiazanyZBudynkiem
                    if (featureMemberEgib is EGB_ObiektTrwaleZwiazanyZBudynkiem trwaleZwiazanyZBudynkiem)
                    {
                        // A Stairs object without PoliliniaKierunkowa is checked first. Because
                        // this check needs the kind to be set, it can never apply together with
                        // the missing-kind check that follows.
                        if ((filterCodes == null || filterCodes.Contains(20130)) && trwaleZwiazanyZBudynkiem.RodzajObiektuZwiazanegoZBudynkiem == EGB_RodzajObiektu.Stairs && trwaleZwiazanyZBudynkiem.PoliliniaKierunkowa == null)
                        {
                            yield return new ExportRecord(20130, (Feature) trwaleZwiazanyZBudynkiem, StringTable.aNn(), StringTable.amj(), ((Geometry2) trwaleZwiazanyZBudynkiem.Geometria)?.GetKey(), null, StringTable.aNO(), null);
                            continue;
                        }
                        if ((filterCodes == null || filterCodes.Contains(20142)) && !trwaleZwiazanyZBudynkiem.RodzajObiektuZwiazanegoZBudynkiem.HasValue)
                        {
                            yield return new ExportRecord(20142, (Feature) trwaleZwiazanyZBudynkiem, StringTable.aMM(), StringTable.amj(), ((Geometry2) trwaleZwiazanyZBudynkiem.Geometria)?.GetKey(), null, null, null);
                            continue;
                        }
                        continue;
                    }
                    #endregion
                    #region OperatTechniczny
                    if (featureMemberEgib is EGB_OperatTechniczny egbOperatTechniczny)
                    {
                        if ((filterCodes == null || filterCodes.Contains(20174)) && egbOperatTechniczny.IdentyfikatorOperatuWgPZGIK == null)
                        {
                            // The geometry key is passed as null for this type, since the check
                            // never reads Geometria.
                            yield return new ExportRecord(20174, (Feature) egbOperatTechniczny, StringTable.aLx(), StringTable.amj(), null, null, null, null);
                            continue;
                        }
                        continue;
                    }
                    #endregion
                    #region PunktGraniczny
                    if (featureMemberEgib is EGB_PunktGraniczny egbPunktGraniczny)
                    {
                        // The accuracy condition is tested before the designation in source
                        // material, and each point reports only the first of the two that is
                        // missing.
                        if ((filterCodes == null || filterCodes.Contains(20185)) && !egbPunktGraniczny.SpelnienieWarunkowDokl.HasValue)
                        {
                            yield return new ExportRecord(20185, (Feature) egbPunktGraniczny, StringTable.aNo(), StringTable.amj(), ((Geometry2) egbPunktGraniczny.Geometria)?.GetKey(), null, null, null);
                            continue;
                        }
                        // Unlike the null-only checks above, this check also reports an empty
                        // designation string as missing.
                        if ((filterCodes == null || filterCodes.Contains(20187)) && string.IsNullOrEmpty(egbPunktGraniczny.OznWMaterialeZrodlowym))
                        {
                            yield return new ExportRecord(20187, (Feature) egbPunktGraniczny, StringTable.aNP(), StringTable.amj(), ((Geometry2) egbPunktGraniczny.Geometria)?.GetKey(), null, null, null);
                            continue;
                        }
                        continue;
                    }
                    #endregion
                }
        }
    }
}

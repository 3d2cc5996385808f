/*
 * Prepares a set of GML features for export and writes them to files. An instance keeps one
 * working collection, filled by the collection constructor, and a spatial index built over it. The
 * editing methods change those features in place: they link elevations to nearby utility objects,
 * shift elevations, fill missing attribute values, build technical-survey records, copy parcel
 * data from a base collection and drop non-current features. Several of these edits call
 * ZapiszJakoNowa, which re-stamps an object's version with the one CreationDate taken at
 * construction, so those changes share a single version time. The writers then split the
 * collection by feature family or by precinct, and the two methods that query geometry first wait
 * until the index is ready.
 */
using App.Text;
using GMLLib2;
using GMLLib2.BDOT500;
using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.GML;
using GMLLib2.RCN;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Gml.ParcelExport
{
    public partial class FeatureExporter
    {
        /// <summary>
        /// Working set that every method reads and edits; the writers build their output
        /// collections from its values.
        /// </summary>
        private readonly FeatureCollection WszystkieObiekty;

        /// <summary>
        /// Spatial index over the features, built on a worker thread; LinkElevationsNearObjects and
        /// WriteParcelFiles wait for it.
        /// </summary>
        private SpatialIndexing.FeatureIndex geometryContext;

        /// <summary>
        /// Leaves the spatial index null, so LinkElevationsNearObjects and WriteParcelFiles need an
        /// instance made with the collection constructor.
        /// </summary>
        public FeatureExporter()
        {
            this.geometryContext = null;
            // Taken once, so every version stamp and every operat created by this instance carries
            // the same timestamp.
            this.CreationDate = DateTime.Now;
            this.WszystkieObiekty = new FeatureCollection();
        }

        /// <summary>
        /// Works on the features of a loaded collection (the same objects, so the edits reach the
        /// model) and indexes their geometry.
        /// </summary>
        public FeatureExporter(FeatureCollection obiekty) : this()
        {
            this.WszystkieObiekty.AddFeatures(obiekty.Values);
            this.geometryContext = new SpatialIndexing.FeatureIndex(this.WszystkieObiekty);
        }

        readonly DateTime CreationDate;

        /// <summary>
        /// Spins until the index reports ready; it must run before anything reads NtsGeometries or
        /// SpatialIndex.
        /// </summary>
        void WaitForSpatialIndex()
        {
            while (!this.geometryContext.SpatialIndexReady)
            {
            };
        }

        /// <summary>
        /// Turns an edited object into a new version: the previous version start becomes the object
        /// start, and the version start and identifier version become CreationDate. A second call
        /// on the same object sets StartObiekt to CreationDate, because the first call already
        /// wrote CreationDate into StartWersjaObiekt; callers therefore stamp each object once.
        /// </summary>
        void ZapiszJakoNowa(Temporal.ITemporalVersion obiekt)
        {
            obiekt.StartObiekt = obiekt.StartWersjaObiekt;
            obiekt.StartWersjaObiekt = CreationDate;
            obiekt.IdIIP.WersjaId = CreationDate;
            // The identifier is regenerated only when the object already had one; the GML id is
            // always regenerated from the updated IdIIP.
            if (obiekt.Identifier != null)
                obiekt.Identifier = obiekt.IdIIP.GetIdentifier(true);
            obiekt.GmlId = obiekt.IdIIP.ResolveLocalId(true);
        }

        /// <summary>
        /// Links each elevation that no utility object references yet to every utility object whose
        /// geometry meets a buffer of przesuniecie around the elevation, in the geometry's units
        /// (0.1 by default).
        /// </summary>
        public void LinkElevationsNearObjects(double przesuniecie = 0.1)
        {
            WaitForSpatialIndex();
            // Existing elevation and presentation links are switched to simple xlinks first, so
            // old and new links are written the same way.
            foreach (var ges in this.WszystkieObiekty.Values.OfType<GES_ObiektGESUT>())
                ges.RzednaObiektu.ForEach(r => r.XLink.Type = XLinkType.simple);
            foreach (var pg in this.WszystkieObiekty.Values.OfType<GMLLib2.GESUT.PrezentacjaGraficzna>())
                pg.ObiektPrzedstawiany.XLink.Type = XLinkType.simple;
            // An elevation counts as unlinked when none of its incoming references is a GESUT
            // object; elevations that are already linked are not matched again.
            var rzedneBezObiektow = this.WszystkieObiekty.Values
                .OfType<GES_Rzedna>()
                .Where(e => !e.IncomingReferences.Any(or => or is GES_ObiektGESUT));
            var wersjonowane = new HashSet<GES_ObiektGESUT>();
            foreach (var r in rzedneBezObiektow)
            {
                var geom = this.geometryContext.NtsGeometries[r.Id];
                var bufor = geom.Buffer(przesuniecie);
                // The envelope query is only a coarse filter; the Intersects test keeps the
                // geometries that really meet the buffer, and UserData leads back to the feature
                // that owns each geometry.
                var sasiedniObiekty = this
                    .geometryContext.SpatialIndex.Query(bufor.EnvelopeInternal)
                    .Where(o => o.Intersects(bufor))
                    .Select(g => g.UserData)
                    .OfType<GES_ObiektGESUT>();
                // An elevation that touches several objects is linked to each of them. Each linked
                // object is stamped as a new version only once, however many elevations it gets.
                foreach (var obiekt in sasiedniObiekty)
                {
                    obiekt.RzednaObiektu.Add(
                        new GMLLib2.GML.Reference<GES_ObiektGESUT, GES_Rzedna>(obiekt, r, XLinkType.simple, null, true)
                        );
                    if (wersjonowane.Add(obiekt))
                        ZapiszJakoNowa(obiekt);
                }
            }
        }

        /// <summary>
        /// Adds przesuniecie to the main, bottom and top elevation values of every GESUT and
        /// BDOT500 elevation. Each present value is replaced by a new UnitValue with the same unit
        /// and precision; for example, 102.35 shifted by 0.5 becomes 102.85. Absent values stay
        /// absent.
        /// </summary>
        public void ShiftElevations(double przesuniecie)
        {
            foreach (var o in WszystkieObiekty.Values)
            {
                // The cast requires every value in the collection to be a FeatureMember; any other
                // type throws InvalidCastException.
                var fm = (FeatureMember)o;
                // GESUT
                if (fm is GES_Rzedna rGes)
                {
                    if (rGes.Rzedna?.Value != null)
                        rGes.Rzedna = new App.Geometry.UnitValue(
                            rGes.Rzedna.Value + przesuniecie,
                            rGes.Rzedna.Uom,
                            rGes.Rzedna.Precyzja);
                    if (rGes.RzednaDolu?.Value != null)
                        rGes.RzednaDolu = new App.Geometry.UnitValue(
                            rGes.RzednaDolu.Value + przesuniecie,
                            rGes.RzednaDolu.Uom,
                            rGes.RzednaDolu.Precyzja);
                    if (rGes.RzednaGory?.Value != null)
                        rGes.RzednaGory = new App.Geometry.UnitValue(
                            rGes.RzednaGory.Value + przesuniecie,
                            rGes.RzednaGory.Uom,
                            rGes.RzednaGory.Precyzja);
                    // Presentation labels are rebuilt after the shift, so they show the new
                    // values. When a top or bottom value exists, both go into a format string as
                    // the two arguments; otherwise the label is the main value, or null if there
                    // is none.
                    foreach (var pg in rGes.IncomingReferences.OfType<GMLLib2.GESUT.PrezentacjaGraficzna>())
                    {
                        if (rGes.RzednaGory != null || rGes.RzednaDolu != null)
                            pg.Name = string.Format(StringTable.FirstString(), rGes.RzednaGory, rGes.RzednaDolu);
                        else
                            pg.Name = rGes.Rzedna?.ToString();
                    }
                    // Every GESUT elevation is re-stamped, even one with no value to shift.
                    ZapiszJakoNowa(rGes);
                }
                // BDOT
                else if (fm is OT_Rzedna rBdot)
                {
                    if (rBdot.Rzedna?.Value != null)
                        rBdot.Rzedna = new App.Geometry.UnitValue(
                            rBdot.Rzedna.Value + przesuniecie,
                            rBdot.Rzedna.Uom,
                            rBdot.Rzedna.Precyzja);
                    foreach (var pg in rBdot.IncomingReferences
                        .OfType<GMLLib2.BDOT500.PrezentacjaGraficzna>())
                        pg.Name = rBdot.Rzedna?.ToString();
                    // Every BDOT500 elevation is re-stamped as well, even one with no value to
                    // shift.
                    ZapiszJakoNowa(rBdot);
                }
            }
        }

        /// <summary>
        /// Gives fixed defaults to attributes that are missing on utility, elevation, topographic,
        /// building and transport objects, then makes the listed reference links simple xlinks.
        /// </summary>
        public void FillDefaultValues()
        {
            foreach (var objGESUT in this
                .WszystkieObiekty.Values
                .OfType<Temporal.ITemporalVersion>())
            {
                // Set when at least one attribute was filled, so an object is re-stamped once
                // however many defaults it got, and not at all when nothing was missing.
                var poprawki = false;
                if (objGESUT is GES_ObiektGESUT ges)
                {
                    if (!ges.Status.HasValue)
                    {
                        ges.Status = GES_Status.Planned;
                        poprawki = true;
                    }
                    if (!ges.Zrodlo.HasValue)
                    {
                        ges.Zrodlo = GES_Zrodlo.Other;
                        poprawki = true;
                    }
                    if (!ges.Eksploatacja.HasValue)
                    {
                        ges.Eksploatacja = GES_Eksploatacja.Active;
                        poprawki = true;
                    }
                }
                // The type checks are separate ifs, not an else chain, so an object that matches
                // several types gets every default that applies.
                if (objGESUT is GES_UrzadzenieZwiazaneZPrzewodami urzpl)
                {
                    if (!urzpl.KsztaltUrzadzenia.HasValue)
                    {
                        urzpl.KsztaltUrzadzenia = GES_KsztaltUrzadz.Undetermined;
                        poprawki = true;
                    }
                }
                if (objGESUT is GES_InneUrzadzeniaTowarzyszace urztp)
                {
                    if (!urztp.KsztaltUrzadzenia.HasValue)
                    {
                        urztp.KsztaltUrzadzenia = GES_KsztaltUrzadz.Undetermined;
                        poprawki = true;
                    }
                }
                if (objGESUT is GES_PrzewodTelekomunikacyjny przt)
                {
                    if (!przt.Wiazka.HasValue)
                    {
                        przt.Wiazka = false;
                        poprawki = true;
                    }
                }
                // Rzedne
                if (objGESUT is GES_Rzedna rg)
                {
                    if (!rg.Zrodlo.HasValue)
                    {
                        rg.Zrodlo = GES_Zrodlo.Other;
                        poprawki = true;
                    }
                }
                // BDOT
                if (objGESUT is OT_ObiektBDOT500 bobj)
                {
                    if (!bobj.Zrodlo.HasValue)
                    {
                        bobj.Zrodlo = OT_Zrodlo.Vectorization;
                        poprawki = true;
                    }
                }
                // Budynki
                if (objGESUT is OT_BudynekNiewykazanyWEGIB bs)
                {
                    if (!bs.RodzajKST.HasValue)
                    {
                        bs.RodzajKST = OT_RodzajWgKST.NonResidentialBuilding;
                        poprawki = true;
                    }
                }
                // Komunikacja
                if (objGESUT is OT_Komunikacja k)
                {
                    // Surface and position defaults are filled only for carriageway transport
                    // objects; other kinds keep missing values.
                    if (
                        (k.RodzajObiektu == OT_RodzajKomunikacja.Carriageway)
                        ||
                        (k.RodzajObiektu == OT_RodzajKomunikacja.Carriageway)
                        )
                    {
                        if (!k.RodzajNawierzchni.HasValue)
                        {
                            k.RodzajNawierzchni = OT_RodzajNawierzchni.OtherSurface;
                            poprawki = true;
                        }
                        if (!k.Polozenie.HasValue)
                        {
                            k.Polozenie = OT_PolozenieCiaguKomunikacyjnego.naPowierzchniGruntu;
                            poprawki = true;
                        }
                    }
                }
                // update
                if (poprawki)
                    ZapiszJakoNowa(objGESUT);
            }
            // aktualizacja referencji
            // PrezentacjaGraficzna
            foreach (var pg in this.WszystkieObiekty.Values.OfType<GMLLib2.BDOT500.PrezentacjaGraficzna>())
                if (pg.ObiektPrzedstawiany?.XLink != null)
                    pg.ObiektPrzedstawiany.XLink.Type = XLinkType.simple;
            // Only links that already carry an XLink are changed; references without one are
            // skipped.
            foreach (var pg in this.WszystkieObiekty.Values.OfType<OT_BlokBudynku>())
                if (pg.BlokZBudynkiem?.XLink != null)
                    pg.BlokZBudynkiem.XLink.Type = XLinkType.simple;
            foreach (var pg in this.WszystkieObiekty.Values.OfType<OT_ObiektTrwaleZwiazanyZBudynkami>())
                if (pg.BudynekZObiektami?.XLink != null)
                    pg.BudynekZObiektami.XLink.Type = XLinkType.simple;
            // Prezentacje
            foreach (var pg in this.WszystkieObiekty.Values.OfType<GMLLib2.GESUT.PrezentacjaGraficzna>())
                if (pg.ObiektPrzedstawiany?.XLink != null)
                    pg.ObiektPrzedstawiany.XLink.Type = XLinkType.simple;
            // Rzedne
            foreach (var ges in this.WszystkieObiekty.Values.OfType<GES_ObiektGESUT>())
                foreach (var gesR in ges.RzednaObiektu)
                    if (gesR.XLink != null)
                        gesR.XLink.Type = XLinkType.simple;
        }

        /// <summary>
        /// Creates one technical-survey (operat) record for each distinct survey number found on
        /// boundary points and links each such point to it. For example, three points numbered
        /// "P.1" and one numbered "P.2" produce two records, and the first three points share the
        /// first one.
        /// </summary>
        public void AssignTechnicalOperats()
        {
            var operaty = new Dictionary<string, EGB_OperatTechniczny>();
            foreach (var pgr in this
                .WszystkieObiekty.Values
                .OfType<EGB_PunktGraniczny>())
            {
                EGB_OperatTechniczny operat = null;
                var numerOperatu = pgr.NumerOperatuTechnicznego;
                // Points with no number are skipped and keep whatever operat links they already
                // had.
                if (string.IsNullOrEmpty(numerOperatu))
                    continue;
                if (operaty.ContainsKey(numerOperatu))
                    operat = operaty[numerOperatu];
                else
                {
                    // A new record gets a fresh GUID local id, the namespace of the first point
                    // seen with that number, and CreationDate for every date.
                    operat = new EGB_OperatTechniczny(
                        new EGB_IdentyfikatorIIP(
                            Guid.NewGuid().ToString(),
                            pgr.IdIIP.PrzestrzenNazw,
                            CreationDate
                            ),
                        CreationDate,
                        CreationDate,
                        CreationDate,
                        pgr.NumerOperatuTechnicznego,
                        null,
                        null,
                        null,
                        null
                        );
                    operaty.Add(numerOperatu, operat);
                }
                // The point's existing operat links are replaced, not added to.
                pgr.OperatTechniczny2.Clear();
                pgr.OperatTechniczny2.Add(new GMLLib2.GML.Reference<EGB_OgolnyObiekt, EGB_OperatTechniczny>(
                    pgr, operat, XLinkType.simple, null, true));
            }
            // The new records join the working set only after the loop, so the collection being
            // enumerated is not changed while the loop runs.
            this.WszystkieObiekty.AddFeatures(operaty.Values);
        }

        /// <summary>
        /// Copies area, area precision and land-use classes from the current parcels in baza to the
        /// current parcels here that have the same parcel id. Parcels with no match in baza are
        /// left as they are.
        /// </summary>
        public void AssignParcelData(FeatureCollection baza)
        {
            // ToDictionary throws when two current parcels in baza share an IdDzialki, or when an
            // id is null.
            var obrebyZDanymi = baza.Values.OfType<EGB_DzialkaEwidencyjna>()
                .Where(o => o.Aktualny)
                .ToDictionary(
                    o => o.IdDzialki,
                    o =>
                    o);
            var dzialkiBezKlasouzytkow = this
                .WszystkieObiekty.Values
                .OfType<EGB_DzialkaEwidencyjna>()
                .Where(o => o.Aktualny);
            foreach (var d in dzialkiBezKlasouzytkow)
            {
                if (!obrebyZDanymi.ContainsKey(d.IdDzialki))
                    continue;
                var dzialka = obrebyZDanymi[d.IdDzialki];
                d.PoleEwidencyjne = dzialka.PoleEwidencyjne;
                d.DokladnoscReprezentacjiPola = dzialka.DokladnoscReprezentacjiPola;
                // The land-use list is cleared and refilled from the base parcel, so the classes
                // are replaced rather than merged.
                d.Klasouzytek.Clear();
                d.Klasouzytek.AddRange(
                    dzialka.Klasouzytek
                    );
            }
        }


        #region Zapis do plików GML
        /// <summary>
        /// Writes up to four files next to path, one for each feature family (EGiB, BDOT500, GESUT,
        /// RCN). Each name is the base name plus a family suffix plus the original extension, so
        /// "dir\data.gml" becomes "dir\data" + suffix + ".gml".
        /// </summary>
        public void WriteGmlFiles(string path)
        {
            var znacznik = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + StringTable.SecondString() + Path.GetExtension(path));
            var ot = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + StringTable.ThirdString() + Path.GetExtension(path));
            var ges = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + StringTable.FourthString() + Path.GetExtension(path));
            var rcn = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + StringTable.FifthString() + Path.GetExtension(path));
            var zn = new Manager(new FeatureCollection(this
                    .WszystkieObiekty.Values.OfType<FeatureMemberEGiB>()
                    )
                );
            // A family with no features produces no file.
            if (zn.FeatureCollection.Count > 0)
                zn.ZapiszGml(znacznik);
            var otk = new Manager(new FeatureCollection(this
                    .WszystkieObiekty.Values.OfType<FeatureMemberBDOT500>()
                    )
                );
            if (otk.FeatureCollection.Count > 0)
                otk.ZapiszGml(ot);
            var gesk = new Manager(new FeatureCollection(this
                    .WszystkieObiekty.Values.OfType<FeatureMemberGESUT>()
                    )
                );
            if (gesk.FeatureCollection.Count > 0)
                gesk.ZapiszGml(ges);
            var rcnk = new Manager(new FeatureCollection(this
                    .WszystkieObiekty.Values.OfType<FeatureMemberRCN>()
                    )
                );
            if (rcnk.FeatureCollection.Count > 0)
                rcnk.ZapiszGml(rcn);
        }
        #endregion

        /// <summary>
        /// Writes one GML file per precinct id. Each file holds the precinct, the features linked
        /// to it, and the non-EGiB features whose geometry intersects it.
        /// </summary>
        public void WriteParcelFiles(string nazwaPlikuZrodlowego)
        {
            // Same wait as WaitForSpatialIndex; the precinct geometries below come from the index.
            while (!this.geometryContext.SpatialIndexReady)
            {
            };
            var podzial = new Dictionary<string, FeatureCollection>();
            foreach (var obreb in this
                                .WszystkieObiekty.Values
                                .OfType<EGB_ObrebEwidencyjny>())
            {
                var id = obreb.IdObrebu;
                // Precincts that share an IdObrebu share one collection and therefore end up in
                // one file.
                if (!podzial.ContainsKey(id))
                    podzial.Add(id, new FeatureCollection());
                var obiekty = podzial[id];
                obiekty.AddFeature(obreb.LokalizacjaObrebu?.TargetObject, true);
                // Adds the precinct and everything that refers to it, directly or through a chain
                // of references (see EnumerateReferencedFeatures).
                obiekty.AddFeatures(EnumerateReferencedFeatures(obreb));
                // punkty graniczne wskazujace na obreb
                foreach (var pg in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_PunktGraniczny>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(pg, true);
                // pomieszczenie przynalezne do lokalu
                foreach (var ppl in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_PomieszczeniePrzynalezneDoLokalu>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(ppl, true);
                // malzenstwo
                foreach (var ms in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_Malzenstwo>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(ms, true);
                // EGB_WspolnotaGruntowa
                foreach (var wg in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_WspolnotaGruntowa>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(wg, true);
                // EGB_PodmiotGrupowy
                foreach (var pgr in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_PodmiotGrupowy>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(pgr, true);
                // EGB_OsobaFizyczna
                foreach (var of in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_OsobaFizyczna>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(of, true);
                // EGB_Instytucja
                foreach (var ins in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_Instytucja>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(ins, true);
                // EGB_AdresNieruchomosci
                foreach (var adrn in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_AdresNieruchomosci>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(adrn, true);
                // EGB_AdresPodmiotu
                foreach (var adrp in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_AdresPodmiotu>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(adrp, true);
                // EGB_Zmiana
                foreach (var z in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_Zmiana>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(z, true);
                // EGB_Dokument
                foreach (var dok in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_Dokument>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(dok, true);
                // operat techniczny
                foreach (var oper in this
                    .WszystkieObiekty.Values
                    .OfType<EGB_OperatTechniczny>()
                    .Where(pg => pg.IncomingReferences.Any(oo => obiekty.ContainsFeature(oo.Id)))
                    )
                    obiekty.AddFeature(oper, true);
                // geometrie przeciete z obrebem, poza obiektami EGiB
                var geometria = this.geometryContext.NtsGeometries[obreb.Id];
                // EGiB features are excluded here; they enter a precinct file only through
                // references. Other features are added when their geometry really intersects the
                // precinct, so a feature that crosses two precincts is written to both files.
                foreach (
                    var sasiednieGeom in this
                        .geometryContext.SpatialIndex.Query(geometria.EnvelopeInternal)
                        .Where(g => !(g.UserData is FeatureMemberEGiB))
                        )
                {
                    if (sasiednieGeom.Intersects(geometria))
                        podzial[id].AddFeature(sasiednieGeom.UserData as FeatureMember, true);
                }
            }
            // zapis plikow
            foreach (var podziel in podzial)
            {
                // A file name is the base name plus a suffix, the precinct id and the original
                // extension; for example, id "0001" with "data.gml" gives "data" + suffix +
                // "0001.gml".
                var zawartosc = (new Manager(podziel.Value));
                zawartosc.ZapiszGml(Path.Combine(
                    Path.GetDirectoryName(nazwaPlikuZrodlowego),
                    string.Concat(Path.GetFileNameWithoutExtension(nazwaPlikuZrodlowego), StringTable.SixthString(), podziel.Key, Path.GetExtension(nazwaPlikuZrodlowego))
                ));
            }
        }

        #region Naprawa wersjonowania
        /// <summary>
        /// Removes every versioned feature whose Aktualny flag is false from the working set and
        /// returns the result of RemoveFeatures.
        /// </summary>
        public int CountNotCurrent()
        {
            // Materialized with ToList so the filter is finished before the collection it reads
            // from is changed.
            var karyGlowne = WszystkieObiekty.Values.OfType<Temporal.ITemporalVersion>()
                .Where(o => !o.Aktualny)
                .ToList();
            return WszystkieObiekty.RemoveFeatures(karyGlowne);
        }
        #endregion Naprawa wersjonowania

        /// <summary>
        /// Walks the reference graph depth-first from obiekt. It yields obiekt itself and then each
        /// incoming reference: a referenceable one is followed recursively, any other is yielded as
        /// it is. A feature reachable along several paths is yielded once for each path.
        /// </summary>
        internal static IEnumerable<App.Geometry.IGmlClassInfo> EnumerateReferencedFeatures(App.Geometry.IGmlReferenceable obiekt)
        {
            yield return obiekt;
            foreach (var odwolanie in obiekt.IncomingReferences)
            {
                if (odwolanie is App.Geometry.IGmlReferenceable zrodlo)
                {
                    foreach (var powiazany in EnumerateReferencedFeatures(zrodlo))
                        yield return powiazany;
                }
                else
                    yield return odwolanie;
            }
        }
    }
}

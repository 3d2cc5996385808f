/*
 * Reads a boundary point from its GML element, checks its required members and writes it back; the
 * base object class receives the same element. The constructor fills the point id, a single Point
 * geometry, three coded enums and two optional strings. Unexpected elements are recorded in the
 * inherited bledy list. Geom wraps the point for callers that work on geometry collections, and
 * Label and ToString build text from idPunktu. CheckConstraints joins base and geometry errors
 * with checks on the required members, and ToXml appends the members under the renamed base
 * element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;

namespace GMLLib.EGiB.PunktGraniczny
{
    /// <summary>
    /// Punkt graniczny: a point of a parcel, precinct or unit boundary, with its data source,
    /// position error and marking.
    /// </summary>
    public class EGB_PunktGraniczny : EGiB.OgolnyObiekt.EGB_OgolnyObiekt, IGeom
    {
        private string idPunktu;
        private Point geometria;
        private EGB_ZrodloDanychZRD? zrodloDanychZRD;
        private EGB_BladPolozeniaWzgledemOsnowy? bladPolozeniaWzgledemOsnowy;
        private EGB_KodStabilizacji? kodStabilizacji;
        private string oznWMaterialeZrodlowym;
        private string dodatkoweInformacje;

        /// <summary>
        /// A new collection is built on each access, holding one item when geometria is set and
        /// none otherwise, so it is never null.
        /// </summary>
        public GeometryCollection Geom => geometria != null ? new GeometryCollection { geometria } : new GeometryCollection();

        /// <summary>
        /// The point number, the part of idPunktu after the last dot.
        /// </summary>
        public new string Label => idPunktu?.Split('.').Last();

        public string IdPunktu { get => idPunktu; set => idPunktu = value; }
        public Point Geometria { get => geometria; set => geometria = value; }
        public EGB_ZrodloDanychZRD? ZrodloDanychZRD { get => zrodloDanychZRD; set => zrodloDanychZRD = value; }
        public EGB_BladPolozeniaWzgledemOsnowy? BladPolozeniaWzgledemOsnowy { get => bladPolozeniaWzgledemOsnowy; set => bladPolozeniaWzgledemOsnowy = value; }
        public EGB_KodStabilizacji? KodStabilizacji { get => kodStabilizacji; set => kodStabilizacji = value; }
        public string OznWMaterialeZrodlowym { get => oznWMaterialeZrodlowym; set => oznWMaterialeZrodlowym = value; }
        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        public EGB_PunktGraniczny(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil-reason slot shared by every read below; whatever it holds after reading is
            // not stored.
            NilReason? nilReason = null;

            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // These names are skipped without an error so they never reach the default
                    // branch; the base constructor receives the same element.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        break;
                    case "idPunktu": idPunktu = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "geometria":
                        // Each child of geometria is examined. A Point replaces any earlier one,
                        // so with two Points the last is kept. Any other geometry is reported and
                        // leaves geometria unchanged.
                        foreach (var geomXml in item.ChildNodes.OfType<XmlElement>())
                        {
                            if (geomXml.LocalName == "Point")
                                geometria = new Point(geomXml, ref nilReason, ref bledy, true, true, false);
                            else
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42000), this, nameof(geometria), geomXml.Name));
                        }
                        break;
                    case "zrodloDanychZRD": zrodloDanychZRD = (EGB_ZrodloDanychZRD?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "bladPolozeniaWzgledemOsnowy": bladPolozeniaWzgledemOsnowy = (EGB_BladPolozeniaWzgledemOsnowy?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "kodStabilizacji": kodStabilizacji = (EGB_KodStabilizacji?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "oznWMaterialeZrodlowym": oznWMaterialeZrodlowym = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "dodatkoweInformacje": dodatkoweInformacje = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    default:
                        // An unknown child is recorded in the inherited list with its element
                        // name, and reading continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42007), this, nameof(EGB_PunktGraniczny), item.Name)); break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // This local list shadows the inherited bledy field, so these results are returned and
            // not stored on the object.
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Geometry errors are gathered only when a point exists; a missing point gives one
            // missing-geometry error on the next line instead.
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42001), this, nameof(geometria), ""));
            if (idPunktu == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42002), this, nameof(idPunktu), ""));
            // A null id and an id read as the empty string are reported under different codes, so
            // an empty element is not counted as missing.
            if (idPunktu != null && idPunktu == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42006), this, nameof(idPunktu), ""));
            // Each of the three enums is required, and each one missing adds its own error, so a
            // point with none of them set gets three errors.
            if (!zrodloDanychZRD.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42003), this, nameof(zrodloDanychZRD), ""));
            if (!bladPolozeniaWzgledemOsnowy.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42004), this, nameof(bladPolozeniaWzgledemOsnowy), ""));
            if (!kodStabilizacji.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42005), this, nameof(kodStabilizacji), ""));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var result = base.ToXml(xmlDocument, migrateMode);
            XmlElement parent = (XmlElement)result.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            parent = parent.RenameNode("egb:EGB_PunktGraniczny", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // Required members are appended without a guard; only the two optional strings are
            // skipped when null.
            parent.AppendXmlElement("egb:idPunktu", idPunktu);
            parent.AppendXmlElement("egb:geometria", geometria);
            parent.AppendXmlElement("egb:zrodloDanychZRD", zrodloDanychZRD);
            parent.AppendXmlElement("egb:bladPolozeniaWzgledemOsnowy", bladPolozeniaWzgledemOsnowy);
            parent.AppendXmlElement("egb:kodStabilizacji", kodStabilizacji);
            if (oznWMaterialeZrodlowym != null) parent.AppendXmlElement("egb:oznWMaterialeZrodlowym", oznWMaterialeZrodlowym);
            if (dodatkoweInformacje != null) parent.AppendXmlElement("egb:dodatkoweInformacje", dodatkoweInformacje);

            return result;
        }

        public override string ToString()
        {
            // A null id gives an empty string here, while Label would give null. With id 1.2.345,
            // this returns 1.2.345 and Label returns 345.
            return idPunktu ?? "";
        }
    }
}

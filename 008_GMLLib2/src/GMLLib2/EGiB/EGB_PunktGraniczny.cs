/*
 * Models a boundary point as a register object that also serves as a map feature. The point
 * geometry is exposed twice, once typed as Point and once through the generic map geometry. Label
 * and KodKarto derive the map label and the cartographic code from the id and the stabilisation
 * kind: an id such as "a.b.17" labels as "17", an id without dots labels as itself, and a point
 * with no stabilisation kind gets the EGPG code. The point is read from a GML element after the
 * base has read its share, validated on top of the base errors, and written by renaming the base
 * element and appending its own fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// Punkt graniczny: a boundary point of parcels, precincts and register units.
    /// </summary>
    public class EGB_PunktGraniczny : EGB_OgolnyObiekt, IMapFeature, IEntrySource
    {
        private Point geometria;
        private string idPunktu;
        private EGB_SposobPozyskania? sposobPozyskania;
        private EGB_SpelnienieWarunkowDokladnosciowych? spelnienieWarunkowDokl;
        private EGB_KodStabilizacji? rodzajStabilizacji;
        private string oznWMaterialeZrodlowym;
        private string numerOperatuTechnicznego;
        private string dodatkoweInformacje;

        public override string NazwaKlasy => "EGB_PunktGraniczny";

        public Point Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// The setter casts, so assigning any geometry that is not a Point throws
        /// InvalidCastException, while null passes through.
        /// </summary>
        public Geometry2 Geometry { get => geometria; set => geometria = (Point)value; }

        /// <summary>
        /// A new collection is built on every read, holding the point or nothing when no geometry
        /// is set; changing that collection does not change the stored point.
        /// </summary>
        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection { geometria };

        /// <summary>
        /// The part of the id after its last dot.
        /// </summary>
        public string Label => idPunktu?.Split('.').Last();

        /// <summary>
        /// Stabilised and unstabilised points have codes of their own.
        /// </summary>
        public KodKarto? KodKarto => rodzajStabilizacji == null ? GML.Geometry.KodKarto.EGPG : rodzajStabilizacji == EGB_KodStabilizacji.niestabilizowany ? GML.Geometry.KodKarto.EGPGN : GML.Geometry.KodKarto.EGPGS;

        public string IdPunktu { get => idPunktu; set => idPunktu = value; }

        public EGB_SposobPozyskania? SposobPozyskania { get => sposobPozyskania; set => sposobPozyskania = value; }

        public EGB_SpelnienieWarunkowDokladnosciowych? SpelnienieWarunkowDokl { get => spelnienieWarunkowDokl; set => spelnienieWarunkowDokl = value; }

        public EGB_KodStabilizacji? RodzajStabilizacji { get => rodzajStabilizacji; set => rodzajStabilizacji = value; }

        public string OznWMaterialeZrodlowym { get => oznWMaterialeZrodlowym; set => oznWMaterialeZrodlowym = value; }

        public string NumerOperatuTechnicznego { get => numerOperatuTechnicznego; set => numerOperatuTechnicznego = value; }

        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        /// <summary>
        /// The geometry and the coded attributes are stored as given; GetEntries later checks only
        /// the id and the capture method.
        /// </summary>
        public EGB_PunktGraniczny(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, Point geometria, string idPunktu, EGB_SpelnienieWarunkowDokladnosciowych? spelnienieWarunkowDokl, EGB_KodStabilizacji? rodzajStabilizacji,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            EGB_SposobPozyskania? sposobPozyskania = null, string oznWMaterialeZrodlowym = null, string numerOperatuTechnicznego = null, string dodatkoweInformacje = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            this.geometria = geometria;
            this.idPunktu = idPunktu;
            this.sposobPozyskania = sposobPozyskania;
            this.spelnienieWarunkowDokl = spelnienieWarunkowDokl;
            this.rodzajStabilizacji = rodzajStabilizacji;
            this.oznWMaterialeZrodlowym = oznWMaterialeZrodlowym;
            this.numerOperatuTechnicznego = numerOperatuTechnicznego;
            this.dodatkoweInformacje = dodatkoweInformacje;
        }

        public EGB_PunktGraniczny(XmlElement element) : base(element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "geometria":
                            // The geometry is built from the wrapper's first child node; if that
                            // node is not an element, Point receives null.
                            geometria = new Point(child.FirstChild as XmlElement);
                            break;
                        case "idPunktu":
                            // An empty id element gives an empty string, which GetEntries reports
                            // like a missing id.
                            idPunktu = child.InnerTextOrEmpty();
                            break;
                        case "sposobPozyskania":
                            sposobPozyskania = child.ParseEnumValue<EGB_SposobPozyskania>();
                            break;
                        case "spelnienieWarunkowDokl":
                            spelnienieWarunkowDokl = child.ParseEnumValue<EGB_SpelnienieWarunkowDokladnosciowych>();
                            break;
                        case "rodzajStabilizacji":
                            rodzajStabilizacji = child.ParseEnumValue<EGB_KodStabilizacji>();
                            break;
                        case "oznWMaterialeZrodlowym":
                            oznWMaterialeZrodlowym = child.InnerTextOrEmpty();
                            break;
                        case "numerOperatuTechnicznego":
                            numerOperatuTechnicznego = child.InnerTextOrEmpty();
                            break;
                        case "dodatkoweInformacje":
                            dodatkoweInformacje = child.InnerTextOrEmpty();
                            break;
                    }
        }

        /// <summary>
        /// The point's id and its way of capture are required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors come first, re-sourced to this point, then code 80 for a missing or
            // empty id and 81 for a missing capture method; the geometry is not checked.
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            if (string.IsNullOrEmpty(idPunktu))
                yield return new ValidationError(80, this, nameof(IdPunktu), "Brak identyfikatora punktu granicznego.");
            if (!sposobPozyskania.HasValue)
                yield return new ValidationError(81, this, nameof(SposobPozyskania), "Brak sposobu pozyskania punktu.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = base.ToXmlElement(document);
            // The first EGB_OgolnyObiekt element of the base output is renamed, and the returned
            // node takes the appends.
            XmlElement dane = (XmlElement)element.GetElementsByTagName("EGB_OgolnyObiekt")[0];
            dane = (XmlElement)dane.RenameElement("egb:EGB_PunktGraniczny", Resources.NS);
            // The geometry, the id and the three coded attributes are written even when null, in
            // this order; the three text attributes follow only when non-null.
            dane.AppendGmlElement("egb:geometria", geometria);
            dane.AppendGmlElement("egb:idPunktu", idPunktu);
            dane.AppendGmlElement("egb:sposobPozyskania", sposobPozyskania);
            dane.AppendGmlElement("egb:spelnienieWarunkowDokl", spelnienieWarunkowDokl);
            dane.AppendGmlElement("egb:rodzajStabilizacji", rodzajStabilizacji);
            if (oznWMaterialeZrodlowym != null)
                dane.AppendGmlElement("egb:oznWMaterialeZrodlowym", oznWMaterialeZrodlowym);
            if (numerOperatuTechnicznego != null)
                dane.AppendGmlElement("egb:numerOperatuTechnicznego", numerOperatuTechnicznego);
            if (dodatkoweInformacje != null)
                dane.AppendGmlElement("egb:dodatkoweInformacje", dodatkoweInformacje);
            return element;
        }
    }
}

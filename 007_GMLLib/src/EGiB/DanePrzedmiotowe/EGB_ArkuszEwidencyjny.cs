/*
 * Models one EGB_ArkuszEwidencyjny record: an optional MultiSurface geometry, an idArkusza string
 * whose last dot-separated segment is parsed into NrArkusza, a link to an EGB_ObrebEwidencyjny and
 * a list of boundary points. There are two ways to build it. The typed constructor fills the
 * object references, while the XmlElement constructor fills only the Relation fields and adds
 * reading problems to the inherited bledy list. CheckConstraints then validates whichever side the
 * xml flag selects. ToXml renames the element produced by the base class and appends the sheet
 * data. Links are taken from the object references, or from the stored Relations in migrateMode.
 */
using GMLLib.EGiB.PunktGraniczny;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Implements IGeom through Geom and Label, so code that draws or labels geometry can treat a
    /// sheet like any other shape with a caption taken from idArkusza.
    /// </summary>
    public class EGB_ArkuszEwidencyjny : EGB_OgolnyObiekt, GMLLib.GML.Geometry.IGeom
    {
        //
        // Cechy obiektu
        //
        private MultiSurface geometria;
        /// <summary>
        /// Filled by the MultiSurface constructor through a ref argument during XML reading; a
        /// non-null value stops CheckErrorBrakGeometrii from reporting a missing geometry.
        /// </summary>
        private NilReason? geometria_nilReason;

        private string idArkusza;
        private EGB_ObrebEwidencyjny lokalizacjaArkusza;
        /// <summary>
        /// Set only by the XML constructor; it is what CheckRelations inspects when xml is true and
        /// what ToXml writes in migrateMode.
        /// </summary>
        private Relation lokalizacjaArkusza_relation;

        /// <summary>
        /// The typed constructor and the property setter swap a null for an empty list, so the
        /// Count checks in CheckRelations and ToXml do not meet a null here.
        /// </summary>
        private List<EGB_PunktGraniczny> punktGranicyArkusza = new List<EGB_PunktGraniczny>();
        /// <summary>
        /// Read by index alongside punktGranicyArkusza in ToXml: entry i supplies the nil reason
        /// written when point i is null.
        /// </summary>
        private List<NilReason?> punktGranicyArkusza_nilReason = new List<NilReason?>();
        /// <summary>
        /// Filled by the XML constructor with one entry per punktGranicyArkusza element, in
        /// document order.
        /// </summary>
        private List<Relation> punktGranicyArkusza_relation = new List<Relation>();

        /// <summary>
        /// Has no setter of its own; only the IdArkusza setter writes it, so it always follows the
        /// current id.
        /// </summary>
        private int nrArkusza;
        public GeometryCollection Geom
        {
            // Builds a new collection on every call, which is empty when there is no geometry and
            // holds the single MultiSurface otherwise.
            get
            {
                if (geometria == null)
                    return new GeometryCollection();
                var g = new GeometryCollection();
                g.Add(geometria);
                return g;
            }
        }
        public string Label { get => idArkusza; }

        public string IdArkusza
        {
            get { return idArkusza; }
            // Also derives nrArkusza from the text after the last dot. For "146101_1.0001.12",
            // LastIndexOf gives the dot before "12", so nrArkusza becomes 12. With no dot the
            // index is -1 and the whole string is parsed.
            set
            {
                idArkusza = value;
                if (idArkusza == null)
                {
                    // A null id resets the number to 0 instead of leaving the old value in place.
                    nrArkusza = 0;
                    return;
                }
                int index = idArkusza.LastIndexOf('.');
                string nrArkuszaS = idArkusza.Substring(index + 1, idArkusza.Length - index - 1);
                // TryParse writes 0 to nrArkusza when it fails, so a tail such as "12a" or an id
                // ending in a dot gives 0.
                _ = int.TryParse(nrArkuszaS, out nrArkusza);
            }
        }

        public int NrArkusza { get => nrArkusza; }

        public EGB_ObrebEwidencyjny LokalizacjaArkusza { get => lokalizacjaArkusza; set => lokalizacjaArkusza = value; }

        public Relation LokalizacjaArkusza_relation { get => lokalizacjaArkusza_relation; set => lokalizacjaArkusza_relation = value; }

        public MultiSurface Geometria { get => geometria; set => geometria = value; }
        public NilReason? Geometria_nilReason { get => geometria_nilReason; set => geometria_nilReason = value; }

        public List<EGB_PunktGraniczny> PunktGranicyArkusza
        {
            get => punktGranicyArkusza;
            set
            {
                // Replacing null keeps the list non-null for CheckRelations and ToXml, which call
                // Count without checking.
                if (value == null)
                    value = new List<EGB_PunktGraniczny>();
                punktGranicyArkusza = value;
            }
        }

        public List<NilReason?> PunktGranicyArkusza_nilReason
        {
            get => punktGranicyArkusza_nilReason;
            set
            {
                if (value == null)
                    value = new List<NilReason?>();
                punktGranicyArkusza_nilReason = value;
            }
        }

        public List<Relation> PunktGranicyArkusza_relation { get => punktGranicyArkusza_relation; set => punktGranicyArkusza_relation = value; }


        /// <summary>
        /// Relation fields stay null on this path, which is why CheckConstraints should be called
        /// with xml false for objects built here.
        /// </summary>
        public EGB_ArkuszEwidencyjny(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, MultiSurface geometria, NilReason? geometria_nilReason, string idArkusza, EGB_ObrebEwidencyjny lokalizacjaArkusza, List<EGB_PunktGraniczny> punktGranicyArkusza, List<NilReason?> punktGranicyArkusza_nilReason, EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.geometria = geometria;
            this.geometria_nilReason = geometria_nilReason;
            // Goes through the property rather than the field, so nrArkusza is derived at
            // construction as well.
            this.IdArkusza = idArkusza;
            this.lokalizacjaArkusza = lokalizacjaArkusza;

            if (punktGranicyArkusza_nilReason != null)
                this.punktGranicyArkusza_nilReason = punktGranicyArkusza_nilReason;
            else
                this.punktGranicyArkusza_nilReason = new List<NilReason?>();

            if (punktGranicyArkusza != null)
                this.punktGranicyArkusza = punktGranicyArkusza;
            else
                this.punktGranicyArkusza = new List<EGB_PunktGraniczny>();
        }

        /// <summary>
        /// Only the Relation fields are filled here; lokalizacjaArkusza stays null and
        /// punktGranicyArkusza stays empty, which matches the xml-mode checks in CheckRelations.
        /// </summary>
        public EGB_ArkuszEwidencyjny(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (var child in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (child.LocalName)
                {
                // These names are accepted without action so that they are not reported by the
                // default branch as unexpected elements.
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
                case "idArkusza":
                    // Goes through the IdArkusza setter so NrArkusza is derived; the nil reason
                    // written into the local is not kept.
                    IdArkusza = child.GetStringFromXml(ref nilReason, ref bledy);
                    break;
                case "lokalizacjaArkusza":
                    this.lokalizacjaArkusza_relation = new Relation(child, ref bledy);
                    break;
                case "punktGranicyArkusza":
                    // Each repeated element appends one Relation, so the list order follows the
                    // order of the document.
                    punktGranicyArkusza_relation.Add(new Relation(child, ref bledy));
                    break;
                case "geometria":
                    // Each MultiSurface child replaces geometria, so the last one wins; any other
                    // child element is reported with its name.
                    foreach (var childMultiPolygon in child.ChildNodes.OfType<XmlElement>())
                        if (childMultiPolygon.Name == "gml:MultiSurface")
                            geometria = new MultiSurface(childMultiPolygon, ref geometria_nilReason, ref bledy, true, true, false);
                        else
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(24000), this, "geometria", childMultiPolygon.Name));
                    break;
                default:
                    // Any element name not listed above is recorded with its qualified name rather
                    // than stopping the parse.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(24006), this, "EGB_ArkuszEwidencyjny", child.Name));
                    break;
                }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // The order of errors in the result is: base errors, relation errors, geometry errors,
            // missing id, missing geometry, then empty id. Each helper appends to r through its
            // list argument, and their return values are ignored here.
            var r = new List<Blad>();
            r.AddRange(base.CheckConstraints(xml));
            CheckRelations(r, xml);
            CheckErrorGeometria(r, xml);
            CheckErrorBrakIdArkusza(r);
            CheckErrorBrakGeometrii(r);
            CheckErrorPusteIdArkusza(r);

            return r;
        }

        /// <summary>
        /// Both appends to the given list, when there is one, and returns its own list, so it can
        /// also be used on its own.
        /// </summary>
        private List<Blad> CheckErrorGeometria(List<Blad> bledy = null, bool xml = false)
        {
            var r = new List<Blad>();

            if (geometria != null)
                r.AddRange(geometria.CheckConstraints(xml));

            bledy?.AddRange(r);
            return r;
        }

        private Blad CheckErrorBrakIdArkusza(List<Blad> bledy = null)
        {
            Blad r = null;

            // A null id and an empty id are reported under different codes, and at most one of the
            // two checks can fire for a given value.
            if (idArkusza == null)
            {
                r = new Blad(KatalogBledow.BladKatalogowy(24001), this, "idArkusza", "");
                bledy?.Add(r);
            }

            return r;
        }

        private Blad CheckErrorBrakGeometrii(List<Blad> bledy = null)
        {
            Blad r = null;

            // A missing geometry is an error only when no nil reason explains its absence.
            if (geometria == null && geometria_nilReason == null)
            {
                r = new Blad(KatalogBledow.BladKatalogowy(24004), this, "geometria", "null");
                bledy?.Add(r);
            }

            return r;
        }

        private Blad CheckErrorPusteIdArkusza(List<Blad> bledy = null)
        {
            Blad r = null;

            // Only the empty string is caught; whitespace such as " " passes.
            if (idArkusza != null && idArkusza == string.Empty)
            {
                r = new Blad(KatalogBledow.BladKatalogowy(24005), this, "idArkusza", "");
                bledy?.Add(r);
            }

            return r;
        }

        /// <summary>
        /// In both modes the lokalizacjaArkusza Relation's own constraints are checked when it is
        /// present. The mode then decides whether the Relation fields from XML or the object
        /// references are required. Both modes demand at least three boundary points.
        /// </summary>
        private List<Blad> CheckRelations(List<Blad> bledy = null, bool xml = false)
        {
            var r = new List<Blad>();

            // Sprawdzenie RELACJI do innych obiektow - w wersji OBIEKTOWEJ i XMLOWEJ jest inny sposob odnoszenia sie do relacji na warstwie aplikacyjnej.
            if (lokalizacjaArkusza_relation != null)
                r.AddRange(lokalizacjaArkusza_relation.CheckConstraints(xml));

            if (xml)
            {
                if (lokalizacjaArkusza_relation == null)
                    r.Add(new Blad(KatalogBledow.BladKatalogowy(24002), this, "lokalizacjaArkusza_relation", ""));

                if (punktGranicyArkusza_relation.Count < 3)
                    r.Add(new Blad(KatalogBledow.BladKatalogowy(24003), this, "punktGranicyArkusza_relation", ""));
            }
            else
            {
                if (lokalizacjaArkusza == null)
                    r.Add(new Blad(KatalogBledow.BladKatalogowy(24002), this, "lokalizacjaArkusza", ""));

                if (punktGranicyArkusza.Count < 3)
                    r.Add(new Blad(KatalogBledow.BladKatalogowy(24003), this, "punktGranicyArkusza", ""));
            }

            bledy?.AddRange(r);
            return r;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base class builds the common part. The first element named egb:EGB_OgolnyObiekt
            // under r is then renamed so that the sheet fields can be appended to it.
            XmlElement r = base.ToXml(xmlDocument, migrateMode);

            XmlElement eroot = (XmlElement)r.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            eroot = (XmlElement)eroot.RenameNode("egb:EGB_ArkuszEwidencyjny", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // The append order sets the element order in the output: idArkusza and geometria
            // first, then lokalizacjaArkusza and the punktGranicyArkusza elements.
            eroot.AppendXmlElement("egb:idArkusza", idArkusza);
            eroot.AppendXmlElement("egb:geometria", geometria);

            // Usunięcie atrybutu xsi:nil, w przypadku zbiorczego zasilania z zewnętrznej bazy danych
            if (geometria == null && eroot.Attributes["xsi:nil"] != null)
                eroot.Attributes.Remove(eroot.Attributes["xsi:nil"]);

            // Outside migrateMode, links are built as "urn:pzgik:id:" plus the referenced object's
            // Id. In migrateMode, the Href read from XML is copied as it stands.
            if (!migrateMode)
            {
                if (lokalizacjaArkusza != null)
                    eroot.AppendXmlElement("egb:lokalizacjaArkusza", null, "xlink:href", "urn:pzgik:id:" + lokalizacjaArkusza.Id);
                else
                    eroot.AppendXmlElement("egb:lokalizacjaArkusza", null, null);

                // An empty point list falls through to the branch that writes three placeholders,
                // so the output never has fewer than three punktGranicyArkusza elements.
                if (punktGranicyArkusza != null && punktGranicyArkusza.Count > 0)
                {
                    for (int i = 0; i < punktGranicyArkusza.Count; i++)
                    {
                        // A null point writes one element carrying the nil reason at the same
                        // index of punktGranicyArkusza_nilReason, if that list reaches it.
                        if (punktGranicyArkusza[i] != null)
                            eroot.AppendXmlElement("egb:punktGranicyArkusza", null, "xlink:href", "urn:pzgik:id:" + (punktGranicyArkusza[i]).Id);
                        else
                        {
                            var t = eroot.AppendXmlElement("egb:punktGranicyArkusza", null, null, null, null, null, punktGranicyArkusza_nilReason.ElementAtOrDefault(i));
                            // The nil reason is kept but the xsi:nil attribute is removed from
                            // the element.
                            t.Attributes.Remove(t.Attributes["xsi:nil"]);
                        }
                    }
                }
                else
                {
                    // Dodanie pustych linków do jakiś 3 - bez znaczenia
                    var t = eroot.AppendXmlElement("egb:punktGranicyArkusza", null, null, null, null, null, NilReason.unknown);
                    // Each placeholder keeps the unknown nil reason, but its xsi:nil attribute is
                    // removed just as for null points.
                    t.Attributes.Remove(t.Attributes["xsi:nil"]);
                    t = eroot.AppendXmlElement("egb:punktGranicyArkusza", null, null, null, null, null, NilReason.unknown);
                    t.Attributes.Remove(t.Attributes["xsi:nil"]);
                    t = eroot.AppendXmlElement("egb:punktGranicyArkusza", null, null, null, null, null, NilReason.unknown);
                    t.Attributes.Remove(t.Attributes["xsi:nil"]);
                }
            }
            else
            {
                // Written with the stored Href as it stands; when there is no Relation, an element
                // without a link is still emitted.
                if (lokalizacjaArkusza_relation != null)
                    eroot.AppendXmlElement("egb:lokalizacjaArkusza", null, "xlink:href", lokalizacjaArkusza_relation.Href);
                else
                    eroot.AppendXmlElement("egb:lokalizacjaArkusza", null, null);

                if (punktGranicyArkusza_relation != null && PunktGranicyArkusza_relation.Count > 0)
                {
                    for (int i = 0; i < punktGranicyArkusza_relation.Count; i++)
                    {
                        // A Relation whose Href is null or empty is treated like a missing one and
                        // written as a nil-reason element. The reason is taken from that Relation,
                        // or is null when the Relation itself is null.
                        if (punktGranicyArkusza_relation[i] != null && !string.IsNullOrEmpty(punktGranicyArkusza_relation[i].Href))
                            eroot.AppendXmlElement("egb:punktGranicyArkusza", null, "xlink:href", punktGranicyArkusza_relation[i].Href);
                        else
                        {
                            var t = eroot.AppendXmlElement("egb:punktGranicyArkusza", null, null, null, null, null, punktGranicyArkusza_relation[i] == null ? null : punktGranicyArkusza_relation[i].NilReason);
                            t.Attributes.Remove(t.Attributes["xsi:nil"]);
                        }
                    }
                }
                else
                {
                    // Dodanie pustych linków do jakiś 3 - bez znaczenia
                    var t = eroot.AppendXmlElement("egb:punktGranicyArkusza", null, null, null, null, null, NilReason.unknown);
                    t.Attributes.Remove(t.Attributes["xsi:nil"]);
                    t = eroot.AppendXmlElement("egb:punktGranicyArkusza", null, null, null, null, null, NilReason.unknown);
                    t.Attributes.Remove(t.Attributes["xsi:nil"]);
                    t = eroot.AppendXmlElement("egb:punktGranicyArkusza", null, null, null, null, null, NilReason.unknown);
                    t.Attributes.Remove(t.Attributes["xsi:nil"]);
                }
            }

            return r;
        }

        public override string ToString()
        {
            // Returns the text after the last dot of IdArkusza, for example "12" from
            // "146101_1.0001.12", and an empty string when the id is null. Unlike NrArkusza, a
            // non-numeric tail is returned as it stands.
            string r = "";
            if (IdArkusza == null)
                return r;
            string[] tmp = IdArkusza.Split('.');
            if (tmp.Count() > 0)
                r = tmp[tmp.Count() - 1];
            return r;
        }

    }

}

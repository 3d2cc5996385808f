/*
 * Models one segment of a levelling line as a GML feature that can be read from an XML element,
 * checked for errors and written back to XML. The XML constructor fills the scalar fields and
 * keeps the point and line links only as Relation objects. The other constructor takes the linked
 * objects directly. CheckConstraints gathers base errors, relation errors, missing-value errors
 * and unit errors into one list. ToXml writes the fields under a renamed feature element and uses
 * migrateMode to choose whether links come from the linked objects or from the stored relations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.OS.Osnowy
{
    public sealed class OS_OdcinekLiniiNiwelacyjnej : GMLLib.GML.FeatureMember, IOsnowy
    {
        private string numerOdcinka;
        private string numPocz;
        private string numKoniec;
        /// <summary>
        /// deltaH, dlugosc and wyrPopr carry a unit, and the unit checks accept only UOM.m for each
        /// of them.
        /// </summary>
        private Distance deltaH;
        private double? diffPW;
        private Distance dlugosc;
        private double? poprNorm1;
        private double? poprNorm2;
        private Distance wyrPopr;

        public string NumerOdcinka { get => numerOdcinka; set => numerOdcinka = value; }
        public string NumPocz { get => numPocz; set => numPocz = value; }
        public string NumKoniec { get => numKoniec; set => numKoniec = value; }
        public Distance DeltaH { get => deltaH; set => deltaH = value; }
        public double? DiffPW { get => diffPW; set => diffPW = value; }
        public Distance Dlugosc { get => dlugosc; set => dlugosc = value; }
        public double? PoprNorm1 { get => poprNorm1;
            set => poprNorm1 = value;
        }

        public double? PoprNorm2 { get => poprNorm2; set => poprNorm2 = value; }
        public Distance WyrPopr { get => wyrPopr; set => wyrPopr = value; }

        /// <summary>
        /// Href puts the same urn prefix in front of the id that ToXml adds when it writes the link
        /// to the line from its Id.
        /// </summary>
        public override string Href { get => "urn:pzgik:id:" + gmlId; }
        public override string Id { get => gmlId; }

        /// <summary>
        /// These are the linked point objects, which ToXml uses only when migrateMode is false. The
        /// XML constructor never sets this field, so it stays null on an object read from XML.
        /// </summary>
        private List<OS_PunktOsnowyWysokosciowej> pktOsnWys1;

        public List<OS_PunktOsnowyWysokosciowej> PktOsnWys1
        {
            get => pktOsnWys1;
            set => pktOsnWys1 = value;
        }

        /// <summary>
        /// Holds the links read from XML, one Relation per pktOsnWys1 child. It starts empty so the
        /// XML constructor can append to it without a null check. ToXml reads it only in migrate
        /// mode, and CheckErrorRelations validates it.
        /// </summary>
        private List<Relation> pktOsnWys1_relation = new();

        public List<Relation> PktOsnWys1_relation
        {
            get => pktOsnWys1_relation;
            set => pktOsnWys1_relation = value;
        }

        private OS_LiniaNiwelacyjna liniaNiw;

        public OS_LiniaNiwelacyjna LiniaNiw
        {
            get => liniaNiw;
            set => liniaNiw = value;
        }

        /// <summary>
        /// A single link to the line, so a later liniaNiw child in the XML replaces an earlier one.
        /// </summary>
        private Relation liniaNiw_relation;
        public Relation LiniaNiw_relation { get => liniaNiw_relation; set => liniaNiw_relation = value; }

        public OS_OdcinekLiniiNiwelacyjnej(string gmlId, string numerOdcinka, string numPocz, string numKoniec, Distance deltaH, double? diffPW, Distance dlugosc, double? poprNorm1, double? poprNorm2
            , Distance wyrPopr, List<OS_PunktOsnowyWysokosciowej> PktOsnWys1, OS_LiniaNiwelacyjna liniaNiw) : base(gmlId)
        {
            this.numerOdcinka = numerOdcinka;
            this.numPocz = numPocz;
            this.numKoniec = numKoniec;
            this.deltaH = deltaH;
            this.diffPW = diffPW;
            this.dlugosc = dlugosc;
            this.PoprNorm1 = poprNorm1;
            this.poprNorm2 = poprNorm2;
            this.wyrPopr = wyrPopr;
            // A null list becomes an empty one, so an object built here has a non-null point list
            // until the setter replaces it.
            this.pktOsnWys1 = PktOsnWys1 ?? new List<OS_PunktOsnowyWysokosciowej>();
            this.liniaNiw = liniaNiw;
        }

        //Z XmlElement
        public OS_OdcinekLiniiNiwelacyjnej(XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason is passed by reference to every child read and is not stored on the
            // object.
            NilReason? nilReason = null;

            // Only element children are visited, so text and comment nodes are skipped. Matching
            // is on LocalName, so the namespace prefix of a child does not matter.
            foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    // gmlId children are skipped here without recording an error.
                    case "gmlId":
                        break;
                    case "numerOdcinka":
                        // The read helpers put their errors into the inherited bledy field, which
                        // is passed by reference.
                        this.numerOdcinka = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numPocz":
                        this.numPocz = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numKoniec":
                        this.numKoniec = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "deltaH":
                        this.deltaH = new Distance(e, ref nilReason, ref bledy);
                        break;
                    case "diffPW":
                        this.diffPW = e.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "dlugosc":
                        this.dlugosc = new Distance(e, ref nilReason, ref bledy);
                        break;
                    case "poprNorm1":
                        this.poprNorm1 = e.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "poprNorm2":
                        this.poprNorm2 = e.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "wyrPopr":
                        this.wyrPopr = new Distance(e, ref nilReason, ref bledy);
                        break;
                    case "pktOsnWys1":
                        // Each pktOsnWys1 child adds one Relation, so repeated children build a
                        // list. The single-valued fields keep only the last occurrence instead.
                        this.pktOsnWys1_relation.Add(new Relation(e, ref bledy));
                        break;
                    case "liniaNiw":
                        this.liniaNiw_relation = new Relation(e, ref bledy);
                        break;
                    default:
                        // Any child that is not recognised is recorded as catalogue error 502000
                        // with its qualified name, and reading moves on to the next child.
                        if(e.Name != "gmlId")
                              bledy.Add(new Blad(KatalogBledow.BladKatalogowy(502000), this, "OS_OdcinekLiniiNiwelacyjnej", e.Name));
                        break;
                }
            }

        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            // Base errors come first, then relation errors, then the field checks in the order
            // below, and that is the order they take in the returned list.
            bledy.AddRange(base.CheckConstraints(xml));

            CheckErrorRelations(bledy, xml);
            CheckErrorNumerOdcinka(bledy);
            CheckErrorNumPocz(bledy);
            CheckErrorNumKoniec(bledy);
            CheckErrorDeltaH(bledy);
            CheckErrorDiffPW(bledy);
            CheckErrorDlugosc(bledy);
            CheckErrorPoprNorm1(bledy);
            CheckErrorPoprNorm2(bledy);
            CheckErrorWyrPopr(bledy);
            // The unit checks run after the presence checks and skip missing values. A missing
            // deltaH gives only 502004, while a deltaH in a unit other than UOM.m gives only
            // 502010.
            CheckErrorUomDeltaH(bledy);
            CheckErrorUomDlugosc(bledy);
            CheckErrorUomWyrPopr(bledy);

            return bledy;
        }


        /// <summary>
        /// Errors go into a local list first. That list is appended to bledy when one is passed and
        /// is also returned, so a caller can pass null to get only the relation errors.
        /// </summary>
        private List<Blad> CheckErrorRelations(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> _bledy = new List<Blad>();

            // A null or empty relation list adds nothing. Each Relation checks itself with the
            // same xml flag.
            if (pktOsnWys1_relation != null && pktOsnWys1_relation.Count() != 0)
            {
                foreach(Relation relation in pktOsnWys1_relation)
                {
                    _bledy.AddRange(relation.CheckConstraints(xml));
                }
            }
           
            if(liniaNiw_relation != null)
            {
                _bledy.AddRange(liniaNiw_relation.CheckConstraints(xml));
            }
            
            bledy?.AddRange(_bledy);

            return _bledy; 
        }

        /// <summary>
        /// Each CheckError method adds its error to bledy when the list is non-null and also
        /// returns it. It returns null when the field passes, so it can also be called on its own.
        /// </summary>
        private Blad CheckErrorNumerOdcinka(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.numerOdcinka == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502001), this, "numerOdcinka", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorNumPocz(List<Blad> bledy)
        {
             Blad blad = null;

            if (this.numPocz == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502002), this, "numPocz", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorNumKoniec(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.numKoniec == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502003), this, "numKoniec", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorDeltaH(List<Blad> bledy)
        {
             Blad blad = null;

            if (this.deltaH == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502004), this, "deltaH", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorDiffPW(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.diffPW == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502005), this, "diffPW", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorDlugosc(List<Blad> bledy)
        {
             Blad blad = null;

            if (this.dlugosc == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502006), this, "dlugosc", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorPoprNorm1(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.poprNorm1 == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502007), this, "poprNorm1", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorPoprNorm2(List<Blad> bledy)
        {
             Blad blad = null;

            if (this.poprNorm2 == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502008), this, "poprNorm2", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorWyrPopr(List<Blad> bledy)
        {
             Blad blad = null;

            if (this.wyrPopr == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502009), this, "wyrPopr", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorUomDeltaH(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.deltaH != null && this.deltaH.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502010), this, "deltaH", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorUomDlugosc(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.dlugosc != null && this.dlugosc.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502011), this, "dlugosc", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorUomWyrPopr(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.wyrPopr != null && this.wyrPopr.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(502012), this, "wyrPopr", "");
                bledy?.Add(blad);
            }

            return blad;
        }


        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement el = base.ToXml(xmlDocument, migrateMode);

            // The base element contains the generic gml:Obiekt node, and the first one found is
            // the node this class fills.
            XmlElement target = (XmlElement)el.GetElementsByTagName("gml:Obiekt")[0];

            // The renamed node is assigned back to target, and every later append goes to it.
            target = (XmlElement)target.RenameNode("os:OS_OdcinekLiniiNiwelacyjnej", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            // Children are appended in this fixed order, which is the order they appear in the
            // output.
            target.AppendXmlElement("os:numerOdcinka", this.numerOdcinka);
            target.AppendXmlElement("os:numPocz", this.numPocz);
            target.AppendXmlElement("os:numKoniec", this.numKoniec);
            // The null-conditional stops a missing deltaH from being dereferenced when its unit is
            // read for the uom attribute.
            target.AppendXmlElement("os:deltaH", this.deltaH, "uom", (this.deltaH?.Uom).ToString());
            target.AppendXmlElement("os:diffPW", this.diffPW);
            target.AppendXmlElement("os:dlugosc", this.dlugosc, "uom", (this.dlugosc?.Uom).ToString());
            target.AppendXmlElement("os:poprNorm1", this.PoprNorm1);
            target.AppendXmlElement("os:poprNorm2", this.poprNorm2);
            target.AppendXmlElement("os:wyrPopr", this.wyrPopr, "uom", (this.wyrPopr?.Uom).ToString());

            // When migrateMode is false, links come from the linked objects; when it is true, they
            // come from the Relation objects read from XML. An object built by the XML constructor
            // has only relations, so it must be written in migrate mode to keep the links it read.
            if (migrateMode == false)
            {
                if (this.pktOsnWys1 != null && this.pktOsnWys1.Count > 0)
                {
                    // Writes one pktOsnWys1 element per point, with that point's Href as the
                    // xlink:href.
                    foreach (var item in pktOsnWys1)
                        target.AppendXmlElement("os:pktOsnWys1", null, "xlink:href", item.Href);
                }
                else
                {
                    // When there are no points, two empty pktOsnWys1 elements are written in place
                    // of references.
                    target.AppendXmlElement("os:pktOsnWys1");
                    target.AppendXmlElement("os:pktOsnWys1");
                }
                // The link to the line is built from its Id with the urn prefix added. When there
                // is no line, an empty liniaNiw element is written.
                if (this.liniaNiw != null)
                    target.AppendXmlElement("os:liniaNiw", null, "xlink:href", "urn:pzgik:id:" + this.liniaNiw.Id);
                else
                    target.AppendXmlElement("os:liniaNiw");
            }
            else
            {
                if (this.pktOsnWys1_relation != null && this.pktOsnWys1_relation.Count > 0)
                {
                    foreach (var item in pktOsnWys1_relation)
                        target.AppendXmlElement("os:pktOsnWys1", null, "xlink:href", item.Href);
                }
                else
                {
                    target.AppendXmlElement("os:pktOsnWys1");
                    target.AppendXmlElement("os:pktOsnWys1");
                }
                // In migrate mode the relation's stored Href is written as it is, with no prefix
                // added.
                if (this.liniaNiw_relation != null)
                    target.AppendXmlElement("os:liniaNiw", null, "xlink:href", this.liniaNiw_relation.Href);
                else
                    target.AppendXmlElement("os:liniaNiw");
            }     
            
            // Returns the whole element from the base call, not just the renamed node.
            return el;
        }
    }
}

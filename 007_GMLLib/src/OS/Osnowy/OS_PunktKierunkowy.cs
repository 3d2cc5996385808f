/*
 * Models a feature with an azymut angle, a dlugosc distance, the point numbers nrGlow and
 * numPkier, and one link to an OS_PunktOsnowyPoziomej. It can be read from XML, checked for errors
 * and written back as GML. The XML constructor keeps the link only as a Relation, while the other
 * constructor takes the point object. CheckConstraints adds base errors, presence checks for
 * azymut, dlugosc and numPkier, and unit checks. ToXml writes the fields and uses migrateMode to
 * pick where the link comes from.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.OS.Osnowy
{
    public sealed class OS_PunktKierunkowy : GMLLib.GML.FeatureMember, IOsnowy
    {
        /// <summary>
        /// azymut must be in UOM.g and dlugosc in UOM.m to pass the unit checks.
        /// </summary>
        private Angle azymut;
        private Distance dlugosc;
        /// <summary>
        /// nrGlow is optional: it defaults to null in the constructor, no check covers it, and
        /// ToXml leaves it out when it is null.
        /// </summary>
        private string nrGlow;
        private string numPkier;
        private OS_PunktOsnowyPoziomej pktOsnPoz2;

        public Angle Azymut { get => azymut; set => azymut = value; }
        public Distance Dlugosc { get => dlugosc; set => dlugosc = value; }
        public string NrGlow { get => nrGlow; set => nrGlow = value; }
        public string NumPkier { get => numPkier; set => numPkier = value; }

        public override string Href { get => "urn:pzgik:id:" + gmlId; }
        public override string Id { get => gmlId; }

        public OS_PunktOsnowyPoziomej PktOsnPoz2 { get => pktOsnPoz2; set => pktOsnPoz2 = value; }

        /// <summary>
        /// Set only by the XML constructor, so a later pktOsnPoz2 child replaces an earlier one.
        /// </summary>
        private Relation pktOsnPoz2_relation;
        public Relation PktOsnPoz2_relation { get => pktOsnPoz2_relation; set => pktOsnPoz2_relation = value; }

        public OS_PunktKierunkowy(string gmlId, Angle azymut, Distance dlugosc, string numPkier
            , OS_PunktOsnowyPoziomej pktOsnPoz2, string nrGlow = null) : base(gmlId)
        {
            this.azymut = azymut;
            this.dlugosc = dlugosc;
            this.numPkier = numPkier;
            this.nrGlow = nrGlow;
            this.pktOsnPoz2 = pktOsnPoz2;
        }

        public OS_PunktKierunkowy(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;

            // Matching is on LocalName. Children with other names are skipped without an error,
            // unlike in OS_OdcinekLiniiNiwelacyjnej.
            foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    case "gmlId":
                        break;
                    case "azymut":
                        azymut = new Angle(e, ref nilReason, ref bledy);
                        break;
                    case "dlugosc":
                        dlugosc = new Distance(e, ref nilReason, ref bledy);
                        break;
                    case "nrGlow":
                        nrGlow = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numPkier":
                        numPkier = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "pktOsnPoz2":
                        pktOsnPoz2_relation = new Relation(e, ref bledy);
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            // Base errors come first, then the presence checks, then the unit checks.
            bledy.AddRange(base.CheckConstraints(xml));

            CheckErrorAzymut(bledy);
            CheckErrorDlugosc(bledy);
            CheckErrorNumPkier(bledy);
            // The unit checks skip missing values. A missing azymut gives only 504001, while an
            // azymut in a unit other than UOM.g gives only 504004.
            CheckErrorUomAzymut(bledy);
            CheckErrorUomDlugosc(bledy);

            return bledy;
        }


        /// <summary>
        /// Each CheckError method adds its error to bledy when the list is non-null and also
        /// returns it. It returns null when the field passes.
        /// </summary>
        private Blad CheckErrorAzymut(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.azymut == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(504001), this, "azymut", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorDlugosc(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.dlugosc == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(504002), this, "dlugosc", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorNumPkier(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.numPkier == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(504003), this, "numPkier", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorUomAzymut(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.azymut != null && this.azymut.Uom != UOM.g)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(504004), this, "azymut", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorUomDlugosc(List<Blad> bledy)
        {
            Blad blad = null;

            if (this.dlugosc != null && this.dlugosc.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(504005), this, "dlugosc", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement el = base.ToXml(xmlDocument, migrateMode);

            XmlElement target = (XmlElement)el.GetElementsByTagName("gml:Obiekt")[0];

            // The first gml:Obiekt in the base element is renamed, and the fields are appended to
            // the renamed node in this order.
            target = (XmlElement)target.RenameNode("os:OS_PunktKierunkowy", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            // The null-conditional stops a missing azymut or dlugosc from being dereferenced when
            // its unit is read for the uom attribute.
            target.AppendXmlElement("os:azymut", this.azymut, "uom", (this.azymut?.Uom).ToString());
            target.AppendXmlElement("os:dlugosc", this.dlugosc, "uom", (this.dlugosc?.Uom).ToString());
            // nrGlow is the only field left out entirely when it is null; every other field is
            // always written.
            if(this.nrGlow != null)
                target.AppendXmlElement("os:nrGlow", this.nrGlow);
            target.AppendXmlElement("os:numPkier", this.numPkier);
            

            // Outside migrate mode the href is built from the point's Id with the urn prefix
            // added. In migrate mode the relation's Href is written as it is. With no link, an
            // empty pktOsnPoz2 element is written.
            if (migrateMode == false)
            {
                if (this.pktOsnPoz2 != null)
                    target.AppendXmlElement("os:pktOsnPoz2", null, "xlink:href", "urn:pzgik:id:" + this.pktOsnPoz2.Id);
                else
                    target.AppendXmlElement("os:pktOsnPoz2");
            }
            else
            {
                if (this.pktOsnPoz2_relation != null)
                    target.AppendXmlElement("os:pktOsnPoz2", null, "xlink:href", this.pktOsnPoz2_relation.Href);
                else
                    target.AppendXmlElement("os:pktOsnPoz2");
            }

            // Returns the whole element from the base call, not just the renamed node.
            return el;
        }
    }
 }

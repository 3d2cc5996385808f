/*
 * Models a feature with an id, two point numbers, deltaG and mDeltaG values and links to
 * OS_PunktOsnowyGrawimetrycznej points. It can be read from XML, checked for errors and written
 * back as GML. The XML constructor stores the point links only as Relation objects, while the
 * other constructor takes the point objects. CheckConstraints combines base errors with relation
 * errors. ToXml writes the scalar fields, then the point links, which come from the objects or, in
 * migrate mode, from the relations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.OS.Osnowy
{
    public sealed class OS_PrzesloGrawimetryczne : GMLLib.GML.FeatureMember, IOsnowy
    {
        private string idPrzesla;
        private string numPocz;
        private string numKoniec;
        private double? deltaG;
        private double? mDeltaG;
        /// <summary>
        /// Starts as an empty list, so an object read from XML has an empty point list rather than
        /// a null one. Outside migrate mode, ToXml then writes two empty pktOsnowyGraw elements for
        /// it.
        /// </summary>
        private List<OS_PunktOsnowyGrawimetrycznej> pktOsnowyGraw = new();

        public string IdPrzesla { get => idPrzesla; set => idPrzesla = value; }
        public string NumPocz { get => numPocz; set => numPocz = value; }
        public string NumKoniec { get => numKoniec; set => numKoniec = value; }
        public double? DeltaG { get => deltaG; set => deltaG = value; }
        public double? MDeltaG { get => mDeltaG; set => mDeltaG = value; }

        public override string Href { get => "urn:pzgik:id:" + gmlId; }
        public override string Id { get => gmlId; }

        public List<OS_PunktOsnowyGrawimetrycznej> PktOsnowyGraw { get => pktOsnowyGraw; set => pktOsnowyGraw = value; }

        private List<Relation> pktOsnowyGraw_relation = new();
        public List<Relation> PktOsnowyGraw_relation { get => pktOsnowyGraw_relation; set => pktOsnowyGraw_relation = value; }

        public OS_PrzesloGrawimetryczne(string gmlId, string idPrzesla, string numPocz, string numKoniec, double? deltaG, double? mDeltaG, List<OS_PunktOsnowyGrawimetrycznej> pktOsnowyGraw) : base(gmlId)
        {
            this.idPrzesla = idPrzesla;
            this.numPocz = numPocz;
            this.numKoniec = numKoniec;
            this.deltaG = deltaG;
            this.mDeltaG = mDeltaG;
            // A null list is replaced by an empty one, so the field stays non-null after
            // construction.
            this.pktOsnowyGraw = pktOsnowyGraw ?? new List<OS_PunktOsnowyGrawimetrycznej>(); ;
        }

        public OS_PrzesloGrawimetryczne(XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason is passed by reference to every child read and is not kept on the
            // object.
            NilReason? nilReason = null;

            foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Matching is on LocalName. Children whose names are not listed here are skipped,
                // and no error is recorded for them.
                switch (e.LocalName)
                {
                    case "gmlId":
                        break;
                    case "idPrzesla":
                        this.idPrzesla = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numPocz":
                        this.numPocz = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numKoniec":
                        this.numKoniec = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "deltaG":
                        this.deltaG = e.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "mDeltaG":
                        this.mDeltaG = e.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "pktOsnowyGraw":
                        // Each pktOsnowyGraw child appends one Relation, while the scalar fields
                        // keep only the last occurrence.
                        this.pktOsnowyGraw_relation.Add(new Relation(e, ref bledy));
                        break;
                }
            }
        }

        /// <summary>
        /// The base errors and the relation errors are returned here. The field checks in this class
        /// are not called from this method.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));
            CheckErrorRelations(bledy, xml);
     
            return bledy;
        }

        /// <summary>
        /// Collects relation errors into a local list, adds them to bledy when a list is given, and
        /// returns them. A null or empty relation list adds nothing.
        /// </summary>
        private List<Blad> CheckErrorRelations(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> _bledy = new List<Blad>();

            if (pktOsnowyGraw_relation != null && pktOsnowyGraw_relation.Count() != 0)
            {
                foreach (Relation relation in pktOsnowyGraw_relation)
                {
                    _bledy.AddRange(relation.CheckConstraints(xml));
                }
            }

            bledy?.AddRange(_bledy);

            return _bledy;
        }

        private Blad CheckErrorKlasaOsnowy(List<Blad> bledy)
        {
            Blad blad = null;

            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement el = base.ToXml(xmlDocument, migrateMode);

            XmlElement target = (XmlElement)el.GetElementsByTagName("gml:Obiekt")[0];

            // The first gml:Obiekt in the base element is renamed, and the fields are appended to
            // the renamed node in the fixed order below.
            target = (XmlElement)target.RenameNode("os:OS_PrzesloGrawimetryczne", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            target.AppendXmlElement("os:idPrzesla", this.idPrzesla);
            target.AppendXmlElement("os:numPocz", this.numPocz);
            target.AppendXmlElement("os:numKoniec", this.numKoniec);
            target.AppendXmlElement("os:deltaG", this.deltaG);
            target.AppendXmlElement("os:mDeltaG", this.mDeltaG);

            // migrateMode decides where the links come from: the point objects and their Href when
            // it is false, and the stored relations when it is true.
            if (migrateMode == false)
            {
                if (this.pktOsnowyGraw != null && this.pktOsnowyGraw.Count > 0)
                {
                    foreach (var item in this.pktOsnowyGraw)
                        target.AppendXmlElement("os:pktOsnowyGraw", null, "xlink:href", item.Href);
                }
                else
                {
                    // When there are no links, two empty pktOsnowyGraw elements are written in
                    // place of references.
                    target.AppendXmlElement("os:pktOsnowyGraw");
                    target.AppendXmlElement("os:pktOsnowyGraw");
                }
            }
            else
            {
                if (this.pktOsnowyGraw_relation != null && this.pktOsnowyGraw_relation.Count > 0)
                {
                    foreach (var item in this.pktOsnowyGraw_relation)
                        target.AppendXmlElement("os:pktOsnowyGraw", null, "xlink:href", item.Href);
                }
                else
                {
                    target.AppendXmlElement("os:pktOsnowyGraw");
                    target.AppendXmlElement("os:pktOsnowyGraw");
                }
            }

            

            // Returns the whole element built by the base call.
            return el;
        }
    }
}

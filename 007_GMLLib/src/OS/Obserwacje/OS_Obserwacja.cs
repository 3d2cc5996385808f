/*
 * Holds the measuring station shared by the geodetic control network observations, either as a
 * point object or, when read from XML, as a relation. The value-based constructor sets only the
 * object, and the XML constructor sets only the relation. CheckConstraints collects the base class
 * errors first, then errors from the relation, then a required-station check that looks at the
 * relation when xml is true and at the object otherwise. ToXml renames the base's gml:Obiekt
 * element to os:OS_Obserwacja and appends os:wskazujeStanowisko; derived classes then find that
 * element by its new name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML;

namespace GMLLib.OS.Obserwacje
{
    /// <summary>
    /// Obserwacja osnowy geodezyjnej
    /// </summary>
    public abstract class OS_Obserwacja : FeatureMember, IOsnowy
    {
        /// <summary>
        /// Obserwacja azymutu na stanowisku pomiarowym
        /// </summary>
        protected OS_OgolnyPunktOsnowy wskazujeStanowisko;

        /// <summary>
        /// Obserwacja azymutu na stanowisku pomiarowym
        /// </summary>
        public OS_OgolnyPunktOsnowy WskazujeStanowisko { get => wskazujeStanowisko; set => wskazujeStanowisko = value; }

        /// <summary>
        /// Filled only by the XML constructor; the value-based constructor leaves it null.
        /// </summary>
        protected Relation wskazujeStanowisko_relation;

        public Relation WskazujeStanowisko_relation { get => wskazujeStanowisko_relation; set => wskazujeStanowisko_relation = value; }

        /// <summary>
        /// Link do węzła
        /// </summary>
        public override string Href { get => $"urn:pzgik:id:{gmlId}"; }

        /// <summary>
        /// Wartość atrybutu gml:id węzła
        /// </summary>
        public override string Id { get => gmlId; }

        /// <summary>
        /// Konstruktor klasy OS_Obserwacja
        /// </summary>
        /// <param name="gmlid">Wartość atrybutu gml:id węzła</param>
        /// <param name="wskazujeStanowisko">Obserwacja azymutu na stanowisku pomiarowym</param>
        protected OS_Obserwacja(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko) : base(gmlid)
        {
            this.wskazujeStanowisko = wskazujeStanowisko;
        }

        /// <summary>
        /// Konstruktor klasy OS_Obserwacja
        /// </summary>
        /// <param name="xmlElement">Wezeł XML zawierający informacje do utworzenia obiektu OS_Obserwacja</param>
        protected OS_Obserwacja(XmlElement xmlElement) : base(xmlElement)
        {
            // Only element children are visited. Names other than wskazujeStanowisko are ignored
            // here; the derived XML constructor handles and reports them.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "wskazujeStanowisko":
                        // Parsing problems go by reference into the inherited bledy list, which
                        // collects errors during construction.
                        wskazujeStanowisko_relation = new Relation(element, ref bledy);
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            // The returned lists are discarded; both helpers append straight into bledy.
            CheckErrorRelations(bledy, xml);

            CheckErrorKrotnoscWskazujeStanowisko(bledy, xml);

            return bledy;
        }

        private List<Blad> CheckErrorRelations(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> localBledy = new List<Blad>();

            if (wskazujeStanowisko_relation != null)
                localBledy.AddRange(wskazujeStanowisko_relation.CheckConstraints(xml));

            // The null-conditional lets a caller pass no list and use only the return value.
            bledy?.AddRange(localBledy);
            return localBledy;
        }

        private Blad CheckErrorKrotnoscWskazujeStanowisko(List<Blad> bledy, bool xml = false)
        {
            Blad blad = null;
            // The xml flag picks the representation to test. An object built from XML has only the
            // relation set, so it passes this check only when xml is true. The cast to object
            // gives both branches a common type.
            if ((xml ? wskazujeStanowisko_relation : (object)wskazujeStanowisko) == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(510001), this,
                    "wskazujeStanowisko", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement XML = base.ToXml(xmlDocument, migrateMode);

            // The first gml:Obiekt element produced by the base is renamed. All later appends go
            // to the returned element.
            XmlElement ObiektXML = (XmlElement)XML.GetElementsByTagName("gml:Obiekt")[0];
            ObiektXML = (XmlElement)ObiektXML.RenameNode(ObiektXML, "os:OS_Obserwacja", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            // Both branches always write os:wskazujeStanowisko, empty when there is nothing to
            // link. Normal mode builds the href from the object's Id in the same format as the
            // Href property.
            if (!migrateMode)
            {
                if (wskazujeStanowisko != null)
                    ObiektXML.AppendXmlElement("os:wskazujeStanowisko", null, "xlink:href", $"urn:pzgik:id:{wskazujeStanowisko.Id}");
                else
                    ObiektXML.AppendXmlElement("os:wskazujeStanowisko");
            }
            else
            {
                // In migrate mode the relation's Href is copied verbatim, and an empty Href is
                // treated like a missing relation.
                if (wskazujeStanowisko_relation != null && !string.IsNullOrEmpty(wskazujeStanowisko_relation.Href))
                {
                    ObiektXML.AppendXmlElement("os:wskazujeStanowisko", null, "xlink:href", wskazujeStanowisko_relation.Href);
                }
                else
                    ObiektXML.AppendXmlElement("os:wskazujeStanowisko");
            }

            return XML;
        }
    }
}

/*
 * Extends BT_OperatTech with links to OS_OgolnyPunktOsnowy points, built either from values or
 * from the child elements of a GML element. The XML constructor matches each child by LocalName
 * and fills one field from it; any element it does not know is logged as error 22202. ToXml lets
 * the base class build the feature wrapper, then appends every field to the bt:BT_OperatTech
 * element inside it in a fixed order. Point links are kept in two lists, as loaded objects and as
 * Relation entries read from XML, and migrateMode decides which list is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GMLLib.GML;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;

namespace GMLLib.OS
{
    /// <summary>
    /// The XML constructor fills only the Relation list and the value constructor only the object
    /// list, so which list holds links depends on how the instance was built.
    /// </summary>
    public class OS_OperatTech : BT_OperatTech, IOsnowy
    {
        /// <summary>
        /// Links held as point objects; their Href values are written when ToXml runs with
        /// migrateMode false.
        /// </summary>
        private List<OS_OgolnyPunktOsnowy> ogPktOsnowy2 = new List<OS_OgolnyPunktOsnowy>();
        public List<OS_OgolnyPunktOsnowy> OgPktOsnowy2 { get => ogPktOsnowy2; set => ogPktOsnowy2 = value; }

        /// <summary>
        /// Links held as Relation entries parsed from ogPktOsnowy2 elements; their Href values are
        /// written when migrateMode is true.
        /// </summary>
        private List<Relation> ogPktOsnowy2_relation = new List<Relation>();
        public List<Relation> OgPktOsnowy2_relation { get => ogPktOsnowy2_relation; set => ogPktOsnowy2_relation = value; }

        /// <summary>
        /// A null ogPktOsnowy2 is replaced by an empty list, so the object list is never null after
        /// this constructor. The Relation list keeps its empty initializer.
        /// </summary>
        public OS_OperatTech(DateTime? dataUtworzenia, List<string> idOpracowania, XmlElement metadane, List<BT_Baza?> odniesienieDoBazy, XmlElement wykonawca, LinearRing zasiegRoboty, List<BT_Zbior> zawartosc, string idZgloszenia, NilReason? idZgloszenia_nilReason, XmlElement zleceniodawca, NilReason? zleceniodawca_nilReason, List<OS_OgolnyPunktOsnowy> ogPktOsnowy2, List<XmlElement> zasobSieciowy = null)
            : base(dataUtworzenia, idOpracowania, metadane, odniesienieDoBazy, wykonawca, zasiegRoboty, zawartosc, idZgloszenia, idZgloszenia_nilReason, zleceniodawca, zleceniodawca_nilReason, zasobSieciowy)
        {
            this.ogPktOsnowy2 = ogPktOsnowy2 ?? new List<OS_OgolnyPunktOsnowy>();
        }

        /// <summary>
        /// The base XML constructor runs first, then this one scans the same element's children
        /// itself. Matching on LocalName means the namespace prefix of a child does not matter
        /// here.
        /// </summary>
        public OS_OperatTech(XmlElement xmlElement)
            : base(xmlElement)
        {
            // One nilReason local is passed by ref to every reader below, so whatever one reader
            // leaves in it is what the next reader receives.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "dataUtworzenia":
                        this.dataUtworzenia = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "idOpracowania":
                        // Each idOpracowania element adds one entry, so repeated elements build
                        // the list in document order.
                        this.idOpracowania.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "metadane":
                        // Each child element overwrites the previous one. The last child is
                        // therefore kept, and an element with no children leaves metadane
                        // unchanged; wykonawca below works the same way.
                        foreach (XmlElement bt in element.ChildNodes.OfType<XmlElement>())
                            this.metadane = bt;
                        break;
                    case "odniesienieDoBazy":
                        // An element whose text reads as null or empty is skipped without adding
                        // anything. Otherwise the text is mapped to a BT_Baza value, with 22200
                        // and the field name handed to the reader.
                        if (!string.IsNullOrEmpty(element.GetStringFromXml(ref nilReason, ref bledy)))
                            this.odniesienieDoBazy.Add(element.GetEnumByValueFromXml<BT_Baza>(ref nilReason, ref bledy, 22200, this, "odniesienieDoBazy"));
                        break;
                    case "wykonawca":
                        foreach (XmlElement bt in element.ChildNodes.OfType<XmlElement>())
                            this.wykonawca = bt;
                        break;
                    case "zasiegRoboty":
                        foreach (XmlElement polePowierzchni in element.ChildNodes.OfType<XmlElement>())
                        {
                            // This test uses the prefixed Name, so only a child written exactly as
                            // gml:LinearRing is parsed. Any other child, including a ring under a
                            // different prefix, adds error 22201 with that child's name, and a
                            // later ring replaces an earlier one.
                            if (polePowierzchni.Name == "gml:LinearRing")
                                this.zasiegRoboty = new LinearRing(polePowierzchni, ref nilReason, ref bledy, true, true, true);
                            else
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22201), this, "zasiegRoboty", polePowierzchni.Name));
                        }
                        break;
                    case "zasobSieciowy":
                        foreach (XmlElement id in element.ChildNodes.OfType<XmlElement>())
                            this.zasobSieciowy.Add(id);
                        break;
                    case "zawartosc":
                        // Each zawartosc element becomes its own BT_Zbior, parsed against the
                        // shared error list.
                        this.zawartosc.Add(new BT_Zbior(element, ref bledy));
                        break;
                    case "idZgloszenia":
                        // This reads into idZgloszenia_nilReason rather than the shared local, so
                        // the nil reason is kept for ToXml to write back.
                        idZgloszenia = element.GetStringFromXml(ref idZgloszenia_nilReason, ref bledy);
                        break;
                    case "zleceniodawca":
                        List<Blad> bledyZleceniodawca = new List<Blad>();
                        foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                        {
                            zleceniodawca_nilReason = child.GetNilReasonAttributeFromXml(ref bledyZleceniodawca);
                            // The last child element is stored. The nil reason
                            // comes from the last child, and its errors go to a local list that is
                            // never merged into bledy.
                            this.zleceniodawca = child;
                        }
                        break;
                    case "ogPktOsnowy2":
                        // Only a Relation is stored here; OgPktOsnowy2 is not filled from XML.
                        this.OgPktOsnowy2_relation.Add(new Relation(element, ref bledy));
                        break;

                    default:
                        // The error names BT_OperatTech as the owner and carries the unexpected
                        // element's prefixed name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22202), this, "BT_OperatTech", element.Name));
                        break;
                }
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base call builds the feature wrapper. The fields below are appended to the
            // bt:BT_OperatTech element inside it, and the order of the calls is their order in the
            // output.
            XmlElement featureMemberElement = base.ToXml(xmlDocument, migrateMode);

            // This takes the first bt:BT_OperatTech element in the base output, so it depends on
            // base.ToXml having written one.
            XmlElement btElement = (XmlElement)featureMemberElement.GetElementsByTagName("bt:BT_OperatTech")[0];

            btElement.AppendXmlElement("bt:dataUtworzenia", this.dataUtworzenia.Krotka());
            // With no ids, the bare element name is still appended. For example, an empty list
            // gives one bt:idOpracowania with no value; odniesienieDoBazy below follows the same
            // rule and writes each entry through GetValue.
            if (this.idOpracowania != null && this.idOpracowania.Count > 0)
            {
                foreach (var stringListElement in this.idOpracowania)
                    btElement.AppendXmlElement("bt:idOpracowania", stringListElement);
            }
            else
                btElement.AppendXmlElement("bt:idOpracowania");

            btElement.AppendXmlElement("bt:metadane", this.metadane);

            if (this.odniesienieDoBazy != null && this.odniesienieDoBazy.Count > 0)
            {
                foreach (BT_Baza? baza in this.odniesienieDoBazy)
                    btElement.AppendXmlElement("bt:odniesienieDoBazy", baza.GetValue());
            }
            else
                btElement.AppendXmlElement("bt:odniesienieDoBazy");

            btElement.AppendXmlElement("bt:wykonawca", this.wykonawca);
            btElement.AppendXmlElement("bt:zasiegRoboty", this.zasiegRoboty);
            // Unlike idOpracowania and odniesienieDoBazy, an empty zasobSieciowy or zawartosc list
            // writes no element at all.
            if (this.zasobSieciowy.Count > 0)
            {
                foreach (XmlElement xmlElement in this.zasobSieciowy)
                    btElement.AppendXmlElement("bt:zasobSieciowy", xmlElement);
            }
            if (this.zawartosc.Count > 0)
            {
                foreach (BT_Zbior btZbior in this.zawartosc)
                    btElement.AppendXmlElement("bt:zawartosc", btZbior);
            }
            // Both calls pass the stored nil reason, so a value read as nil can be written back
            // with that reason.
            btElement.AppendXmlElement("bt:idZgloszenia", this.idZgloszenia, null, null, null, null, idZgloszenia_nilReason);
            btElement.AppendXmlElement("bt:zleceniodawca", this.zleceniodawca, null, null, null, null, zleceniodawca_nilReason);

            // migrateMode false writes the Href of each point object, and true writes the Href of
            // each Relation read from XML. In either mode an empty list still appends one bare
            // bt:ogPktOsnowy2 element.
            if (migrateMode == false)
            {
                if (this.ogPktOsnowy2 != null && this.ogPktOsnowy2.Count > 0)
                {
                    foreach (OS_OgolnyPunktOsnowy wartosc2 in this.ogPktOsnowy2)
                        btElement.AppendXmlElement("bt:ogPktOsnowy2", null, "xlink:href", wartosc2.Href);
                }
                else
                    btElement.AppendXmlElement("bt:ogPktOsnowy2");
            }
            else
            {
                if (this.ogPktOsnowy2_relation != null && this.ogPktOsnowy2_relation.Count > 0)
                {
                    foreach (Relation wartosc2 in this.ogPktOsnowy2_relation)
                        btElement.AppendXmlElement("bt:ogPktOsnowy2", null, "xlink:href", wartosc2.Href);
                }
                else
                    btElement.AppendXmlElement("bt:ogPktOsnowy2");
            }

            // Returns the wrapper rather than the bt:BT_OperatTech element.
            return featureMemberElement;
        }
    }
}

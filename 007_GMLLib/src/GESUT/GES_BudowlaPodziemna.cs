/*
 * Reads an underground structure record from a GML element, holds its surface geometry, structure
 * kind and network kind, checks them against required multiplicities, and writes them back to XML.
 * The base constructor receives the element first; this constructor then walks the child elements
 * itself, filling the three fields and adding an entry to bledy for anything it cannot place.
 * CheckConstraints gathers the base results, the geometry's own results and four local checks into
 * one list. ToXml builds on the base output, renaming its object element and appending the three
 * fields after the inherited ones.
 */
using GMLLib.GML.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    public class GES_BudowlaPodziemna : GES_ObiektGESUT, IGeom
    {
        /// <summary>
        /// Holds whichever Surface or Polygon was read from the geometria member; it stays null if
        /// none was read, which CheckErrorPustaGeometria reports as error 303008.
        /// </summary>
        private GM_Surface? geometria = null;
        private GES_RodzBud? rodzajBudowli = null;
        private GES_RodzSieci? rodzajSieci = null;

        /*------------Properties------------*/
        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every call, with one item when geometria is set and
                // none otherwise, so callers can iterate without a null check.
                if (geometria != null)
                    return new GeometryCollection { geometria };
                return new GeometryCollection { };
            }
        }

        public string Label
        {
            get
            {
                string s = "";
                // The two kinds are joined with a slash. With only rodzajBudowli set to
                // komoraPodziemna the label is just "komoraPodziemna"; with only rodzajSieci set
                // the label starts with the slash.
                if (rodzajBudowli.HasValue)
                    s += rodzajBudowli.ToString();
                if (rodzajSieci.HasValue)
                    s = s + "/" + rodzajSieci.ToString();
                return s;
            }
        }

        public GM_Surface? Geometria
        {
            get { return geometria; }
            set { geometria = value; }
        }

        public GES_RodzBud? RodzajBudowli
        {
            get { return rodzajBudowli; }
            set { rodzajBudowli = value; }
        }

        public GES_RodzSieci? RodzajSieci
        {
            get { return rodzajSieci; }
            set { rodzajSieci = value; }
        }

        /*------------Constructors------------*/
        public GES_BudowlaPodziemna(XmlElement xmlElement) : base(xmlElement)
        {
            // One NilReason slot is shared by every parse call below, so each call sees what
            // earlier calls left in it.
            NilReason? nr = null;

            foreach (XmlElement xmlMemberElement in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (xmlMemberElement.LocalName)
                {
                    // These member names are not read here; listing them only keeps them out of
                    // the default branch, which would otherwise log error 303003 for each one.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "cyklZyciaObiektu":
                    case "koniecObiekt":
                    case "zrodlo":
                    case "istnienie":
                    case "eksploatacja":
                    case "idMaterialu":
                    case "dataPomiaru":
                    case "przedstawiciel":
                    case "wladajacy":
                    case "idBranzowy":
                    case "idUzgodnienia":
                    case "dokument":
                    case "informacja":
                    case "korytarzPrzesylowy":
                    case "rodzajPunkt":
                        break;

                    case "geometria": 
                        List<Blad> b = new List<Blad>();
                        // Every Surface or Polygon child is parsed in turn and assigned to
                        // geometria, so when there are several, the last one wins.
                        foreach (XmlElement xmlGeomElement in xmlMemberElement.ChildNodes.OfType<XmlElement>())
                        {
                            switch (xmlGeomElement.LocalName)
                            {
                                case "Surface":
                                    geometria = new Surface(xmlGeomElement, ref nr, ref bledy, true, true, true);
                                    break;
                                case "Polygon":
                                    geometria = new Polygon(xmlGeomElement, ref nr, ref bledy, true, true, true);
                                    break;
                                default:
                                    // Any other geometry type is recorded as error 303000 and
                                    // leaves geometria as it was.
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(303000), this, "geometria", xmlGeomElement.Name)); ;
                                    break;
                            }
                        }
                        break;
                    case "rodzajBudowli":
                        // The element text is looked up by enum name; on failure the entry goes
                        // into bledy under code 303001 and the field is left to whatever the
                        // helper returns.
                        rodzajBudowli = xmlMemberElement.GetEnumByNameFromXml<GES_RodzBud>(ref nr, ref bledy, 303001, this, "rodzajBudowli");
                        break;
                    case "rodzajSieci":
                        rodzajSieci = xmlMemberElement.GetEnumByNameFromXml<GES_RodzSieci>(ref nr, ref bledy, 303002, this, "rodzajSieci");
                        break;

                    default:
                        // Members this class does not know are logged with code 303003 instead of
                        // stopping the parse.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(303003), this, "GES_BudowlaPodziemna", xmlMemberElement.Name));
                        break;
                }
        }

        /*------------Mathods-------------------*/
        //---------Check methods---------------
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> b = new List<Blad>();
            // Base results come first, then the geometry's own errors, then the local checks in a
            // fixed order, so callers see errors grouped in that sequence.
            b.AddRange(base.CheckConstraints(xml));

            if (geometria != null)
                b.AddRange(geometria.CheckConstraints(xml));
            // Each check both appends its error to b and returns it; the return value is not
            // needed here.
            CheckErrorPustaGeometria(b);
            CheckErrorPustyRodzajBudowli(b);
            CheckErrorRodzajSieci(b);
            CheckErrorIstnienie(b);
            return b;
        }

        /// <summary>
        /// Dodanie błędu: Krotnosc geometria: 1..1, jest 0
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <returns>Dodany błąd lub null</returns>
        protected Blad? CheckErrorPustaGeometria(IList<Blad>? bledy = null)
        {
            if (geometria == null)
            {
                Blad e = new Blad(KatalogBledow.BladKatalogowy(303008), this, "geometria", "");
                if (bledy != null)
                    bledy.Add(e);
                return e;
            }
            return null;
        }

        /// <summary>
        /// Dodanie błędu: Krotnosc rodzajBudowli: 1..1, jest 0
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <returns>Dodany błąd lub null</returns>
        protected Blad? CheckErrorPustyRodzajBudowli(IList<Blad>? bledy = null)
        {
            if (!rodzajBudowli.HasValue)
            {
                Blad e = new Blad(KatalogBledow.BladKatalogowy(303004), this, "rodzajBudowli", "");
                if (bledy != null)
                    bledy.Add(e);
                return e;
            }
            return null;
        }

        /// <summary>
        /// Dodanie błędu: brak rodzajSieci dla komory podziemnej lub osadnika
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <returns>Dodany błąd lub null</returns>
        protected Blad? CheckErrorRodzajSieci(IList<Blad>? bledy = null)
        {
            // The network kind is required only for the komoraPodziemna and osadnik structure
            // kinds. When rodzajBudowli is null both comparisons are false, so no error 303006 is
            // raised.
            if ((rodzajBudowli == GES_RodzBud.komoraPodziemna || rodzajBudowli == GES_RodzBud.osadnik) && !rodzajSieci.HasValue)
            {
                Blad e = new Blad(KatalogBledow.BladKatalogowy(303006), this, "rodzajSieci", "null");
                if (bledy != null)
                    bledy.Add(e);
                return e;
            }
            return null;
        }

        protected Blad? CheckErrorIstnienie(IList<Blad>? bledy = null)
        {
            // When rodzajBudowli is missing and Istnienie is projektowany or wBudowie, this error
            // 303007 is added on top of the 303004 from CheckErrorPustyRodzajBudowli, so the same
            // gap yields two entries.
            if ((Istnienie == GES_Istnienie.projektowany || Istnienie == GES_Istnienie.wBudowie) && !rodzajBudowli.HasValue)
            {
                Blad e = new Blad(KatalogBledow.BladKatalogowy(303007), this, "rodzajBudowli", "null");
                if (bledy != null)
                    bledy.Add(e);
                return e;
            }
            return null;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlGB = base.ToXml(xmlDocument,migrateMode);
            // Only the first element with that tag in the base output is renamed and extended.
            XmlElement xmlGesObiektElement = (XmlElement)xmlGB.GetElementsByTagName("ges:GES_ObiektGESUT")[0];
            xmlGesObiektElement = (XmlElement)xmlGesObiektElement.RenameNode("ges:GES_BudowlaPodziemna", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            // geometria and rodzajBudowli are appended unconditionally, even when null, while
            // rodzajSieci is written only when it has a value.
            xmlGesObiektElement.AppendXmlElement("ges:geometria", geometria);
            xmlGesObiektElement.AppendXmlElement("ges:rodzajBudowli", Dictionaries.GetName(rodzajBudowli));
            
            if (rodzajSieci.HasValue)
                xmlGesObiektElement.AppendXmlElement("ges:rodzajSieci", Dictionaries.GetName(rodzajSieci));
            // The element returned is the wrapper produced by base.ToXml, not the renamed element.
            return xmlGB;
        }
    }
}

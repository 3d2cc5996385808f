using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.ModelPodstawowy;

namespace GMLLib.OS.Obserwacje
{
    /// <summary>
    /// Klasa ObserwacjaOdleglosci
    /// </summary>
    public class OS_ObserwacjaOdleglosci : OS_Obserwacja
    {
        /// <summary>
        /// Punkt będący celem obserwacji tachimetrycznej
        /// </summary>
        public OS_OgolnyPunktOsnowy CelTMP { get => celTMP; set => celTMP = value; }

        /// <summary>
        /// Średni pomiar pojedynczego odcinka
        /// </summary>
        public List<Distance> MOdl { get => mOdl; set => mOdl = value; }

        /// <summary>
        /// Pomiar pojedynczego odcinka wielokrotny
        /// </summary>
        public List<Distance> Odleglosc { get => odleglosc; set => odleglosc = value; }

        /// <summary>
        /// Układ geodezyjny, w którym dokonano pomiaru
        /// </summary>
        public BT_UkladGeod? UkladGeod { get => ukladGeod; set => ukladGeod = value; }

        private OS_OgolnyPunktOsnowy celTMP;
        private List<Distance> mOdl = new List<Distance>();
        private List<Distance> odleglosc = new List<Distance>();
        private BT_UkladGeod? ukladGeod;

        /// <summary>
        /// Konstruktor OS_ObserwacjaOdleglosci
        /// </summary>
        public OS_ObserwacjaOdleglosci(string gmlid,
            OS_OgolnyPunktOsnowy wskazujeStanowisko,
            OS_OgolnyPunktOsnowy celTMP,
            List<Distance> mOdl,
            List<Distance> odleglosc,
            BT_UkladGeod? ukladGeod
            ) : base(gmlid, wskazujeStanowisko)
        {
            // The lists are replaced with empty ones when null, so the parsing and check code can
            // add to or enumerate them without a null test; celTMP and ukladGeod stay null, and
            // the checks report them as missing.
            this.celTMP = celTMP;
            this.odleglosc = odleglosc ?? new List<Distance>();
            this.mOdl = mOdl ?? new List<Distance>();
            this.ukladGeod = ukladGeod;
        }

        /// <summary>
        /// ObserwacjaOdleglosci From XmlElement
        /// </summary>
        public OS_ObserwacjaOdleglosci(XmlElement xmlElement) : base(xmlElement)
        {
            // A single nilReason is passed by reference to every child parser, so one child's
            // value can carry into the next.
            NilReason? nilReason = null;
            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childNode.LocalName)
                {
                    // The station reference is parsed by the base constructor. It is matched here
                    // only so the default branch does not report it as an unknown element.
                    case "wskazujeStanowisko":
                        break;
                    case "celTMP":
                        celTMP = new OS_OgolnyPunktOsnowy((XmlElement)childNode);
                        break;
                    case "odleglosc":
                        // Each repeated odleglosc element adds one Distance in document order, and
                        // parse problems go into the shared bledy list.
                        odleglosc.Add(new Distance(childNode, ref nilReason, ref bledy));
                        break;
                    case "mOdl":
                        mOdl.Add(new Distance(childNode, ref nilReason, ref bledy));
                        break;
                    case "ukladGeod":
                        // Code 517008 is the catalogue entry this parser uses when the enum name
                        // cannot be read.
                        ukladGeod = childNode.GetEnumByNameFromXml<BT_UkladGeod>(ref nilReason, ref bledy, 517008, this, "ukladGeod");
                        break;
                    default:
                        // Any other child element is recorded as error 517000 with its qualified
                        // name, and parsing carries on with the next sibling.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(517000), this, "OS_ObserwacjaOdleglosci", childNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia wszystkich atrybutów klasy OS_ObserwacaOdleglosci i klas dziedziczących
        /// </summary>
        /// <param name="xml">Typ XML</param>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Base-class errors come first, then the nested measurement and point checks, then
            // this class's own rules, so the order of the returned list follows this sequence.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            CheckErrorMeasurements(bledy, xml);
            CheckErrorTypyZlozone(bledy, xml);

            CheckErrorBrakCelTMP(bledy);
            CheckErrorBrakMOdl(bledy);
            CheckErrorBrakOdleglosc(bledy);
            CheckErrorBrakUkladGeod(bledy);
            CheckErrorKlasaOsnowy(bledy);
            CheckErrorUoMMOdl(bledy);
            CheckErrorUoMOdleglosc(bledy);

            return bledy;
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia typów złożonych występujących w klasie OS_ObserwacaOdleglosci i przypisuje do listy błędów
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <param name="xml">Typ XML</param>
        private List<Blad> CheckErrorTypyZlozone(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledy2 = new List<Blad>();
            // A missing target adds nothing here. Its absence is reported separately by
            // CheckErrorBrakCelTMP as 517001.
            if (celTMP != null) bledy2.AddRange(celTMP.CheckConstraints(xml));
            bledy?.AddRange(bledy2);
            return bledy2;
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia atrybutów Distance w klasie OS_ObserwacaOdleglosci i klas dziedziczących
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <param name="xml">Typ XML</param>
        private List<Blad> CheckErrorMeasurements(List<Blad> bledy, bool xml = false)
        {
            List<Blad> bledy2 = new List<Blad>();
            // Each Distance validates itself, and all of its errors are merged, not only the first
            // one.
            if (odleglosc != null && odleglosc.Count > 0)
            {
                foreach (Distance x in odleglosc)
                {
                    bledy2.AddRange(x.CheckConstraints(xml));
                }
            }
            if (mOdl != null && mOdl.Count > 0)
            {
                foreach (Distance x in mOdl)
                {
                    bledy2.AddRange(x.CheckConstraints(xml));
                }
            }
            bledy?.AddRange(bledy2);
            return bledy2;
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia atrybutu celTMP w klasie OS_ObserwacaOdleglosci i przypisuje do listy błędów
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        private Blad CheckErrorBrakCelTMP(List<Blad> bledy)
        {
            Blad bladTMP = null;
            if (celTMP == null)
            {
                bladTMP = new Blad(KatalogBledow.BladKatalogowy(517001), this, "celTMP");
                bledy?.Add(bladTMP);
            }
            return bladTMP;
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia atrybutu mOdl w klasie OS_ObserwacaOdleglosci i przypisuje do listy błędów
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        private Blad CheckErrorBrakMOdl(List<Blad> bledy)
        {
            Blad bladTMP = null;
            // An mOdl list holding only null entries still counts as present here. odleglosc is
            // checked more strictly below.
            if (mOdl == null || mOdl.Count() == 0)
            {
                bladTMP = new Blad(KatalogBledow.BladKatalogowy(517002), this, "mOdl");
                bledy?.Add(bladTMP);
            }
            return bladTMP;
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia atrybutu odleglosc w klasie OS_ObserwacaOdleglosci i przypisuje do listy błędów
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        private Blad CheckErrorBrakOdleglosc(List<Blad> bledy)
        {
            Blad bladTMP = null;
            // A list whose entries are all null is treated the same as a missing or empty one. For
            // example, a list with two null entries still yields 517003.
            if (odleglosc == null || odleglosc.Count == 0 || !odleglosc.Any(x => x != null))
                {
                    bladTMP = new Blad(KatalogBledow.BladKatalogowy(517003), this, "odleglosc");
                    bledy?.Add(bladTMP);
                }
            return bladTMP;
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia atrybutu ukladGeod w klasie OS_ObserwacaOdleglosci i przypisuje do listy błędów
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        private Blad CheckErrorBrakUkladGeod(List<Blad> bledy)
        {
            Blad bladTMP = null;
            if (ukladGeod == null)
            {
                bladTMP = new Blad(KatalogBledow.BladKatalogowy(517004), this, "ukladGeod");
                bledy?.Add(bladTMP);
            }
            return bladTMP;
        }

        /// <summary>
        /// Sprawdza, czy odległości są wyrażone w błędnej jednostce miary
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        private Blad CheckErrorUoMOdleglosc(List<Blad> bledy)
        {
            Blad bladTMP = null;
            // The error text joins every offending Distance with ";". For example, two distances
            // in another unit give a single 517005 error that lists both.
            var none = odleglosc.Where(x => x.Uom != UOM.m);
            if (odleglosc != null && none.Count() != 0)
            {
                bladTMP = new Blad(KatalogBledow.BladKatalogowy(517005), this, "odleglosc", string.Join(";", none));
                bledy?.Add(bladTMP);
            }
            return bladTMP;
        }

        /// <summary>
        /// Sprawdza, czy wartości mOdl są wyrażone w błędnej jednostce miary
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        private Blad CheckErrorUoMMOdl(List<Blad> bledy)
        {
            Blad bladTMP = null;
            // This works the same way as the odleglosc unit check but reports 517006. Only metres
            // pass.
            var none = mOdl.Where(x => x.Uom != UOM.m);
            if (mOdl != null && none.Count() != 0)
            {
                bladTMP = new Blad(KatalogBledow.BladKatalogowy(517006), this, "mOdl", string.Join(";", none));
                bledy?.Add(bladTMP);
            }
            return bladTMP;
        }

        /// <summary>
        /// Sprawdza, czy układ geodezyjny jest dopuszczalny dla klasy osnowy stanowiska
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        private Blad CheckErrorKlasaOsnowy(List<Blad> bledy)
        {
            Blad bladTMP = null;
            // When the station is null, the null-conditional yields null, the comparison is false,
            // and no error is raised. Only the combination of a third-class station and PUWPBG
            // yields 517007.
            if(wskazujeStanowisko?.KlasaOsn == OS_KlasaOsnowy.Trzecia
                && ukladGeod == BT_UkladGeod.PUWPBG)
            {
                bladTMP = new Blad(KatalogBledow.BladKatalogowy(517007), this, "ukladGeod", ukladGeod.ToString());
                bledy?.Add(bladTMP);
            }
            return bladTMP;
        }

        /// <summary>
        /// Metoda tworzy element XmlElement z obiektu OS_ObserwacjaOdleglosci
        /// </summary>
        /// <param name="xmlDocument">Obiekt typu XmlDocument</param>
        /// <param name="migrateMode">True, kiedy jesteśmy w trybie migracji atrybutu xml:id na gml:id</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement temp = base.ToXml(xmlDocument, migrateMode);
            // The base call returns a wrapper element. The first os:OS_Obserwacja inside it is
            // renamed to this subtype, and the wrapper is what gets returned.
            XmlElement xmlElement = (XmlElement)temp.GetElementsByTagName("os:OS_Obserwacja")[0];
            xmlElement = (XmlElement)xmlElement.RenameNode("os:OS_ObserwacjaOdleglosci", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            if (celTMP != null)
            {
                xmlElement.AppendXmlElement("os:celTMP", celTMP);
            }
            else
            {
                // When the target is absent, null is passed instead of skipping the call, so
                // AppendXmlElement decides how an empty celTMP is written.
                xmlElement.AppendXmlElement("os:celTMP", null);
            }

            if (odleglosc != null && odleglosc.Count != 0 && odleglosc.Any(x => x != null))
            {
                // Null entries are dropped from the output, and one os:odleglosc element is
                // written per remaining distance, in list order.
                foreach (Distance o in odleglosc.Where(x => x != null))
                {
                    xmlElement.AppendXmlElement("os:odleglosc", o);
                }
            }
            else
            {
                xmlElement.AppendXmlElement("os:odleglosc", null);
            }

            // If every entry is null, the list is written the same way as an empty one, with a
            // single null os:mOdl.
            if (mOdl != null && mOdl.Count != 0 && mOdl.Any(x => x != null))
            {
                foreach (Distance m in mOdl.Where(x => x != null))
                {
                    xmlElement.AppendXmlElement("os:mOdl", m);
                }
            }
            else
            {
                xmlElement.AppendXmlElement("os:mOdl", null);
            }

            // ukladGeod is always appended, even when it is null. Its name comes from
            // Dictionaries.GetName.
            xmlElement.AppendXmlElement("os:ukladGeod", Dictionaries.GetName(ukladGeod));

            return (XmlElement)temp;
        }
    }
}

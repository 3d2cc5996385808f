/*
 * Represents an azimuth observation by adding repeated azimuth measurements and their standard
 * errors as Angle lists, a target point and a coordinate system to the station kept by
 * OS_Obserwacja. The XML constructor runs after the base one has read the station relation, then
 * parses the remaining children and records an error for any name it does not know.
 * CheckConstraints appends the base results, then the nested errors of the angles and the target,
 * then single-error checks for presence, network class and units. ToXml extends the base output by
 * renaming os:OS_Obserwacja and appending celTMP, azymut, mAzymut and ukladGeod in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.ModelPodstawowy;

namespace GMLLib.OS.Obserwacje
{
    /// <summary>
    /// Obserwacja azymutu osnowy geodezyjnej
    /// </summary>
    public class OS_ObserwacjaAzymutu : OS_Obserwacja
    {
        /// <summary>
        /// powtórzony pomiar obserwacji azymutu
        /// </summary>
        private List<Angle> azymut = new List<Angle>();

        /// <summary>
        /// powtórzony pomiar obserwacji azymutu
        /// </summary>
        public List<Angle> Azymut { get => azymut; set => azymut = value; }

        /// <summary>
        /// Cel obserwacji azymutu przez południową marę
        /// </summary>
        private OS_OgolnyPunktOsnowy celTMP;

        /// <summary>
        /// Cel obserwacji azymutu przez południową marę
        /// </summary>
        public OS_OgolnyPunktOsnowy CelTMP { get => celTMP; set => celTMP = value; }

        private Relation celTMP_relation;

        public Relation CelTMP_relation { get => celTMP_relation; set => celTMP_relation = value; }

        /// <summary>
        /// Błąd standardowy
        /// </summary>
        private List<Angle> mAzymut = new List<Angle>();

        /// <summary>
        /// Błąd standardowy
        /// </summary>
        public List<Angle> MAzymut { get => mAzymut; set => mAzymut = value; }

        /// <summary>
        /// Przyjęty układ współrzędnych dla danego zestawu obserwacji
        /// </summary>
        private BT_UkladGeod? ukladGeod;

        /// <summary>
        /// Przyjęty układ współrzędnych dla danego zestawu obserwacji
        /// </summary>
        public BT_UkladGeod? UkladGeod { get => ukladGeod; set => ukladGeod = value; }

        /// <summary>
        /// Konstruktor klasy OS_ObserwacjaAzymutu
        /// </summary>
        /// <param name="gmlId">Wartość atrybutu gml:id węzła</param>
        /// <param name="wskazujeStanowisko">Obserwacja azymutu na stanowisku pomiarowym</param>
        /// <param name="azymut">powtórzony pomiar obserwacji azymutu</param>
        /// <param name="mAzymut">Błąd standardowy</param>
        /// <param name="ukladGeod">Przyjęty układ współrzędnych dla danego zestawu obserwacji</param>
        /// <param name="celTMP">Cel obserwacji azymutu przez południową marę</param>
        public OS_ObserwacjaAzymutu(string gmlId, OS_OgolnyPunktOsnowy wskazujeStanowisko, List<Angle> azymut, List<Angle> mAzymut, BT_UkladGeod? ukladGeod, OS_OgolnyPunktOsnowy celTMP) : base(gmlId, wskazujeStanowisko)
        {
            this.azymut = azymut;
            this.mAzymut = mAzymut;
            this.ukladGeod = ukladGeod;
            this.celTMP = celTMP;
        }

        /// <summary>
        /// Konstruktor klasy OS_ObserwacjaAzymutu
        /// </summary>
        /// <param name="xmlElement">Wezeł XML zawierający informacje do utworzenia obiektu OS_ObserwacjaAzymutu</param>
        public OS_ObserwacjaAzymutu(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil-reason holder is shared by every parsing call in the loop and passed by
            // reference, so each call may update it.
            NilReason? nr = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    // The base constructor already read this element. The empty case keeps it from
                    // reaching default and being reported as unknown.
                    case "wskazujeStanowisko":
                        break;
                    case "azymut":
                        // Each repeated azymut element appends one Angle, so list order follows
                        // document order; mAzymut is filled the same way.
                        azymut.Add(new Angle(element, ref nr, ref bledy));
                        break;
                    case "mAzymut":
                        mAzymut.Add(new Angle(element, ref nr, ref bledy));
                        break;
                    case "ukladGeod":
                        // The enum is parsed by its name, and any problem is recorded under
                        // catalog code 511008 for the field ukladGeod.
                        ukladGeod = ((XmlElement)element).GetEnumByNameFromXml<BT_UkladGeod>(ref nr, ref bledy, 511008,
                            this, "ukladGeod");
                        break;
                    case "celTMP":
                        // The target is parsed as a full nested point object, so the checks and
                        // ToXml work on celTMP and not on celTMP_relation.
                        celTMP = new OS_OgolnyPunktOsnowy(element);
                        break;
                    default:
                        // An unknown child is reported with its qualified element name, and
                        // parsing continues with the next element.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(511000), this, "OS_ObserwacjaAzymutu", element.Name));
                        continue;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            // Only the two nested-error helpers receive xml; the remaining checks read the object
            // fields directly.
            CheckErrorMeasurements(bledy, xml);

            CheckErrorTypyZlozone(bledy, xml);

            CheckErrorBrakAzymut(bledy);

            CheckErrorBrakCelTMP(bledy);

            CheckErrorBrakMAzymut(bledy);

            CheckErrorBrakUkladGeod(bledy);

            CheckErrorKlasaOsnowy(bledy);

            CheckErrorUoMAzymut(bledy);

            CheckErrorUoMMAzymut(bledy);

            return bledy;
        }

        private List<Blad> CheckErrorTypyZlozone(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> localBledy = new List<Blad>();

            if (celTMP != null) localBledy.AddRange(celTMP.CheckConstraints(xml));

            bledy?.AddRange(localBledy);
            return localBledy;
        }

        private List<Blad> CheckErrorMeasurements(List<Blad> bledy, bool xml = false)
        {
            List<Blad> localBledy = new List<Blad>();

            // Null or empty lists are skipped here, because CheckErrorBrakAzymut and
            // CheckErrorBrakMAzymut report their absence.
            if (azymut != null && azymut.Count != 0)
            {
                foreach (Angle item in azymut)
                {
                    localBledy.AddRange(item.CheckConstraints(xml));
                }
            }

            if (mAzymut != null && mAzymut.Count != 0)
            {
                foreach (Angle item in mAzymut)
                {
                    localBledy.AddRange(item.CheckConstraints(xml));
                }
            }

            bledy?.AddRange(localBledy);
            return localBledy;
        }

        private Blad CheckErrorBrakAzymut(List<Blad> bledy)
        {
            Blad blad = null;
            // A null list and an empty list are treated alike and produce one error.
            if (azymut == null || azymut.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511001), this,
                    "azymut", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorBrakMAzymut(List<Blad> bledy)
        {
            Blad blad = null;
            if (mAzymut == null || mAzymut.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511002), this,
                    "mAzymut", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorBrakCelTMP(List<Blad> bledy)
        {
            Blad blad = null;
            if (celTMP == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511003), this,
                    "celTMP", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorBrakUkladGeod(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (ukladGeod == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511004), this,
                    "azymut", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorKlasaOsnowy(List<Blad> bledy = null)
        {
            Blad blad = null;
            // The error needs both conditions. With no station, the lifted comparison against a
            // null class is false, so no error is added.
            if (WskazujeStanowisko?.KlasaOsn == OS_KlasaOsnowy.Trzecia && ukladGeod == BT_UkladGeod.PUWPBG)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511005), this,
                    "azymut", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorUoMAzymut(List<Blad> bledy = null)
        {
            Blad blad = null;
            // The angles whose unit is not g are kept in a lazy query that is enumerated twice,
            // once by Count and once by Join. Example: three angles with one in another unit give
            // Count 1 and one error carrying that angle's text.
            var localBledy = azymut?.Where(x => x.Uom != UOM.g);
            // The null test must come first, because the query itself is null when azymut is null.
            if (azymut != null && localBledy.Count() != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511006), this,
                    "mAzymut", string.Join(";", localBledy));
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorUoMMAzymut(List<Blad> bledy = null)
        {
            Blad blad = null;
            var localBledy = mAzymut?.Where(x => x.Uom != UOM.g);

            if (mAzymut != null && localBledy.Count() != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(511007), this,
                    "mAzymut", string.Join(";",localBledy));
                bledy?.Add(blad);
            }

            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement XML = base.ToXml(xmlDocument, migrateMode);

            // The lookup depends on the base ToXml having already renamed its element to
            // os:OS_Obserwacja.
            XmlElement ObiektXML = (XmlElement)XML.GetElementsByTagName("os:OS_Obserwacja")[0];
            ObiektXML = (XmlElement)ObiektXML.RenameNode(ObiektXML, "os:OS_ObserwacjaAzymutu", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            // os:celTMP is always written, as an empty element when no target is set.
            if (celTMP != null)
                ObiektXML.AppendXmlElement("os:celTMP", xml: celTMP);
            else
                ObiektXML.AppendXmlElement("os:celTMP");

            // Null entries are skipped. A list holding only nulls writes a single empty os:azymut,
            // just like a null or empty list.
            if (azymut != null && azymut.Count != 0 && azymut.Any(x => x != null))
            {
                foreach (var azy in azymut.Where(x=>x!=null))
                {
                    ObiektXML.AppendXmlElement("os:azymut", xml: azy);
                }
            }
            else
            {
                ObiektXML.AppendXmlElement("os:azymut");
            }

            if (mAzymut != null && mAzymut.Count != 0 && mAzymut.Any(x => x != null))
            {
                foreach (var mAzy in mAzymut.Where(x=>x!=null))
                {
                    ObiektXML.AppendXmlElement("os:mAzymut", xml: mAzy);
                }
            }
            else
            {
                ObiektXML.AppendXmlElement("os:mAzymut");
            }

            // os:ukladGeod is always appended, using the name that Dictionaries returns for the
            // current value, which may be null.
            ObiektXML.AppendXmlElement("os:ukladGeod", Dictionaries.GetName(ukladGeod));

            return XML;
        }
    }
}

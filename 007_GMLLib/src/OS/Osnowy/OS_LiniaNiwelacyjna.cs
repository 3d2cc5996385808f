/*
 * Holds the attributes of an OS_LiniaNiwelacyjna feature: line numbers and name, epoka, four
 * Distance values, wyrPopr, an OS_KlasaOsnowy value and links to OS_OdcinekLiniiNiwelacyjnej
 * segments. The XML constructor fills fields from child elements matched by LocalName.
 * CheckConstraints then adds one error to a single list for each missing mandatory value and for
 * each distance whose unit is not metres. ToXml renames the base feature element to
 * os:OS_LiniaNiwelacyjna and appends the fields in a fixed order. Segment links are kept as
 * objects and as Relation entries, and migrateMode chooses which are written.
 */
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using GMLLib.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.OS.Osnowy
{
    /// <summary>
    /// Derives from FeatureMember directly rather than from the OS reference-object base, so Id
    /// here is the bare gmlId.
    /// </summary>
    public sealed class OS_LiniaNiwelacyjna : FeatureMember, IOsnowy
    {
        private string numerLinii;
        private string nazwaLinii;
        private string numerPoligonu;
        private string numPocz;
        private string numKoniec;
        /// <summary>
        /// Nullable, so a missing odcinekCount stays distinct from zero; the presence check reports
        /// only null.
        /// </summary>
        private int? odcinekCount;
        private string epoka;
        /// <summary>
        /// mKm, mPierwszyPunkt, mPrzypKm and mSystKm are each checked for presence and, when
        /// present, for a unit of UOM.m.
        /// </summary>
        private Distance mKm;
        private Distance mPierwszyPunkt;
        private Distance mPrzypKm;
        private Distance mSystKm;
        /// <summary>
        /// Nullable for the same presence check as odcinekCount.
        /// </summary>
        private double? wyrPopr;
        /// <summary>
        /// Stays null when the klasaOsn text fails to parse, and CheckErrorKlasaOsn then reports
        /// it.
        /// </summary>
        private OS_KlasaOsnowy? klasaOsn;
        /// <summary>
        /// Setters store values without validation; all checking happens in CheckConstraints.
        /// </summary>
        public string NumerLinii
        {
            get
            {
                return numerLinii;
            }

            set
            {
                numerLinii = value;
            }
        }
        public string NazwaLinii
        {
            get
            {
                return nazwaLinii;
            }

            set
            {
                nazwaLinii = value;
            }
        }
        public string NumerPoligonu
        {
            get
            {
                return numerPoligonu;
            }

            set
            {
                numerPoligonu = value;
            }
        }
        public string NumPocz
        {
            get
            {
                return numPocz;
            }

            set
            {
                numPocz = value;
            }
        }
        public string NumKoniec
        {
            get
            {
                return numKoniec;
            }

            set
            {
                numKoniec = value;
            }
        }
        public int? OdcinekCount
        {
            get
            {
                return odcinekCount;
            }

            set
            {
                odcinekCount = value;
            }
        }
        public string Epoka
        {
            get
            {
                return epoka;
            }

            set
            {
                epoka = value;
            }
        }
        public Distance MKm
        {
            get
            {
                return mKm;
            }

            set
            {
                mKm = value;
            }
        }
        public Distance MPierwszyPunkt
        {
            get
            {
                return mPierwszyPunkt;
            }

            set
            {
                mPierwszyPunkt = value;
            }
        }
        public Distance MPrzypKm
        {
            get
            {
                return mPrzypKm;
            }

            set
            {
                mPrzypKm = value;
            }
        }
        public Distance MSystKm
        {
            get
            {
                return mSystKm;
            }

            set
            {
                mSystKm = value;
            }
        }
        public double? WyrPopr
        {
            get
            {
                return wyrPopr;
            }

            set
            {
                wyrPopr = value;
            }
        }

        /// <summary>
        /// Href is gmlId placed behind a fixed URN prefix, while Id below returns gmlId alone.
        /// </summary>
        public override string Href
        {
            get
            {
                return "urn:pzgik:id:" + gmlId;
            }
        }

        public override string Id
        {
            get
            {
                return gmlId;
            }
        }


        /// <summary>
        /// Segments held as objects; their Href values are written when ToXml runs with migrateMode
        /// false.
        /// </summary>
        private List<OS_OdcinekLiniiNiwelacyjnej> odcinekLiniNiw1 = new List<OS_OdcinekLiniiNiwelacyjnej>();
        public List<OS_OdcinekLiniiNiwelacyjnej> OdcinekLiniNiw1 { get => odcinekLiniNiw1; set => odcinekLiniNiw1 = value; }

        /// <summary>
        /// Segments held as Relation entries parsed from XML. They are written when migrateMode is
        /// true and validated by CheckRelation.
        /// </summary>
        private List<Relation> odcinekLiniNiw1_relation = new List<Relation>();
        public List<Relation> OdcinekLiniNiw1_relation { get => odcinekLiniNiw1_relation; set => odcinekLiniNiw1_relation = value; }

        public OS_KlasaOsnowy? KlasaOsn { get => klasaOsn; set => klasaOsn = value; }

        /// <summary>
        /// nazwaLinii is optional and comes last. A null odcinekLiniNiw1 becomes an empty list, and
        /// the Relation list stays empty.
        /// </summary>
        public OS_LiniaNiwelacyjna(string gmlId,
                        string numerLinii,
                        string numerPoligonu,
                        string numPocz,
                        string numKoniec,
                        int? odcinekCount,
                        string epoka,
                        Distance mKm,
                        Distance mPierwszyPunkt,
                        Distance mPrzypKm,
                        Distance mSystKm,
                        double? wyrPopr,
                        List<OS_OdcinekLiniiNiwelacyjnej> odcinekLiniNiw1,
                        OS_KlasaOsnowy? klasaOsn,
                        string nazwaLinii = null)
            : base(gmlId)
        {
            this.numerLinii = numerLinii;
            this.nazwaLinii = nazwaLinii;
            this.numerPoligonu = numerPoligonu;
            this.numPocz = numPocz;
            this.numKoniec = numKoniec;
            this.odcinekCount = odcinekCount;
            this.epoka = epoka;
            this.mKm = mKm;
            this.mPierwszyPunkt = mPierwszyPunkt;
            this.mPrzypKm = mPrzypKm;
            this.mSystKm = mSystKm;
            this.wyrPopr = wyrPopr;
            this.odcinekLiniNiw1 = odcinekLiniNiw1 ?? new List<OS_OdcinekLiniiNiwelacyjnej>();
            this.klasaOsn = klasaOsn;
        }

        /// <summary>
        /// Runs the base XML constructor, then reads each child by LocalName. One nilReason local
        /// is shared by ref across all the readers.
        /// </summary>
        public OS_LiniaNiwelacyjna(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    // A gmlId child is accepted and ignored.
                    case "gmlId":
                        break;
                    case "numerLinii":
                        this.NumerLinii = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "klasaOsn":
                        // Enum.TryParse is case-sensitive here and also accepts numeric text. On
                        // failure KlasaOsn keeps its prior value and no error is added at this
                        // point.
                        if (Enum.TryParse(element.InnerText, out OS_KlasaOsnowy klasa))
                            this.KlasaOsn = klasa;
                        break;
                    case "nazwaLinii":
                        this.NazwaLinii = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numerPoligonu":
                        this.NumerPoligonu = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numPocz":
                        this.NumPocz = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numKoniec":
                        this.NumKoniec = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "odcinekCount":
                        this.OdcinekCount = element.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case "epoka":
                        this.Epoka = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "mKm":
                        // Each distance is parsed by the Distance constructor, which receives the
                        // shared nilReason and error list.
                        this.MKm = new Distance(element, ref nilReason, ref bledy);
                        break;
                    case "mPierwszyPunkt":
                        this.MPierwszyPunkt = new Distance(element, ref nilReason, ref bledy);
                        break;
                    case "mPrzypKm":
                        this.MPrzypKm = new Distance(element, ref nilReason, ref bledy);
                        break;
                    case "mSystKm":
                        this.MSystKm = new Distance(element, ref nilReason, ref bledy);
                        break;
                    case "wyrPopr":
                        this.WyrPopr = element.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    // Segment links are read under the element name ToXml writes.
                    case "odcinekLiniiNiw1":
                        this.odcinekLiniNiw1_relation.Add(new Relation(element, ref bledy));
                        break;
                    // Any unhandled element is reported as error 501000 and not stored.
                    default:
                        if (element.Name != "gmlId")
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(501000), this, "OS_LiniaNiwelacyjna", element.Name));
                        break;
                }
            }
        }
        /// <summary>
        /// Runs the checks in a fixed order, which becomes the order of errors in the returned
        /// list; the Blad each helper returns is ignored here. Missing fields give 501001 and
        /// 501003 to 501011, klasaOsn uses catalog entry 0, and wrong units give 501012 to 501015.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckRelation(bledy, xml);
            CheckErrorEpoka(bledy);
            CheckErrorKlasaOsn(bledy);
            CheckErrorMKm(bledy);
            CheckErrorMPierwszyPunkt(bledy);
            CheckErrorMPrzypKm(bledy);
            CheckErrorMSystKm(bledy);
            CheckErrorNumerLinii(bledy);
            CheckErrorNumKoniec(bledy);
            CheckErroNumPocz(bledy);
            CheckErroOdcinekCount(bledy);
            CheckErroWyrPopr(bledy);
            CheckErrorUomMkm(bledy);
            CheckErrorUomMPierwszyPunkt(bledy);
            CheckErrorUomMPrzypKm(bledy);
            CheckErrorUomMSystKm(bledy);
            return bledy;
        }
        /// <summary>
        /// Collects the constraint errors of every Relation in odcinekLiniNiw1_relation; the object
        /// list is not checked. The errors go into bledy when a list is passed and are also
        /// returned, so a caller can use either.
        /// </summary>
        private List<Blad> CheckRelation(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> newBledy = new List<Blad>();
            if (odcinekLiniNiw1_relation != null && odcinekLiniNiw1_relation.Count() != 0)
            {
                foreach (Relation id in odcinekLiniNiw1_relation)
                {
                    newBledy.AddRange(id.CheckConstraints(xml));
                }
            }
            bledy?.AddRange(newBledy);
            return newBledy;
        }
        /// <summary>
        /// Each presence check builds one Blad with empty value text when its field is null, adds
        /// it to bledy if that list is not null, and returns it. Otherwise it returns null.
        /// </summary>
        private Blad CheckErrorEpoka(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.epoka == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501001), this, "epoka", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorKlasaOsn(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.klasaOsn == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(0), this, "klasaOsn", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorMKm(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.mKm == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501003), this, "mKm", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorMPierwszyPunkt(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.mPierwszyPunkt == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501004), this, "mPierwszyPunkt", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorMPrzypKm(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.mPrzypKm == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501005), this, "mPrzypKm", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorMSystKm(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.mSystKm == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501006), this, "mSystKm", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorNumerLinii(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.numerLinii == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501007), this, "numerLinii", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorNumKoniec(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.numKoniec == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501008), this, "numKoniec", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErroNumPocz(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.numPocz == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501009), this, "numPocz", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErroOdcinekCount(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.odcinekCount == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501010), this, "odcinekCount", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErroWyrPopr(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.wyrPopr == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501011), this, "wyrPopr", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        /// <summary>
        /// Unit checks skip a null distance, so a missing distance is reported once by its presence
        /// check rather than twice. Example: a null mKm gives only 501003, while an mKm with a unit
        /// other than UOM.m gives only 501012.
        /// </summary>
        private Blad CheckErrorUomMkm(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.mKm != null && this.mKm.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501012), this, "mKm", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorUomMPierwszyPunkt(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.mPierwszyPunkt != null && this.mPierwszyPunkt.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501013), this, "mPierwszyPunkt", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorUomMPrzypKm(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.mPrzypKm != null && this.mPrzypKm.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501014), this, "mPrzypKm", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        private Blad CheckErrorUomMSystKm(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.mSystKm != null && this.mSystKm.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(501015), this, "mSystKm", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Relies on base.ToXml having produced a gml:Obiekt element. The first one is renamed
            // into the os namespace given here, and the returned node is the one every later
            // append targets.
            XmlElement featureMemberElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement osnowaElement = (XmlElement)featureMemberElement.GetElementsByTagName("gml:Obiekt")[0];
            osnowaElement = (XmlElement)osnowaElement.RenameNode("os:OS_LiniaNiwelacyjna", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            // Mandatory fields are appended even when null, while nazwaLinii and numerPoligonu are
            // written only when set; call order is output order.
            osnowaElement.AppendXmlElement("os:numerLinii", this.numerLinii);
            if (this.nazwaLinii != null)
                osnowaElement.AppendXmlElement("os:nazwaLinii", this.nazwaLinii);
            if (this.numerPoligonu != null)
                osnowaElement.AppendXmlElement("os:numerPoligonu", this.numerPoligonu);
            osnowaElement.AppendXmlElement("os:numPocz", this.numPocz);
            osnowaElement.AppendXmlElement("os:numKoniec", this.numKoniec);
            osnowaElement.AppendXmlElement("os:klasaOsn", this.klasaOsn);
            osnowaElement.AppendXmlElement("os:odcinekCount", this.odcinekCount);
            osnowaElement.AppendXmlElement("os:epoka", this.epoka);
            // Each distance gets a uom attribute taken from its Uom, and the null-conditional
            // keeps a null distance from being dereferenced here.
            osnowaElement.AppendXmlElement("os:mKm", this.mKm, "uom", (this.mKm?.Uom).ToString());
            osnowaElement.AppendXmlElement("os:mPierwszyPunkt", this.mPierwszyPunkt, "uom", (this.mPierwszyPunkt?.Uom).ToString());
            osnowaElement.AppendXmlElement("os:mPrzypKm", this.mPrzypKm, "uom", (this.mPrzypKm?.Uom).ToString());
            osnowaElement.AppendXmlElement("os:mSystKm", this.mSystKm, "uom", (this.mSystKm?.Uom).ToString());
            osnowaElement.AppendXmlElement("os:wyrPopr", this.wyrPopr);

            // migrateMode false writes each segment object's Href, and true writes the Href of
            // each Relation read from XML. In either mode an empty list still appends one bare
            // os:odcinekLiniiNiw1 element, the same name the XML constructor reads.
            if (migrateMode == false)
            {
                if (this.odcinekLiniNiw1 != null && this.odcinekLiniNiw1.Count > 0)
                {
                    foreach (OS_OdcinekLiniiNiwelacyjnej odcinekLiniiNiwelacyjnejLista in this.odcinekLiniNiw1)
                        osnowaElement.AppendXmlElement("os:odcinekLiniiNiw1", null, "xlink:href", odcinekLiniiNiwelacyjnejLista.Href);
                }
                else
                    osnowaElement.AppendXmlElement("os:odcinekLiniiNiw1");
            }
            else
            {
                if (this.odcinekLiniNiw1_relation != null && this.odcinekLiniNiw1_relation.Count > 0)
                {
                    foreach (Relation odcinekLiniiNiwelacyjnejLista in this.odcinekLiniNiw1_relation)
                        osnowaElement.AppendXmlElement("os:odcinekLiniiNiw1", null, "xlink:href", odcinekLiniiNiwelacyjnejLista.Href);
                }
                else
                    osnowaElement.AppendXmlElement("os:odcinekLiniiNiw1");
            }

            // Returns the featureMember wrapper with the renamed element inside it.
            return featureMemberElement;
        }
    }
}

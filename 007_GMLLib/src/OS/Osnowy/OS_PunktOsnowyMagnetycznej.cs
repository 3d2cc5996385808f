using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace GMLLib.OS.Osnowy
{
    /// <summary>
    /// Magnetic control point. It adds declination, inclination, their mean errors, the epoch and
    /// field intensity components with mean errors to the common point.
    /// </summary>
    public sealed class OS_PunktOsnowyMagnetycznej : OS_OgolnyPunktOsnowy
    {
        #region Atrybuty

        private Angle deklinacja;
        private Angle mDekl;
        private Angle inklinacja;
        private Angle mInkl;
        private DateTime? epoka;
        private double? natH;
        private double? mH;
        private double? natVF;
        private double? mVF;
        private double? natX;
        private double? mX;
        private double? natY;
        private double? mY;
        private double? natZ;
        private double? mZ;

        /// <summary>
        /// Deklinacja
        /// </summary>
        public Angle Deklinacja
        {
            get { return deklinacja; }
            set { this.deklinacja = value; }
        }

        /// <summary>
        /// Błąd średni deklinacji
        /// </summary>
        public Angle MDekl
        {
            get { return mDekl; }
            set { this.mDekl = value; }
        }

        /// <summary>
        /// Inklinacja
        /// </summary>
        public Angle Inklinacja
        {
            get { return inklinacja; }
            set { this.inklinacja = value; }
        }

        /// <summary>
        /// Błąd średni inklinacji
        /// </summary>
        public Angle MInkl
        {
            get { return mInkl; }
            set { this.mInkl = value; }
        }

        /// <summary>
        /// Epoka pomiaru
        /// </summary>
        public DateTime? Epoka
        {
            get
            {
                return epoka;
            }

            set
            {
                this.epoka = value;
            }
        }

        /// <summary>
        /// Natężenie pola horyzontalnego.
        /// </summary>
        public double? NatH
        {
            get { return natH; }
            set { this.natH = value; }
        }

        /// <summary>
        /// Błąd średni natężenia pola horyzontalnego.
        /// </summary>
        public double? MH
        {
            get { return mH; }
            set { this.mH = value; }
        }

        /// <summary>
        /// Natężenie pola wertykalnego.
        /// </summary>
        public double? NatVF
        {
            get { return natVF; }
            set { this.natVF = value; }
        }

        /// <summary>
        /// Błąd średni natężenia pola wertykalnego.
        /// </summary>
        public double? MVF
        {
            get { return mVF; }
            set { this.mVF = value; }
        }

        /// <summary>
        /// Natężenie pola północnego.
        /// </summary>
        public double? NatX
        {
            get { return natX; }
            set { this.natX = value; }
        }

        /// <summary>
        /// Błąd średni natężenia pola północnego.
        /// </summary>
        public double? MX
        {
            get { return mX; }
            set { this.mX = value; }
        }

        /// <summary>
        /// Natężenie pola wschodniego.
        /// </summary>
        public double? NatY
        {
            get { return natY; }
            set { this.natY = value; }
        }

        /// <summary>
        /// Błąd średni natężenia pola wschodniego.
        /// </summary>
        public double? MY
        {
            get { return mY; }
            set { this.mY = value; }
        }

        /// <summary>
        /// Natężenie pola pionowego.
        /// </summary>
        public double? NatZ
        {
            get { return natZ; }
            set { this.natZ = value; }
        }

        /// <summary>
        /// Błąd średni natężenia pola pionowego.
        /// </summary>
        public double? MZ
        {
            get { return mZ; }
            set { this.mZ = value; }
        }
        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor klasy OS_PunktOsnowyMagnetycznej
        /// </summary>
        /// <param name="xmlElement">Rekord OS w postaci xmlElement</param>
        public OS_PunktOsnowyMagnetycznej(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil-reason variable is passed by reference to every reader and every Angle
            // constructor in the loop.
            Nullable<NilReason> nilReason = null;

            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (node.LocalName)
                {
                    // These names are read by the base constructor. Any name not listed here or
                    // below is reported as unknown with error 300000.
                    case "identifier":
                    case "zbior":
                    case "idIIP":
                    case "nrPkt":
                    case "nazwaPkt":
                    case "startObiekt":
                    case "cyklZyciaObiektu":
                    case "koniecObiekt":
                    case "idiip":
                    case "obs1":
                    case "idD":
                    case "celh":
                    case "nrGlow":
                    case "stanPkt":
                    case "typPkt":
                    case "typZab":
                    case "wysPkt":
                    case "rodzajPkt":
                    case "foto":
                    case "godlo":
                    case "szkic":
                    case "szkicZesp":
                    case "dataOstatniejAkt":
                    case "waznyOd":
                    case "geometria":
                    case "metFiLa":
                    case "typStab":
                    case "klasaOsn":
                    case "operatTech":
                    case "ukladGeod":
                        // te właściwości są wczytywane w klasie bazowej
                        break;
                    #region właściwości OS_PunktOsnowyMagnetycznej
                    // Angles keep their unit of measure from XML. The unit is checked later in
                    // CheckConstraints, not while reading.
                    case "deklinacja":
                        this.deklinacja = new Angle(node, ref nilReason, ref bledy);
                        break;
                    case "mDekl":
                        this.mDekl = new Angle(node, ref nilReason, ref bledy);
                        break;
                    case "inklinacja":
                        this.inklinacja = new Angle(node, ref nilReason, ref bledy);
                        break;
                    case "mInkl":
                        this.mInkl = new Angle(node, ref nilReason, ref bledy);
                        break;
                    case "epoka":
                        this.epoka = node.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "natH":
                        this.natH = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "mH":
                        this.mH = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "natVF":
                        this.natVF = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "mVF":
                        this.mVF = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "natX":
                        this.natX = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "mX":
                        this.mX = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "natY":
                        this.natY = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "mY":
                        this.mY = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "natZ":
                        this.natZ = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "mZ":
                        this.mZ = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    #endregion
                    // An unknown element is recorded and reading continues.
                    default:
                        // nieznana właściwość
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300000), this, nameof(OS_OgolnyPunktOsnowy), node.Name));
                        break;
                }
        }
        #endregion

        #region Metody

        /// <summary>
        /// Metoda sprawdzająca obowiązkowe więzy klasy OS_PunktOsnowyMagnetycznej
        /// </summary>
        /// <param name="xml">Flaga uzywana podczas sprawdzania więzów obowiązkowych (true) lub wykluczeń (false); należy pamiętać, że istnieją inne warunki niż tylko warunki sprawdzania silnego i słabego</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Base errors come first. Then come the missing-epoch check, four unit checks and the
            // class check, in this order.
            List<Blad> bledy = new List<Blad>();
            // wszystkie więzy z klasy OS_PunktOsnowyMagnetycznej z wyróżnieniem silnych i słabych oraz ew. testu na pustość
            bledy.AddRange(base.CheckConstraints(xml));
            // tutaj metody dla kolejnych więzów
            CheckErrorBrakEpoka(bledy);
            CheckErrorUoMDeklinacja(bledy);
            CheckErrorUoMMDekl(bledy);
            CheckErrorUoMInklinacja(bledy);
            CheckErrorUomInkl(bledy);
            CheckErrorKlasaOsnowy(bledy);
            return bledy;
        }
        /// <summary>
        /// OS_PunktOsnowyMagnetycznej_A1   Brak podania epoki pomiaru
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorBrakEpoka(List<Blad> bledy)
        {
            // The epoch is the only value here whose absence is reported. A missing angle is not
            // reported by these checks.
            Blad blad = null;
            if (!epoka.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(506003), this, nameof(epoka));
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// OS_PunktOsnowyMagnetycznej_A2   Nieprawidłowe uom dla wartości deklinacja   OS Zla jednostka miary dla wartosci deklinacja
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorUoMDeklinacja(List<Blad> bledy)
        {
            Blad blad = null;
            // Only a present declination with a unit other than UOM.g is reported. The offending
            // unit goes into the error text.
            if (deklinacja != null && deklinacja.Uom != UOM.g)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(506004), this, nameof(deklinacja), ((UOM?)deklinacja.Uom).ToString());
                bledy?.Add(blad);
            }
            return blad;
        }



        /// <summary>
        /// OS_PunktOsnowyMagnetycznej_A3   Nieprawidłowe uom dla wartości mDekl OS Zla jednostka miary dla wartosci mDekl
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorUoMMDekl(List<Blad> bledy)
        {
            Blad blad = null;
            // Same rule as for declination: the mean error of declination must be in UOM.g when it
            // is given.
            if (mDekl != null && mDekl.Uom != UOM.g)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(506005), this, nameof(mDekl), ((UOM?)mDekl.Uom).ToString());
                bledy?.Add(blad);
            }
            return blad;
        }


        /// <summary>
        /// OS_PunktOsnowyMagnetycznej_A4   Nieprawidłowe uom dla wartości inklinacja OS Zla jednostka miary dla wartosci inklinacja
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorUoMInklinacja(List<Blad> bledy)
        {
            Blad blad = null;
            // Inclination must be in UOM.g when it is given. A missing inclination is not reported
            // here.
            if (inklinacja != null && inklinacja.Uom != UOM.g)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(506006), this, nameof(inklinacja), ((UOM?)inklinacja.Uom).ToString());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// OS_PunktOsnowyMagnetycznej_A5   Nieprawidłowe uom dla wartości mInkl
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorUomInkl(List<Blad> bledy)
        {
            Blad blad = null;
            // The mean error of inclination must be in UOM.g when it is given.
            if (mInkl != null && mInkl.Uom != UOM.g)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(506007), this, nameof(mInkl), ((UOM?)mInkl.Uom).ToString());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// klasaOsn niezgodne z wymogami (506008)  OS Dokladnosc osnowy nie moze byc typu III
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorKlasaOsnowy(List<Blad> bledy)
        {
            Blad blad = null;
            // Only class III is reported, with the class name in the message. A point with no
            // class set passes.
            if (klasaOsn == GMLLib.OS.OS_KlasaOsnowy.Trzecia && klasaOsn.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(506008), this, nameof(klasaOsn), Dictionaries.GetName(klasaOsn));
                bledy?.Add(blad);
            }
            return blad;
        }
        #endregion

        #region Metody związane ze zgodnością ze schematem UML

        /// <summary>
        /// Metoda zwracająca element xml dla klasy OS_PunktOsnowyMagnetycznej
        /// </summary>
        /// <param name="xmlDocument">Dokument, do którego ma być wygenerowany węzeł xml</param>
        /// <param name="migrateMode">Zmienna wymagana do zachowania kompatybilności</param>
        /// <returns></returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element is renamed to os:OS_PunktOsnowyMagnetycznej in the network
            // namespace, and the outer element is returned.
            XmlElement _OS_OgolnyPunktOsnowy = base.ToXml(xmlDocument, migrateMode);
            XmlElement operatOS_PunktOsnowyMagnetycznej = (XmlElement)_OS_OgolnyPunktOsnowy.GetElementsByTagName("os:OS_OgolnyPunktOsnowy")[0];
            operatOS_PunktOsnowyMagnetycznej = (XmlElement)operatOS_PunktOsnowyMagnetycznej.RenameNode("os:OS_PunktOsnowyMagnetycznej",
                "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");
            // Each angle is written with a uom attribute taken from its own unit, and only when
            // the angle exists.
            if (deklinacja != null) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:deklinacja", deklinacja, "uom", (deklinacja?.Uom).ToString());      // R  
            if (mDekl != null) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:mDekl", mDekl, "uom", (mDekl?.Uom).ToString()); // R
            if (inklinacja != null) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:inklinacja", inklinacja, "uom", (inklinacja?.Uom).ToString());  // R
            if (mInkl != null) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:mInkl", mInkl, "uom", (mInkl?.Uom).ToString());   // R
            // The epoch is always written, even when it is null, because it is a required value.
            operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:epoka", epoka.Krotka());  // R
            // Intensity components and their mean errors are optional and are written only when
            // they have a value.
            if (natH.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:natH", natH);   // O
            if (mH.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:mH", mH);    // O
            if (natVF.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:natVF", natVF);   // O
            if (mVF.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:mVF", mVF);   // O
            if (natX.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:natX", natX);   // O
            if (mX.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:mX", mX);   // O
            if (natY.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:natY", natY);   // O
            if (mY.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:mY", mY);   // O
            if (natZ.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:natZ", natZ);   // O
            if (mZ.HasValue) operatOS_PunktOsnowyMagnetycznej.AppendXmlElement("os:mZ", mZ);   // O      
            return _OS_OgolnyPunktOsnowy;
        }
        #endregion
    }
}

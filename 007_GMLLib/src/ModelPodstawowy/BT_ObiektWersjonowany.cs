using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// Obejmuje obiekty przestrzenne, które mogą być modyfikowane, w tym treści i geometrii obiektu.
    /// </summary>
    public abstract class BT_ObiektWersjonowany : BT_ReferencyjnyObiektPrzestrzenny, GML.IObiektWersjonowany
    {
        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany".<br></br>
        /// Identyfikator IIP obiektu, a dla wersji zakończonej identyfikator IIP wersji obiektu.
        /// </summary>
        public override string Id
        {
            // A current version, or an object without cyklZycia, is identified by the object's IIP
            // id and an ended one by the IIP id of that version, so each ended version gets its own
            // id.
            get { if (cyklZycia?.KoniecWersjiObiektu == null) return idIIP.IdIIPObiektu; else return idIIP.IdIIPWersjiObiektu; }
        }

        public override string Href
        {
            get { return "urn:pzgik:id:" + Id; }
        }

        /// <summary>
        /// Właściwość informuje czy dany obiektt jest archiwalny
        /// </summary>
        public bool Archiwalny { get => (koniecObiekt.HasValue || (CyklZycia != null && CyklZycia.KoniecWersjiObiektu.HasValue)); }

        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość cyklZycia typu BT_CyklZyciaInfo z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Obejmuje daty wykonania wprowadzania danych i wersjonowania obiektu.<br></br>
        /// Typ elementu bt:BT_CyklZyciaInfo z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0".
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia { get => cyklZycia; set => cyklZycia = value; }

        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość startObiekt typu DateTime z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Kiedy obiekt w rzeczywistości powstał
        /// </summary>
        public DateTime? StartObiekt { get => startObiekt; set => startObiekt = value; }

        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość koniecObiekt typu DateTime z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Kiedy obiekt w rzeczywistości przestał istnieć
        /// </summary>
        public DateTime? KoniecObiekt { get => koniecObiekt; set => koniecObiekt = value; }

        #region Zmienne protected
        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość cyklZycia typu BT_CyklZyciaInfo z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Obejmuje daty wykonania wprowadzania danych i wersjonowania obiektu.<br></br>
        /// Typ elementu bt:BT_CyklZyciaInfo z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0".
        /// </summary>
        protected BT_CyklZyciaInfo cyklZycia;

        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość startObiekt typu DateTime z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Kiedy obiekt w rzeczywistości powstał
        /// </summary>
        protected DateTime? startObiekt;

        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość koniecObiekt typu DateTime z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Kiedy obiekt w rzeczywistości przestał istnieć
        /// </summary>
        protected DateTime? koniecObiekt;

        #endregion


        #region Konstruktory

        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje obiekty przestrzenne, które mogą być modyfikowane, w tym treści i geometrii obiektu.
        /// </summary>
        public BT_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZycia, DateTime? koniecObiekt = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.cyklZycia = cyklZycia;
            this.koniecObiekt = koniecObiekt;
        }

        /// <summary>
        /// (BT_ObiektWersjonowany) (Klasa abstrakcyjna) "bt:BT_ObiektWersjonowany" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje obiekty przestrzenne, które mogą być modyfikowane, w tym treści i geometrii obiektu.
        /// </summary>
        public BT_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared sink, so a nil marker on startObiekt or koniecObiekt is read but not kept.
            NilReason? nilReason = null;
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // identifier and idIIP are not read here. With no default branch, any other
                    // child passes silently and is left to the other levels.
                    case "identifier":
                        break;

                    case "idIIP":
                        break;

                    case "cyklZycia":
                        this.cyklZycia = new BT_CyklZyciaInfo(item, ref bledy);
                        break;

                    case "startObiekt":
                        this.StartObiekt = item.GetDateTimeFromXml(ref nilReason, ref base.bledy);
                        // A startObiekt element that is present but gives no date is reported
                        // while parsing as 10033. An absent one is checked later in
                        // CheckConstraints, and only for EGB.
                        if (!this.StartObiekt.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10033), this, "startObiekt", ""));
                        break;

                    case "koniecObiekt":
                        this.koniecObiekt = item.GetDateTimeFromXml(ref nilReason, ref base.bledy);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Metoda słuzy jako sprawdzenie modelu pod kątem poprawnosci 
        /// </summary>
        /// <param name="xml">Jak parametr nie jest podany lub równy false to pominie sprawdzenie pól typu list</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Only EGB referrers matter at this level. incomingRelations must be filled before the
            // check.
            bool isEGB = false;
            foreach (var item in incomingRelations)
            {
                if (item is EGiB.EGB_ReferencyjnyObiektPrzestrzenny) { isEGB = true; break; }
            }

            var errors = new List<Blad>();
            errors.AddRange(base.CheckConstraints(xml));
            if (cyklZycia != null) errors.AddRange(cyklZycia.CheckConstraints(xml));
            // EGB requires both startObiekt and cyklZycia. Other registers may omit them here.
            if (isEGB && !startObiekt.HasValue) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22010), this, "startObiekt", ""));
            if (isEGB && cyklZycia == null) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22000), this, "cyklZycia", ""));
            return errors;
        }

        /// <summary>
        /// Patrz IGmlPowiazany.ToXml
        /// </summary>
        /// <param name="xmlDocument">Okreslony dokument XML</param>
        /// <param name="migrateMode">Jak true traktuje wartosci jako metoda Relation w sekcjach typu Relation</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var root = base.ToXml(xmlDocument, migrateMode);
            // Looks up the element named by BT_ReferencyjnyObiektPrzestrzenny.ToXml and renames it
            // to the name BT_Dokument.ToXml then looks up.
            var prefixNodeElement = (XmlElement)root.GetElementsByTagName("bt:BT_ReferencyjnyObiektPrzestrzenny")[0];
            prefixNodeElement = (XmlElement)prefixNodeElement.RenameNode("bt:BT_ObiektWersjonowany", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            // These three follow the base children and precede any subclass children. An unset
            // value writes nothing.
            if (startObiekt.HasValue) prefixNodeElement.AppendXmlElement("bt:startObiekt", startObiekt);
            if (cyklZycia != null) prefixNodeElement.AppendXmlElement("bt:cyklZycia", cyklZycia);
            if (koniecObiekt.HasValue) prefixNodeElement.AppendXmlElement("bt:koniecObiekt", koniecObiekt);
            return root;
        }
    }
}

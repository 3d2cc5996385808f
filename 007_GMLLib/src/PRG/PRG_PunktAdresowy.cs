/*
 * Represents a PRG address point: four optional text parts (locality, order number, street, postal
 * code) on top of the base identifiers. It is filled either from constructor arguments or from a
 * GML element, checked by CheckConstraints, and serialised by ToXml into the renamed base element.
 * A null part means absent and is allowed everywhere; an empty string counts as an error but is
 * still written out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.PRG
{
    public class PRG_PunktAdresowy : PRG_ReferencyjnyObiektPrzestrzenny
    {
        private string miejscowosc;
        private string numerPorzadkowy;
        private string ulica;
        private string kodPocztowy;
        public string Miejscowosc { get { return miejscowosc; } set { miejscowosc = value; } }
        public string NumerPorzadkowy { get { return numerPorzadkowy; } set { numerPorzadkowy = value; } }
        public string Ulica { get { return ulica; } set { ulica = value; } }
        public string KodPocztowy { get { return kodPocztowy; } set { kodPocztowy = value; } }

        
        public PRG_PunktAdresowy(string gmlId
            , Identifier identifier
            , ModelPodstawowy.BT_Identyfikator idIIP
            , string miejscowosc = null
            , string numerPorzadkowy = null
            , string ulica = null
            , string kodPocztowy = null)
            : base(gmlId, identifier, idIIP)
        {
            this.miejscowosc = miejscowosc;
            this.numerPorzadkowy = numerPorzadkowy;
            this.ulica = ulica;
            this.kodPocztowy = kodPocztowy;
        }
        /// <summary>
        /// Reads the four address parts from the element's children; the base constructor has
        /// already taken gml:id and idIIP, so those names are skipped. Errors go into the caller's
        /// list passed by ref, not into a field of this object.
        /// </summary>
        public PRG_PunktAdresowy(XmlElement xmlElement, ref List<Blad> bledy) : base(xmlElement)//bledy to parametr wyjściowy, ref owocuje ze lista Blad od razu ma te wartości
        {
            // Shared by all four reads and never stored, so nil reasons from the input are
            // dropped.
            NilReason? nilReason = null;
            foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    case "identifier":
                        break;
                    case "idIIP":
                        break;                    
                    case "miejscowosc":
                        miejscowosc = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "numerPorzadkowy":
                        numerPorzadkowy = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "ulica":
                        ulica = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "kodPocztowy":
                        kodPocztowy = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    // Unknown child elements add error 10115 and are otherwise ignored.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10115), this, "BT_Dokument", e.Name));
                        break;
                }
            }            
        }
        /// <summary>
        /// Each part is checked only when present: null passes, and an empty string adds its own
        /// error (100000 miejscowosc, 100001 numerPorzadkowy, 100002 ulica, 100003 kodPocztowy).
        /// For example, ulica set to "" with the others null yields the base errors plus one
        /// 100002.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (miejscowosc != null)
                if (miejscowosc == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(100000), this, "miejscowosc", ""));
            if (numerPorzadkowy != null)
                if (numerPorzadkowy == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(100001), this, "numerPorzadkowy", ""));
            if (ulica != null)
                if (ulica == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(100002), this, "ulica", ""));
            if (kodPocztowy != null)
                if (kodPocztowy == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(100003), this, "kodPocztowy", ""));
            return bledy;
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement featureMember = base.ToXml(xmlDocument, migrateMode);//Nadpisywanie nazwy kolejnych klas na jedyną kontenera                   
            // The base featureMember holds a prg:PRG_ReferencyjnyObiektPrzestrzenny element, whose
            // first occurrence is renamed to prg:PRG_PunktAdresowy before the parts are appended
            // to the returned node.
            XmlElement prnPunktAdresowy = (XmlElement)featureMember.GetElementsByTagName("prg:PRG_ReferencyjnyObiektPrzestrzenny")[0];
            prnPunktAdresowy = (XmlElement)prnPunktAdresowy.RenameNode("prg:PRG_PunktAdresowy", "urn:talbedex:specyfikacje:gmlas:panstwowyRejestrGranic:1.0");
            // Only non-null parts are emitted, always in this order; empty strings are emitted
            // too.
            if (miejscowosc != null) prnPunktAdresowy.AppendXmlElement("prg:miejscowosc", miejscowosc);
            if (numerPorzadkowy != null) prnPunktAdresowy.AppendXmlElement("prg:numerPorzadkowy", numerPorzadkowy);
            if (ulica != null) prnPunktAdresowy.AppendXmlElement("prg:ulica", ulica);
            if (kodPocztowy != null) prnPunktAdresowy.AppendXmlElement("prg:kodPocztowy", kodPocztowy);

            return featureMember;
        }
    }
}

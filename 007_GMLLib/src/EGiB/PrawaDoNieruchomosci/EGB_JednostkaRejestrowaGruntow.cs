using System;
using System.Collections.Generic;
using System.Linq;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.ModelPodstawowy;
using System.Xml;
using GMLLib.EGiB.DanePrzedmiotowe;
using GMLLib.EGiB.PodstawaPrawna;

namespace GMLLib.EGiB.PrawaDoNieruchomosci
{
    /// <summary>
    /// Jednostka rejestrowa gruntów
    /// </summary>
    public class EGB_JednostkaRejestrowaGruntow : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Identyfikator jednostki rejestrowej gruntów (LLLLOOOOOOZZZZPPPPNNNN)
        /// </summary>
        private string idJednostkiRejestrowej;
        /// <summary>
        /// Wyróżnienie gospodarstw rolnych i leśnych
        /// </summary>
        private EGB_WyroznienieGospodarstwRolnychLesnych? wyroznienieGospodarstwRolnychLesnych = null;
        /// <summary>
        /// Lokalizacja jednostki rejestrowej gruntów
        /// </summary>
        private EGB_ObrebEwidencyjny lokalizacjaJrg = null;
        /// <summary>
        /// Lokalizacja jednostki rejestrowej gruntów
        /// </summary>
        private Relation lokalizacjaJrg_relation = null;

        /// <summary>
        /// Identyfikator jednostki rejestrowej gruntów (LLLLOOOOOOZZZZPPPPNNNN)
        /// </summary>
        public string IdJednostkiRejestrowej
        {
            get { return idJednostkiRejestrowej; }
            set { idJednostkiRejestrowej = value; }
        }
        /// <summary>
        /// Wyróżnienie gospodarstw rolnych i leśnych
        /// </summary>
        public EGB_WyroznienieGospodarstwRolnychLesnych? WyroznienieGospodarstwRolnychLesnych
        {
            get { return wyroznienieGospodarstwRolnychLesnych; }
            set { wyroznienieGospodarstwRolnychLesnych = value; }
        }
        /// <summary>
        /// Lokalizacja jednostki rejestrowej gruntów
        /// </summary>
        public EGB_ObrebEwidencyjny LokalizacjaJRG
        {
            get { return lokalizacjaJrg; }
            set { lokalizacjaJrg = value; }
        }
        /// <summary>
        /// Lokalizacja jednostki rejestrowej gruntów
        /// </summary>
        public Relation LokalizacjaJRG_relation
        {
            get { return lokalizacjaJrg_relation; }
            set { lokalizacjaJrg_relation = value; }
        }

        /// <summary>
        /// Konstruktor EGB_JednostkaRejestrowaGruntow
        /// </summary>
        /// <param name="gmlId">Identyfikator GML jednostki rejestrowej gruntów.</param>
        /// <param name="identifier">Identyfikator przestrzenny jednostki rejestrowej gruntów.</param>
        /// <param name="idIIP">Identyfikator wersji obiektu BT_Identyfikator.</param>
        /// <param name="startObiekt">Czas zaistnienia obiektu.</param>
        /// <param name="startWersjaObiekt">Czas zaistnienia wersji obiektu.</param>
        /// <param name="koniecObiekt">Czas zakończenia istnienia obiektu.</param>
        /// <param name="koniecWersjaObiekt">Czas zakończenia istnienia wersji obiektu.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">Podstawa prawna utworzenia lub zmiany wersji obiektu.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason">Atrybut nilReason związany z podstawą prawną utworzenia lub zmiany wersji obiektu OgólnyObiekt.</param>
        /// <param name="podstawaPrawnaUsunieciaObiektu">Podstawa prawna usunięcia obiektu.</param>
        /// <param name="dokument2">Dokument powiazany z obiektem OgólnyObiekt. (Do użytku w przypadku migracji pomiędzy zbiorami danych)</param>
        /// <param name="idJednostkiRejestrowej">Identyfikator jednostki rejestrowej gruntów (LLLLOOOOOOZZZZPPPPNNNN)</param>
        /// <param name="wyroznienieGospodarstwRolnychLesnych">Wyróżnienie gospodarstw rolnych i leśnych</param>
        /// <param name="lokalizacjaJrg">Lokalizacja jednostki rejestrowej gruntów</param>
        public EGB_JednostkaRejestrowaGruntow(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
            string idJednostkiRejestrowej, EGB_WyroznienieGospodarstwRolnychLesnych? wyroznienieGospodarstwRolnychLesnych, EGB_ObrebEwidencyjny lokalizacjaJrg,
            DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt,
            podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // Sets only the resolved location. lokalizacjaJrg_relation stays null, so migrate-mode
            // output has an empty lokalizacjaJRG unless the relation is set.
            this.idJednostkiRejestrowej = idJednostkiRejestrowej;
            this.wyroznienieGospodarstwRolnychLesnych = wyroznienieGospodarstwRolnychLesnych;
            this.lokalizacjaJrg = lokalizacjaJrg;
        }

        /// <summary>
        /// Konstruktor EGB_JednostkaRejestrowaGruntow
        /// </summary>
        /// <param name="xmlElement">Element XML, z którego budowany jest obiekt klasy EGB_JednostkaRejestrowaGruntow.</param>
        public EGB_JednostkaRejestrowaGruntow(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared across child elements and passed by ref to the parse helpers.
            NilReason? nilReason = null;

            // Only element children are visited, in document order. Text and comment nodes are
            // skipped.
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {

                switch (item.LocalName)
                {
                    // These elements are parsed by the base constructor and are skipped here so
                    // they are not reported as unknown.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        break;

                    case "idJednostkiRejestrowej":
                        this.idJednostkiRejestrowej = item.GetStringFromXml(ref nilReason, ref this.bledy);
                        break;
                    case "wyroznienieGospodarstwRolnychLesnych":
                        // The parsed enum value is cast to the nullable farm-flag type. A value
                        // that can't be read leaves null, which CheckConstraints reports as error
                        // 29001.
                        this.wyroznienieGospodarstwRolnychLesnych = (EGB_WyroznienieGospodarstwRolnychLesnych?)item.GetEnumFromXml(ref nilReason, ref this.bledy);
                        break;
                    case "lokalizacjaJRG":
                        // Only the relation is filled from XML. Check a parsed object with xml =
                        // true, or the resolved-location check reports 29002.
                        this.lokalizacjaJrg_relation = new Relation(item, ref this.bledy);
                        break;
                    default:
                        // An unknown child is logged as error 29004 and parsing continues.
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(29004), this, nameof(EGB_JednostkaRejestrowaGruntow), item.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Metoda pozwalająca sprawdzić, czy obiekt spełnia reguły obowiązkowe dla obiektów klasy EGB_JednostkaRejestrowaGruntow.
        /// </summary>
        /// <returns>Lista błędów.</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Builds a new list each call. Base errors come first, then this class's checks in the
            // order below.
            var bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            CheckComplexTypes(xml, bledy);
            // A null identifier gives 29000 and an empty one gives 29003. Only one of the two can
            // apply.
            CheckConstraint_BrakIdJR(bledy);
            // The farm flag is required. Its absence is an error even though the field is
            // nullable.
            CheckConstraint_BrakWyroznieniaGospodarstw(bledy);
            CheckRelations(xml, bledy);
            CheckConstraint_PusteIDJR(bledy);

            return bledy;
        }

        private void CheckConstraint_PusteIDJR(List<Blad> bledy)
        {
            if (idJednostkiRejestrowej != null && idJednostkiRejestrowej == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(29003), this, nameof(idJednostkiRejestrowej), ""));
        }

        private void CheckConstraint_BrakWyroznieniaGospodarstw(List<Blad> bledy)
        {
            if (wyroznienieGospodarstwRolnychLesnych == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(29001), this, nameof(wyroznienieGospodarstwRolnychLesnych), ""));
        }

        private void CheckConstraint_BrakIdJR(List<Blad> bledy)
        {
            if (idJednostkiRejestrowej == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(29000), this, nameof(idJednostkiRejestrowej), ""));
        }

        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            // The relation's own constraints are checked only when it exists. Its absence is
            // reported by CheckRelations.
            if(lokalizacjaJrg_relation != null)
                bledy.AddRange(lokalizacjaJrg_relation.CheckConstraints(xml));
        }

        private void CheckRelations(bool xml, List<Blad> bledy)
        {
            // xml = true requires the raw relation and xml = false requires the resolved object.
            // Both report the same error code, 29002.
            if (xml)
            {
                if (lokalizacjaJrg_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(29002), this, nameof(lokalizacjaJrg_relation), ""));
            }
            else
            {
                if (lokalizacjaJrg == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(29002), this, nameof(lokalizacjaJrg), ""));
            }
        }




        /// <summary>
        /// Metoda konwertujaca obiekt klasy EGB_JednostkaRejestrowaGruntow do postaci XmlElement.
        /// </summary>
        /// <param name="xmlDocument">Wewnętrzny dokument XML, z którym związany jest budowany element.</param>
        /// <param name="migrateMode">Czy element ma być budowany do migracji.</param>
        /// <returns>Element XML typu XmlElement, zbudowany na podstawie właściwości obiektu klasy EGB_JednostkaRejestrowaGruntow.</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // The base element is found by its prefixed tag name and renamed. Children must be
            // appended to the returned node.
            XmlElement ogolnyObiektXmlElement = (XmlElement)xmlElement.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            ogolnyObiektXmlElement = (XmlElement)ogolnyObiektXmlElement.RenameNode("egb:EGB_JednostkaRejestrowaGruntow", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            ogolnyObiektXmlElement.AppendXmlElement("egb:idJednostkiRejestrowej", idJednostkiRejestrowej, null, null, null, null);
            // The helper writes the nullable enum. The text is then overwritten with the enum's
            // integer value, so the output holds a number rather than the member name.
            var xmlel = ogolnyObiektXmlElement.AppendXmlElement("egb:wyroznienieGospodarstwRolnychLesnych", wyroznienieGospodarstwRolnychLesnych, null, null, null, null);
            if (wyroznienieGospodarstwRolnychLesnych.HasValue)
                xmlel.InnerText = ((int)wyroznienieGospodarstwRolnychLesnych.Value).ToString();
            // Normal mode links through the resolved location's Href. Migrate mode copies the
            // stored relation Href.
            if (!migrateMode)
            {
                if (lokalizacjaJrg != null)
                    ogolnyObiektXmlElement.AppendXmlElement("egb:lokalizacjaJRG", null, "xlink:href", lokalizacjaJrg.Href);
                else
                    ogolnyObiektXmlElement.AppendXmlElement("egb:lokalizacjaJRG", null, null, null);
            }
            else
            {
                if (lokalizacjaJrg_relation != null)
                    ogolnyObiektXmlElement.AppendXmlElement("egb:lokalizacjaJRG", null, "xlink:href", lokalizacjaJrg_relation.Href);
                else
                    ogolnyObiektXmlElement.AppendXmlElement("egb:lokalizacjaJRG", null, null, null);
            }
            return xmlElement;
        }

        /// <summary>
        /// Metoda przekształcająca obiekt klasy EGB_JednostkaRejestrowaGruntow do typu tekstowego.
        /// </summary>
        /// <returns>Wartość pola IdJednostkiRejestrowej typu String.</returns>
        public override string ToString()
        {
            // Returns null when the identifier was never set.
            return IdJednostkiRejestrowej;
        }
    }
}

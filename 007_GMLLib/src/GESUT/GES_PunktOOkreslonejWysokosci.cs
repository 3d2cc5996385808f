using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{

    /// <summary>
    /// Punkt określony dotyczy punktów określonych profilem przekroju liniowego obiektu, dla którego wyznaczono współrzędne planimetryczne oraz wysokość. Wysokość punktu została określona bezpośrednio na powierzchni terenu lub jako rzędna dna przewodu.
    /// REQUIREMENT: EGiB: 5.1.3
    /// </summary>
    public class GES_PunktOOkreslonejWysokosci : GES_ObiektGESUT, IGeom
    {

        /// <summary>
        /// Geometria obiektu przestrzennego. 
        /// </summary>
        private GML.Geometry.Point geometria;

        /// <summary>
        /// Wysokość punktu określona bezpośrednio na powierzchni terenu lub jako rzędna dna przewodu. 
        /// </summary>
        private Distance rzednaDolu;

        /// <summary>
        /// Wysokość punktu określona bezpośrednio na powierzchni terenu lub jako rzędna dna przewodu. 
        /// </summary>
        private Distance rzednaGory;

        /// <summary>
        /// Lista geometrii pojedynczego obiektu.
        /// </summary>
        public GeometryCollection Geom
        {
            // Builds a new collection on every call, so callers can change it without touching the
            // stored point. It holds one element when geometria is set and none otherwise.
            get
            {
                if (geometria != null)
                    return new GeometryCollection() { geometria };
                return new GeometryCollection();
            }
        }

        /// <summary>
        /// Etykieta punktu.
        /// </summary>
        public string Label
        {
            get
            {
                // Upper height first, then "/" and lower height. With both set, 12.5 and 10.2 give
                // "12.5/10.2". With only the lower one, the label starts with a slash: "/10.2".
                // With neither, it is an empty string.
                string label = "";
                if (rzednaGory != null)
                    label += rzednaGory.ToString();
                if (rzednaDolu != null)
                    label += "/" + rzednaDolu.ToString();
                return label;
            }
        }

        /// <inheritdoc cref="geometria"/>
        public GML.Geometry.Point Geometria { get => geometria; set => geometria = value; }
        /// <inheritdoc cref="rzednaDolu"/>
        public Distance RzednaDolu { get => rzednaDolu; set => rzednaDolu = value; }
        /// <inheritdoc cref="rzednaGory"/>
        public Distance RzednaGory { get => rzednaGory; set => rzednaGory = value; }

        /// <summary>
        /// Inicjalizuje obiekt na podstawie wezła xml.
        /// </summary>
        /// <param name="xmlElement">węzeł w formacie xml</param> 
        public GES_PunktOOkreslonejWysokosci(XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason is shared by every child parse in this loop, so a value set by one
            // helper is still there for the next.
            NilReason? nilReason = null;
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.LocalName)
                {
                    // The base class already reads these elements. Listing them here keeps them
                    // from reaching the default branch and being reported as unknown (302001).
                    case "identifier": //obsłużone w klasie bazowej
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
                        // Only gml:Point is accepted. Any other geometry child is reported as
                        // 302000 and left unparsed, so geometria stays null unless a Point also
                        // appears. If there are several Points, the last one wins.
                        foreach (XmlElement geomNode in node.ChildNodes.OfType<XmlElement>())
                            if (geomNode.Name == "gml:Point")
                                geometria = new GML.Geometry.Point(geomNode, ref nilReason, ref bledy, true, true, true);
                            else
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(302000), this, "geometria", geomNode.Name));
                        break;
                    case "rzednaDolu":
                        // If the element appears more than once, the last value replaces the
                        // earlier ones.
                        rzednaDolu = new Distance(node, ref nilReason, ref bledy);
                        break;
                    case "rzednaGory":
                        rzednaGory = new Distance(node, ref nilReason, ref bledy);
                        break;
                    default:
                        // Any element not listed above is reported as unknown, with its qualified
                        // name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(302001), this, "GES_PunktOOkreslonejWysokosci", node.Name));
                        break;
                }
            }
        }

        /// <inheritdoc cref="GMLLib.ModelPodstawowy.BT_Obiekt.CheckConstraints"/>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A fresh list on each call, so repeated checks never build up errors from earlier
            // runs.
            List<Blad> bledy = new List<Blad>();
            //Sprawdzenie lokalne
            bledy.AddRange(base.CheckConstraints(xml));
            //Sprawdzenie geometrii
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));
            //Zdefiniowane błędy
            CheckErrorPustaGeometria(bledy);
            // These checks run in a fixed order, which sets the order of the reported errors. Each
            // one adds at most one error.
            CheckErrorAtrybutyWymagane(bledy);
            CheckErrorKrotnoscRzednych(bledy);
            CheckErrorWartosciRzednych(bledy);

            return bledy;
        }

        private Blad CheckErrorWartosciRzednych(List<Blad> bledy = null)
        {
            // Reported only when both heights have values and the lower one is strictly greater.
            // For example, 10.2 over 10.2 passes, but 10.3 over 10.2 is reported as 302005. If
            // either value is missing, this check stays silent; the multiplicity check covers that
            // case.
            if(rzednaDolu?.Value != null && rzednaGory?.Value != null && rzednaDolu.Value > rzednaGory.Value)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(302005), this, new List<string> { nameof(rzednaDolu), nameof(rzednaGory)}, new List<string> {  });
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Sprawdza krotności wpisanych rzędnych, czy prawidłowo zostały wpisane rzędne.
        /// </summary>
        /// <param name="bledy">Lista błędów, do której dodawany będzie ewentualny nowy błąd.</param>
        /// <returns></returns>
        protected Blad CheckErrorKrotnoscRzednych(IList<Blad> bledy = null)
        {
            // At least one height is required. A single one, upper or lower, is enough.
            if (rzednaGory == null && rzednaDolu == null)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(302004), this, new List<string> { nameof(rzednaGory), nameof(rzednaDolu) }, new List<string> { "rzednaGory: " + rzednaGory?.ToString(), "rzednaDolu: " + rzednaDolu?.ToString() });
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Sprawdza, czy poprawnie zostały wprowadzone atrybuty wymagane.
        /// </summary>
        /// <param name="bledy">Lista błędów, do której dodawany będzie ewentualny nowy błąd.</param>
        /// <returns></returns>
        protected Blad CheckErrorAtrybutyWymagane(IList<Blad> bledy = null)
        {
            //puste atrybuty wymagane
            if ((IdIIP == null || Zrodlo == null || IdMaterialu == null || IdMaterialu.Count == 0 || IdMaterialu.All(x => x == null)))
            {
                // One error (302003) covers all three required attributes. idMaterialu counts as
                // empty when it is null, has no entries, or holds only null entries. The listed
                // values show what was found.
                var blad = new Blad(KatalogBledow.BladKatalogowy(302003), this, new List<string> { nameof(IdIIP), nameof(Zrodlo), nameof(IdMaterialu) }, new List<string> { "idIIP: " + IdIIP?.ToString(), "zrodlo: " + Zrodlo.ToString(), "idMaterialu: " + (IdMaterialu == null ? "" : string.Join(",", IdMaterialu.Select(x => x?.ToString()))) });
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Sprawdza, czy wprowadzono geometrię.
        /// </summary>
        /// <param name="bledy">Lista błędów, do której dodawany będzie ewentualny nowy błąd.</param>
        /// <returns></returns>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            //pusta geometria
            if (geometria == null)
            {
                // geometria is null when no gml:Point child was read, including when only other
                // geometry types were present.
                var blad = new Blad(KatalogBledow.BladKatalogowy(302002), this, nameof(geometria), "");
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// inicjalizuje,zapełnia i zwraca obiekt featureMember, który za zadanie ma dodanie właściwej przestrzeni nazw.
        /// </summary>
        /// <param name="xmlDocument">Dokument xml, do którego jest integrowany dany obiekt.</param>
        /// <param name="migrateMode">Tryb ustawiający pomijanie wymaganych parametrów obiektów.</param>
        /// <returns>
        /// Element feature member z informacjami o instancji obiektu.
        /// </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var featureMember = base.ToXml(xmlDocument, migrateMode);

            // The base class writes its content under ges:GES_ObiektGESUT. That element is looked
            // up and renamed here, so the subclass fields come after the base fields.
            var gesUT = (XmlElement)featureMember.GetElementsByTagName("ges:GES_ObiektGESUT")[0];
            // RenameNode returns the replacement node, and the returned node must be used from
            // here on. Appending to the old reference would write into a node that is no longer in
            // the tree.
            gesUT = (XmlElement)gesUT.RenameNode("ges:GES_PunktOOkreslonejWysokosci", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            // The heights are written only when set, upper before lower, and geometria goes last.
            if (rzednaGory != null)
                gesUT.AppendXmlElement("ges:rzednaGory", rzednaGory);
            if (rzednaDolu != null)
                gesUT.AppendXmlElement("ges:rzednaDolu", rzednaDolu);
            // Written even when null; how a null value is written is up to AppendXmlElement.
            gesUT.AppendXmlElement("ges:geometria", geometria);

            return featureMember;
        }
    }
}

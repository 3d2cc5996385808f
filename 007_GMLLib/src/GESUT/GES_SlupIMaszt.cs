using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{

    /// <summary>
    /// Wspólna część definicji atrybutów i klas szkieletowych dla sytemu elektroenergetycznego obejmującego napowietrzne linie energetyczne wysokich i średnich napięć, sieci trakcji elektrycznej, słupy itd.
    /// REQUIREMENT: EGiB: 5.6.1.4
    /// </summary>
    public class GES_SlupIMaszt : GES_ObiektGESUT, IGeom
    {

        /// <summary>
        /// List przedstawiająca rodzaj sieci.
        /// Atrybut GES_obiektGESUT - powtórzony.
        /// </summary>
        private List<GES_RodzSieci?> rodzajSieci = new List<GES_RodzSieci?>();

        /// <summary>
        /// Geometria obiektu avp g2d.
        /// </summary>
        private GM_Primitive geometria;

        /// <summary>
        /// Wyliczeniowy rodzaj słupa.
        /// Atrybut GES_SlupIMaszt - obowiązkowe.
        /// </summary>
        private GES_RodzSlup? rodzajSlup;

        /// <summary>
        /// Informacja czy słup ma latarnię.
        /// Atrybut GES_SlupIMaszt - opcjonalnie.
        /// </summary>
        private bool? zLatarnia;

        /// <summary>
        /// Lista geometrii pojedynczego obiektu.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                if (geometria != null)
                    return new GeometryCollection() { geometria };
                return new GeometryCollection();
            }
        }

        /// <summary>
        /// Etykieta obiektu.
        /// </summary>
        public string Label
        {
            get
            {
                string label = "";
                if (rodzajSieci != null)
                    label += string.Join(",", rodzajSieci);
                if(rodzajSlup != null)
                    label += "/" + rodzajSlup.ToString();
                return label;
            }
        }

        /// <inheritdoc cref="geometria"/>
        public GM_Primitive Geometria { get => geometria; set => geometria = value; }
        /// <inheritdoc cref="rodzajSieci"/>
        public List<GES_RodzSieci?> RodzajSieci { get => rodzajSieci; set => rodzajSieci = value; }
        /// <inheritdoc cref="rodzajSlup"/>
        public GES_RodzSlup? RodzajSlup { get => rodzajSlup; set => rodzajSlup = value; }
        /// <inheritdoc cref="zLatarnia"/>
        public bool? ZLatarnia { get => zLatarnia; set => zLatarnia = value; }

        /// <summary>
        /// Inicjalizuje obiekt na podstawie wezła xml.
        /// </summary>
        /// <param name="xmlElement">węzeł w formacie xml</param> 
        public GES_SlupIMaszt(XmlElement xmlElement) : base(xmlElement)
        {
            // The same nilReason is passed through every helper in this loop.
            NilReason? nilReason = null;
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.LocalName)
                {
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
                        foreach (XmlElement geometriaNode in node.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Primitive.Create(geometriaNode, ref nilReason, ref bledy, true, true, false);
                        break;
                    case "rodzajSieci":
                        // Empty or missing text is skipped, so it never adds an entry to
                        // rodzajSieci. A name that is not a valid enum value is reported as 305002
                        // by the helper.
                        if (!string.IsNullOrEmpty(node.GetStringFromXml(ref nilReason, ref bledy)))
                            rodzajSieci.Add(node.GetEnumByNameFromXml<GES_RodzSieci>(ref nilReason, ref bledy, 305002, this, "rodzajSieci"));
                        break;
                    case "rodzajSlup":
                        // A name that is not a valid enum value is reported as 306001.
                        rodzajSlup = node.GetEnumByNameFromXml<GES_RodzSlup>(ref nilReason, ref bledy, 306001, this, "rodzajSlup");
                        break;
                    case "zLatarnia":
                        zLatarnia = node.GetBoolFromXml(ref nilReason, ref bledy);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(306000), this, "GES_SlupIMaszt", node.Name));
                        break;
                }
            }
        }

        /// <inheritdoc cref="GMLLib.ModelPodstawowy.BT_Obiekt.CheckConstraints"/>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            //Sprawdzenie lokalne
            bledy.AddRange(base.CheckConstraints(xml));
            //Sprawdzenie geometrii
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            //Zdefiniowane błędy
            CheckErrorPustaGeometria(bledy);
            // The checks run in a fixed order, which sets the order of the reported errors.
            // CheckErrorRodzajSieci may add several errors, one per entry.
            CheckErrorPustaRodzajSlup(bledy);
            CheckErrorRodzajSieci(bledy);
            CheckErrorLiniePowierzchniowe(bledy);
            CheckErrorSlupIMaszt(bledy);

            return bledy;
        }

        /// <summary>
        /// Sprawdza, czy podano latarnię dla masztu.
        /// </summary>
        /// <param name="bledy">Lista błędów, do której dodawany będzie ewentualny nowy błąd.</param>
        /// <returns></returns>
        protected Blad CheckErrorSlupIMaszt(IList<Blad> bledy = null)
        {
            // A latarnia or masztOswietleniowy must leave zLatarnia unset. Any value, true or
            // false, gives 306006.
            if (((rodzajSlup == GES_RodzSlup.latarnia || rodzajSlup == GES_RodzSlup.masztOswietleniowy) && zLatarnia.HasValue))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(306006), this, "zLatarnia", zLatarnia.ToString());
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Sprawdza, czy geometria słupa łączonego jest liniowa lub powierzchniowa.
        /// </summary>
        /// <param name="bledy">Lista błędów, do której dodawany będzie ewentualny nowy błąd.</param>
        /// <returns></returns>
        protected Blad CheckErrorLiniePowierzchniowe(IList<Blad> bledy = null)
        {
            // A slupLaczony needs a line or a surface. A point, for example, gives 306005. A null
            // geometry is left to the empty-geometry check, so it is not reported twice.
            if (rodzajSlup == GES_RodzSlup.slupLaczony && (geometria != null && !(geometria is GM_Surface) && !(geometria is GM_Curve)))
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(306005), this, "geometria", "");
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Sprawdza, czy rodzaj sieci został określony.
        /// </summary>
        /// <param name="bledy">Lista błędów, do której dodawany będzie ewentualny nowy błąd.</param>
        /// <returns></returns>
        protected List<Blad> CheckErrorRodzajSieci(IList<Blad> bledy = null)
        {
            // Returns null only when the list itself is null. An empty list returns an empty error
            // list.
            if(rodzajSieci != null)
            {
                var lista = new List<Blad>();
                foreach (var item in rodzajSieci)
                {
                    // Only four network kinds are allowed for poles and masts. Each other entry,
                    // including a null one, adds its own 306004, so two bad entries give two
                    // errors.
                    if (item != GES_RodzSieci.elektroenergetyczny && item != GES_RodzSieci.telekomunikacyjny && item != GES_RodzSieci.niezidentyfikowany && item != GES_RodzSieci.inny)
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(306004), this, "rodzajSieci", "");
                        lista.Add(blad);
                        bledy?.Add(blad);
                    }
                }
                return lista;
            }
            return null;
        }

        /// <summary>
        /// Sprawdza, czy poprawnie określono rodzaj słupa.
        /// </summary>
        /// <param name="bledy">Lista błędów, do której dodawany będzie ewentualny nowy błąd.</param>
        /// <returns></returns>
        protected Blad CheckErrorPustaRodzajSlup(IList<Blad> bledy = null)
        {
            // rodzajSlup is required. It stays null when the element is missing or its name could
            // not be parsed.
            if(rodzajSlup == null)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(306003), this, "rodzajSlup", "");
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Sprawdza, czy poprawnie określono geometrię.
        /// </summary>
        /// <param name="bledy">Lista błędów, do której dodawany będzie ewentualny nowy błąd.</param>
        /// <returns></returns>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            //pusta geometria
            if (geometria == null)
            {
                var blad = new Blad(KatalogBledow.BladKatalogowy(306002), this, "geometria", "");
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// inicjalizuje,zapełnia i zwraca obiekt featureMember, który za zadanie ma dodanie właściwej przestrzeni nazw.
        /// </summary>
        /// <param name="xmlDocument">Dokument xml, do któego jest integrowany dany obiekt.</param>
        /// <param name="migrateMode">Tryb ustawiający pomijanie wymaganych parametrów obiektów.</param>
        /// <returns>
        /// Element feature member z informacjami o instancji obiektu.
        /// </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var featureMember = base.ToXml(xmlDocument, migrateMode);

            // As in the other subclasses, the base output is found by its fixed tag name and
            // renamed, and the returned node is used from then on.
            var gesUT = (XmlElement)featureMember.GetElementsByTagName("ges:GES_ObiektGESUT")[0];
            gesUT = (XmlElement)gesUT.RenameNode("ges:GES_SlupIMaszt", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            gesUT.AppendXmlElement("ges:geometria", geometria);

            // With no network kinds, one rodzajSieci element is still written with a null value.
            // Otherwise one element is written per entry, in list order.
            if (rodzajSieci == null || rodzajSieci.Count == 0)
                gesUT.AppendXmlElement("ges:rodzajSieci", null);
            else
                foreach (var item in rodzajSieci)
                {
                    if (!item.HasValue)
                    {
                        gesUT.AppendXmlElement("ges:rodzajSieci", null);
                        continue;
                    }
                    var rsp = item.Value;
                    gesUT.AppendXmlElement("ges:rodzajSieci", rsp.GetName());
                }

            // Written even when rodzajSlup is null.
            gesUT.AppendXmlElement("ges:rodzajSlup", rodzajSlup.GetName());

            // zLatarnia is optional and is written only when it has a value.
            if (zLatarnia.HasValue)
                gesUT.AppendXmlElement("ges:zLatarnia", zLatarnia);


            return featureMember;
        }

    }
}

/*
 * Models one land-use contour: a polygon with an identifier, an optional OFU land-use code and a
 * reference to an EGB_ObrebEwidencyjny. Instances come from constructor arguments or from a GML
 * element. ToXmlElement writes the same fields back after the base class has produced the shared
 * content. Geometry and Geometria expose one polygon field, and IdTeryt reuses the land-use
 * identifier. The class adds no validation of its own.
 */
using System;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;

namespace GMLLib2.EGiB
{
    public class EGB_KonturUzytkuGruntowego : EGB_OgolnyObiekt, IMapFeature, ITerytHolder
    {
        public override string NazwaKlasy => "EGB_KonturUzytkuGruntowego";
        private PolygonSurface geometria;
        private string idUzytku;
        private EGB_OFU? ofu;
        private Reference<EGB_KonturUzytkuGruntowego, EGB_ObrebEwidencyjny> lokalizacjaUzytku;
        public KodKarto? KodKarto => GML.Geometry.KodKarto.EGUG;

        public Geometry2 Geometry
        {
            get => geometria;
            // Any Geometry2 that is not a PolygonSurface makes this cast throw
            // InvalidCastException; null is stored as is.
            set => geometria = (PolygonSurface)value;
        }

        /// <summary>
        /// A fresh collection is returned on each call, empty when geometria is null.
        /// </summary>
        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection() { (Geometry2)geometria };

        /// <summary>
        /// Gives null rather than an empty string when ofu is unset.
        /// </summary>
        public string Label => ofu?.ToString();

        public PolygonSurface Geometria
        {
            get => geometria;
            set => geometria = value;
        }
        /// <summary>
        /// ITerytHolder reads the land-use identifier directly from the field.
        /// </summary>
        public string IdTeryt => idUzytku;

        public string IdUzytku
        {
            get => idUzytku;
            set => idUzytku = value;
        }

        public EGB_OFU? OFU
        {
            get => ofu;
            set => ofu = value;
        }

        public Reference<EGB_KonturUzytkuGruntowego, EGB_ObrebEwidencyjny> LokalizacjaUzytku
        {
            get => lokalizacjaUzytku;
            set
            {
                // The old reference gets Detach before replacement, even when the same instance is
                // reassigned; the constructors bypass this by writing the field directly.
                lokalizacjaUzytku?.Detach();
                lokalizacjaUzytku = value;
            }
        }

        public EGB_KonturUzytkuGruntowego(
            EGB_IdentyfikatorIIP idIIP, DateTime? poczatekWersjiObiektu, DateTime? poczatekWersji, PolygonSurface geometria,
            string idUzytku, EGB_OFU? ofu, Reference<EGB_KonturUzytkuGruntowego, EGB_ObrebEwidencyjny> lokalizacjaUzytku,
            DateTime? poczatekWersjiObiektuZPliku = null, DateTime? poczatekWersjiZPliku = null,
            ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> wskazaniaNaObietky = null,
            ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> wskazaniaNaObiektyOT = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWprowadzajaca = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaKasujaca = null)
            : base(idIIP, poczatekWersjiObiektu, poczatekWersji, poczatekWersjiObiektuZPliku, poczatekWersjiZPliku,
            wskazaniaNaObietky, wskazaniaNaObiektyOT, zmianaWprowadzajaca, zmianaKasujaca)
        {
            this.geometria = geometria;
            this.idUzytku = idUzytku;
            this.ofu = ofu;
            this.lokalizacjaUzytku = lokalizacjaUzytku;
        }

        public EGB_KonturUzytkuGruntowego(XmlElement xmlElement) : base(xmlElement)
        {
            // After the base constructor has read the shared fields, children are matched by local
            // name so prefixes do not matter. Unrecognised elements are ignored, a later duplicate
            // wins, and a null element leaves all fields at their defaults.
            if (xmlElement != null)
                foreach (XmlElement xe in xmlElement.ChildNodes.OfType<XmlElement>())
                    switch (xe.LocalName)
                    {
                        case "geometria":
                            // Only the first child node inside geometria is treated as the
                            // polygon.
                            geometria = PolygonSurface.FromXmlElement((XmlElement)xe.FirstChild);
                            break;
                        case "idUzytku":
                            idUzytku = GmlXmlExtensions.InnerTextOrEmpty(xe);
                            break;
                        case "OFU":
                            ofu = GmlXmlExtensions.ParseEnumValue<EGB_OFU>(xe);
                            break;
                        case "lokalizacjaUzytku":
                            lokalizacjaUzytku = new Reference<EGB_KonturUzytkuGruntowego, EGB_ObrebEwidencyjny>(xe);
                            break;
                    }
        }

        public override XmlElement ToXmlElement(XmlDocument xmlDoc)
        {
            // Only the first ewid:obiektIIP produced by the base is renamed and filled with the
            // land-use fields.
            var e = base.ToXmlElement(xmlDoc);
            var obiektIIP = (XmlElement)e.GetElementsByTagName("ewid:obiektIIP")[0];
            obiektIIP = (XmlElement)GmlXmlExtensions.RenameElement(obiektIIP, "ewid:EGB_KonturUzytkuGruntowego", "CAT_UZG_EWMapa");
            GmlXmlExtensions.AppendGmlElement(obiektIIP, "ewid:geometria", geometria);
            GmlXmlExtensions.AppendGmlElement(obiektIIP, "ewid:idUzytku", idUzytku);
            // OFU is appended even when unset, with null passed as its text, and the location
            // reference is appended last.
            GmlXmlExtensions.AppendGmlElement(obiektIIP, "ewid:OFU", ofu?.ToString());
            // Without a stored reference, one built from a fixed XLink target is appended, so
            // lokalizacjaUzytku is never omitted.
            if (lokalizacjaUzytku != null)
                GmlXmlExtensions.AppendReference(obiektIIP, "ewid:lokalizacjaUzytku", lokalizacjaUzytku);
            else
                GmlXmlExtensions.AppendReference(obiektIIP, "ewid:lokalizacjaUzytku", new Reference<EGB_KonturUzytkuGruntowego, EGB_ObrebEwidencyjny>(new XLink("eopDane.00002")));
            return e;
        }
    }
}

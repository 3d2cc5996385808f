/*
 * Models one classification contour as a polygon with an identifier, a land-use code (OZU), an
 * optional class code (OZK) and a reference to an EGB_ObrebEwidencyjny. Instances are built either
 * from constructor arguments or by parsing a GML element. The XML constructor and ToXmlElement
 * mirror each other: each lets the base class handle the shared fields first, then reads or writes
 * the contour's own child elements. GetEntries adds a check that OZU and OZK form an allowed pair.
 * Geometry and Geometria expose the same field, so map code and typed code see one polygon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;

namespace GMLLib2.EGiB
{
    public class EGB_KonturKlasyfikacyjny : EGB_OgolnyObiekt, IMapFeature, IEntrySource, ITerytHolder
    {
        public override string NazwaKlasy => "EGB_KonturKlasyfikacyjny";
        /// <summary>
        /// Shared by Geometry, Geometria and GeometryCollection; stays null when the XML has no
        /// geometria element.
        /// </summary>
        private PolygonSurface geometria;
        private string idKonturu;
        private EGB_OZU? ozu;
        private EGB_OZK? ozk;
        private Reference<EGB_KonturKlasyfikacyjny, EGB_ObrebEwidencyjny> lokalizacjaKonturu;
        public KodKarto? KodKarto => GML.Geometry.KodKarto.EGKK;

        public Geometry2 Geometry
        {
            get => geometria;
            // The cast throws InvalidCastException for any Geometry2 that is not a PolygonSurface,
            // while null passes through.
            set => geometria = (PolygonSurface)value;
        }

        /// <summary>
        /// Builds a new collection on every call: empty when there is no polygon, otherwise holding
        /// just that polygon.
        /// </summary>
        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection() { (Geometry2)geometria };

        /// <summary>
        /// A null ozu or ozk adds nothing to the text, so ArableLand with ClassIIIa gives
        /// "ArableLandClassIIIa" and two nulls give an empty string.
        /// </summary>
        public string Label => ozu?.ToString() + ozk;

        public PolygonSurface Geometria
        {
            get => geometria;
            set => geometria = value;
        }
        /// <summary>
        /// The contour identifier also serves as the TERYT identifier for ITerytHolder.
        /// </summary>
        public string IdTeryt => IdKonturu;

        public string IdKonturu
        {
            get => idKonturu;
            set => idKonturu = value;
        }

        public EGB_OZU? OZU
        {
            get => ozu;
            set => ozu = value;
        }

        public EGB_OZK? OZK
        {
            get => ozk;
            set => ozk = value;
        }

        public Reference<EGB_KonturKlasyfikacyjny, EGB_ObrebEwidencyjny> LokalizacjaKonturu
        {
            get => lokalizacjaKonturu;
            // Detach is called on the previous reference before the new one is stored, even when
            // the same instance is assigned again; the constructors set the field directly and
            // skip this step.
            set
            {
                lokalizacjaKonturu?.Detach();
                lokalizacjaKonturu = value;
            }
        }

        public EGB_KonturKlasyfikacyjny(
            EGB_IdentyfikatorIIP idIIP, DateTime? poczatekWersjiObiektu, DateTime? poczatekWersji, PolygonSurface geometria,
            string idKonturu, EGB_OZU? ozu, Reference<EGB_KonturKlasyfikacyjny, EGB_ObrebEwidencyjny> lokalizacjaKonturu,
            DateTime? poczatekWersjiObiektuZPliku = null, DateTime? poczatekWersjiZPliku = null,
            ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> wskazaniaNaObietky = null,
            ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> wskazaniaNaObiektyOT = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWprowadzajaca = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaKasujaca = null,
            EGB_OZK? ozk = null)
            : base(idIIP, poczatekWersjiObiektu, poczatekWersji, poczatekWersjiObiektuZPliku, poczatekWersjiZPliku,
            wskazaniaNaObietky, wskazaniaNaObiektyOT, zmianaWprowadzajaca, zmianaKasujaca)
        {
            this.geometria = geometria;
            this.idKonturu = idKonturu;
            this.ozu = ozu;
            this.ozk = ozk;
            this.lokalizacjaKonturu = lokalizacjaKonturu;
        }

        public EGB_KonturKlasyfikacyjny(XmlElement xmlElement) : base(xmlElement)
        {
            // Child elements are matched by local name only, so any namespace prefix is accepted.
            // Unknown names are skipped, and a repeated element overwrites the earlier value. With
            // a null element every contour field keeps its default.
            if (xmlElement != null)
                foreach (XmlElement xe in xmlElement.ChildNodes.OfType<XmlElement>())
                    switch (xe.LocalName)
                    {
                        case "geometria":
                            // Only the first child node of geometria is parsed as the polygon.
                            geometria = PolygonSurface.FromXmlElement((XmlElement)xe.FirstChild);
                            break;
                        case "idKonturu":
                            idKonturu = GmlXmlExtensions.InnerTextOrEmpty(xe);
                            break;
                        case "OZU":
                            ozu = GmlXmlExtensions.ParseEnumValue<EGB_OZU>(xe);
                            break;
                        case "OZK":
                            ozk = GmlXmlExtensions.ParseEnumValue<EGB_OZK>(xe);
                            break;
                        case "lokalizacjaKonturu":
                            lokalizacjaKonturu = new Reference<EGB_KonturKlasyfikacyjny, EGB_ObrebEwidencyjny>(xe);
                            break;
                    }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors are yielded first, so shared-field problems come before the class-pair
            // check.
            foreach (var blad in base.GetEntries()) yield return blad;

            if (!(((ozu == EGB_OZU.Ł || ozu == EGB_OZU.PermanentPasture || ozu == EGB_OZU.WoodedLand || ozu == EGB_OZU.Forest) &&
                (ozk == EGB_OZK.ClassI || ozk == EGB_OZK.ClassII || ozk == EGB_OZK.ClassIII || ozk == EGB_OZK.ClassIV || ozk == EGB_OZK.ClassV || ozk == EGB_OZK.ClassVI)) ||
                (ozu == EGB_OZU.ArableLand && (ozk == EGB_OZK.ClassI || ozk == EGB_OZK.ClassII || ozk == EGB_OZK.ClassIIIa || ozk == EGB_OZK.ClassIIIb ||
                ozk == EGB_OZK.ClassIVa || ozk == EGB_OZK.ClassIVb || ozk == EGB_OZK.ClassV || ozk == EGB_OZK.ClassVI || ozk == EGB_OZK.ClassVIz))))

                yield return new ValidationError(51, this, "Bledna para klas: " + ozu + ", " + ozk);
        }

        public override XmlElement ToXmlElement(XmlDocument xmlDoc)
        {
            // The base builds the shared content, including an ewid:obiektIIP element; the first
            // one found is renamed to this class's element and receives the contour fields.
            var e = base.ToXmlElement(xmlDoc);
            var obiektIIP = (XmlElement)e.GetElementsByTagName("ewid:obiektIIP")[0];
            obiektIIP = (XmlElement)GmlXmlExtensions.RenameElement(obiektIIP, "ewid:EGB_KonturKlasyfikacyjny", "CAT_KON_EWMapa");
            // Children are appended in the order geometria, idKonturu, OZU, OZK and
            // lokalizacjaKonturu, and OZK is written only when it is set.
            GmlXmlExtensions.AppendGmlElement(obiektIIP, "ewid:geometria", geometria);
            GmlXmlExtensions.AppendGmlElement(obiektIIP, "ewid:idKonturu", idKonturu);
            GmlXmlExtensions.AppendGmlElement(obiektIIP, "ewid:OZU", ozu?.ToString());
            if (ozk != null) GmlXmlExtensions.AppendGmlElement(obiektIIP, "ewid:OZK", ozk.ToString());
            // When no reference is stored, a reference built from a fixed XLink target is written,
            // so the lokalizacjaKonturu element is always present.
            if (lokalizacjaKonturu != null)
                GmlXmlExtensions.AppendReference(obiektIIP, "ewid:lokalizacjaKonturu", lokalizacjaKonturu);
            else
                GmlXmlExtensions.AppendReference(obiektIIP, "ewid:lokalizacjaKonturu", new Reference<EGB_KonturKlasyfikacyjny, EGB_ObrebEwidencyjny>(new XLink("eopDane.00002")));
            return e;
        }
    }
}

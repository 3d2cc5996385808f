using GMLLib.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.ModelPodstawowy
{

    /// <summary>
    /// Cartographic text label: its text, font, placement geometries and a reference curve. Reading
    /// from XML records problems in the caller's error list rather than throwing.
    /// </summary>
    public class KR_Etykieta : IGeom, IToXml
    {
        #region pola

        /// <summary>Czcionka tekstu.</summary
        private KR_KrojPisma czcionka;

        /// <summary>Justyfikacja etykiety względem punktu pozycjonowania. Jeśli nie uzupełniono,
        /// to brak okreslenia. Narazie 2007:
        ///	0 - wypelnienie ramki
        ///	1 - lewego-dolnego rogu
        ///	2 - srodkiem lewej krawedzi
        ///	3 - lewego-gornego rogu
        ///	4 - srodkiem gornej krawedzi
        ///	5 - prawego-gornego rogu
        ///	6 - srodkiem prawej krawedzi
        ///	7 - prawego-dolnego rogu
        ///	8 - srodkiem dolnej krawedzi</summary
        private int? justyfikacja;

        /// <summary>Kąt nachylenia dłuższego boku tekstu względem poziomu. Wartość zgodnie z ruchem wskazówek zegara licząc od 12:00.</summary
        private double? katObrotu;

        /// <summary>Jednoznaczny kod etykiety (np. numer forlagi).</summary
        private string kodKarto;

        /// <summary>Krzywa, do której odnosi się etykieta.</summary
        private GM_Curve odnosnik;

        /// <summary>Tekst etykiety.</summary
        private string tekst;

        /// <summary>
        /// Geometrie karto.
        /// </summary>
        private List<GM_Primitive> geometriaKarto = new List<GM_Primitive>();

        /// <summary>
        /// Kolekcja błędów.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();

        #endregion pola

        #region własności

        /// <summary>
        /// Zwraca etykietę obiektu. Może to być najczesciej identyfikator obiektu, jego nazwa lub inny czytelny etykieta.
        /// </summary>
        public string Label => this.ToString();

        /// <summary>
        /// Geometria IGeom.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every read, so adding to it does not change
                // geometriaKarto; the primitives themselves are shared, not copied.
                var geoms = new GeometryCollection();
                // Guards against a null list assigned through the GeometriaKarto setter, which
                // accepts null.
                if (this.geometriaKarto != null)
                    foreach (var geom in this.geometriaKarto)
                        geoms.Add(geom);
                return geoms;
            }
        }

        /// <summary>Czcionka tekstu.</summary
        public KR_KrojPisma Czcionka { get => czcionka; set => czcionka = value; }

        /// <summary>
        /// Geometrie karto.
        /// </summary>
        public List<GM_Primitive> GeometriaKarto { get => geometriaKarto; set => geometriaKarto = value; }

        /// <summary>Justyfikacja etykiety względem punktu pozycjonowania. Jeśli nie uzupełniono,
        /// to brak okreslenia. Narazie 2007:
        ///	0 - wypelnienie ramki
        ///	1 - lewego-dolnego rogu
        ///	2 - srodkiem lewej krawedzi
        ///	3 - lewego-gornego rogu
        ///	4 - srodkiem gornej krawedzi
        ///	5 - prawego-gornego rogu
        ///	6 - srodkiem prawej krawedzi
        ///	7 - prawego-dolnego rogu
        ///	8 - srodkiem dolnej krawedzi</summary
        public int? Justyfikacja { get => justyfikacja; set => justyfikacja = value; }

        /// <summary>Kąt nachylenia dłuższego boku tekstu względem poziomu. Wartość zgodnie z ruchem wskazówek zegara licząc od 12:00.</summary
        public double? KatObrotu { get => katObrotu; set => katObrotu = value; }

        /// <summary>Jednoznaczny kod etykiety (np. numer forlagi).</summary
        public string KodKarto { get => kodKarto; set => kodKarto = value; }

        /// <summary>Krzywa, do której odnosi się etykieta.</summary
        public GM_Curve Odnosnik { get => odnosnik; set => odnosnik = value; }

        /// <summary>Tekst etykiety.</summary
        public string Tekst { get => tekst; set => tekst = value; }

        /// <summary>Kolekcja błędów.</summary>
        public List<Blad> Bledy => bledy;

        #endregion własności

        #region konstruktory

        /// <summary>
        /// Konstruktor KR_Etykieta.
        /// </summary>
        /// <param name="geometriaKarto">Geometrie karto.</param>
        /// <param name="czcionka">Czcionka tekstu.</param>
        /// <param name="justyfikacja">Justyfikacja etykiety względem punktu pozycjonowania. Jeśli nie uzupełniono,
        /// to brak okreslenia. Narazie 2007:
        ///	0 - wypelnienie ramki
        ///	1 - lewego-dolnego rogu
        ///	2 - srodkiem lewej krawedzi
        ///	3 - lewego-gornego rogu
        ///	4 - srodkiem gornej krawedzi
        ///	5 - prawego-gornego rogu
        ///	6 - srodkiem prawej krawedzi
        ///	7 - prawego-dolnego rogu
        ///	8 - srodkiem dolnej krawedzi</param>
        /// <param name="katObrotu">Kąt nachylenia dłuższego boku tekstu względem poziomu. Wartość zgodnie z ruchem wskazówek zegara licząc od 12:00.</param>
        /// <param name="kodKarto">Jednoznaczny kod etykiety (np. numer forlagi).</param>
        /// <param name="odnosnik">Krzywa, do której odnosi się etykieta.</param>
        /// <param name="tekst">Tekst etykiety.</param>
        public KR_Etykieta(
            List<GM_Primitive> geometriaKarto,
            KR_KrojPisma czcionka = null,
            int? justyfikacja = null,
            double? katObrotu = null,
            string kodKarto = null,
            GM_Curve odnosnik = null,
            string tekst = null)
        {
            // All optional values are stored as given; null means the value is absent and is
            // skipped by ToXml and ToString.
            this.czcionka = czcionka;
            // Only a non-null list replaces the field; otherwise the field keeps the empty list
            // created by its initializer.
            if (geometriaKarto != null)
                this.geometriaKarto = geometriaKarto;
            else
                geometriaKarto = new List<GM_Primitive>();
            this.justyfikacja = justyfikacja;
            this.katObrotu = katObrotu;
            this.kodKarto = kodKarto;
            this.odnosnik = odnosnik;
            this.tekst = tekst;
        }

        #endregion konstruktory

        #region Generated Code

        /// <summary>
        /// Tworzy obiekt KR_Etykieta na podstawie danych z pliku XML w tekście wejściowym, zgodnie z regułami określonymi w schemacie.
        /// </summary>
        /// <param name="xmlElement">Wejściowy element XML.</param>
        /// <param name="bledy">Kolekcja wszystkich błędów.</param>
        public KR_Etykieta(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // One nilReason is shared by every child reader in this element, so a value set while
            // reading one child is still present when the next child is read.
            NilReason? nilReason = default;
            // Only element children are visited; text, comments and whitespace between them are
            // ignored. Children may come in any order.
            foreach (var xmlChildNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlChildNode.LocalName)
                {
                    case "czcionka":
                        // Only a KR_KrojPisma child is accepted. If several appear, the last one
                        // read is kept.
                        foreach (var nodeElem in xmlChildNode.ChildNodes.OfType<XmlElement>())
                        {
                            switch (nodeElem.LocalName)
                            {
                                case "KR_KrojPisma":
                                    this.czcionka = new KR_KrojPisma(nodeElem, ref bledy);
                                    break;
                                default:
                                    //to w ogóle nie powinno wystąpić, bo wewnątrz najwyżej mogą być inne elementy
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10098), this, "czcionka", nodeElem.Name));
                                    break;
                            }
                        }
                        break;

                    case "geometriaKarto":
                        // Every element child becomes one primitive appended to the list, so
                        // repeated geometriaKarto elements accumulate rather than replace each
                        // other.
                        foreach (var nodeElem in xmlChildNode.ChildNodes.OfType<XmlElement>())
                            this.geometriaKarto.Add(GM_Primitive.Create(nodeElem, ref nilReason, ref bledy));
                        break;

                    case "justyfikacja":
                        // The value stays nullable: an empty or nil element gives null instead of
                        // failing the whole label.
                        this.justyfikacja = xmlChildNode.GetIntFromXml(ref nilReason, ref bledy);
                        break;

                    case "katObrotu":
                        this.katObrotu = xmlChildNode.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;

                    case "kodKarto":
                        this.kodKarto = xmlChildNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "odnosnik":
                        // If the reference holds several curves, each one overwrites the previous,
                        // so only the last is kept.
                        foreach (var nodeElem in xmlChildNode.ChildNodes.OfType<XmlElement>())
                            this.odnosnik = GM_Curve.Create(nodeElem, ref nilReason, ref bledy);
                        break;

                    case "tekst":
                        this.tekst = xmlChildNode.GetStringFromXml(ref nilReason, ref bledy); //type: String
                        break;

                    default:
                        // An unknown child element is reported with error 10099 and skipped; it
                        // does not stop the parse.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10099), this, "KR_Etykieta", xmlChildNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Sprawdza ograniczenia dla obiektu KR_Etykieta zgodnie z regułami określonymi w schemacie.
        /// </summary>
        /// <param name="xml">Czy element jest composition? composition jest traktowane jako aggregation w UML.</param>
        /// <returns>Lista błędów</returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // Nested objects are checked first, so their errors come before this label's own
            // errors in the result.
            var msg = new List<Blad>();
            if (this.czcionka != null)
                msg.AddRange(this.czcionka.CheckConstraints(xml));
            if (this.geometriaKarto != null)
                foreach (var item in this.geometriaKarto)
                    msg.AddRange(item.CheckConstraints(xml));
            if (this.odnosnik != null)
                msg.AddRange(this.odnosnik.CheckConstraints(xml));
            // geometriaKarto is the only required member here; null is an error, while an empty
            // list passes.
            if (this.geometriaKarto == null)
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10100), this, "geometriaKarto", ""));
            // The accepted range is 1 to 9 inclusive. A null justyfikacja makes both lifted
            // comparisons false, so an absent value adds no error.
            if (this.justyfikacja < 1 || this.justyfikacja > 9)
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10101), this, "justyfikacja", ""));
            // An empty string is reported, but null is allowed because kodKarto is optional.
            if (this.kodKarto is string t1 && t1 == "")
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10102), this, "kodKarto", ""));
            if (this.tekst is string t2 && t2 == "")
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10103), this, "tekst", ""));
            return msg;
        }

        /// <summary>
        /// Tworzy element XML dla obiektu KR_Etykieta zgodnie z regułami określonymi w schemacie.
        /// </summary>
        /// <param name="xmlDocument">Dokument XML wewnątrz którego będzie tworzony element.</param>
        /// <param name="migrateMode">Czy aktywowac tryb migracji. W trybie migracji pomijane są pola wyliczane.</param>
        /// <returns>Element XmlElement.</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Children are written in a fixed order: tekst, czcionka, geometriaKarto, odnosnik,
            // katObrotu, justyfikacja, kodKarto. This order differs from the order of the fields
            // and may be checked by the schema, so keep it.
            var xmlElement = xmlDocument.CreateElement("bt", "KR_Etykieta", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            if (this.tekst != null)
                xmlElement.AppendXmlElement("bt:tekst", value: this.tekst);
            if (this.czcionka != null)
                xmlElement.AppendXmlElement("bt:czcionka", value: this.czcionka);
            // One bt:geometriaKarto element is written per primitive; an empty list writes none.
            if (this.geometriaKarto != null)
                foreach (var item in this.geometriaKarto)
                    xmlElement.AppendXmlElement("bt:geometriaKarto", value: item);
            else
                xmlElement.AppendXmlElement("bt:geometriaKarto");
            if (this.odnosnik is GM_Curve GS_odnosnik)
                xmlElement.AppendXmlElement("bt:odnosnik", value: GS_odnosnik);
            // Pattern matching unwraps the nullable value, so an absent value writes no element at
            // all instead of an empty one.
            if (this.katObrotu is double GD1)
                xmlElement.AppendXmlElement("bt:katObrotu", value: GD1);
            if (this.justyfikacja is int GS_justyfikacja)
                xmlElement.AppendXmlElement("bt:justyfikacja", value: GS_justyfikacja);
            if (this.kodKarto is string GS_kodKarto)
                xmlElement.AppendXmlElement("bt:kodKarto", value: GS_kodKarto);
            return xmlElement;
        }

        /// <summary>
        /// Concatenates every present value with no separators. The result serves as Label, so it
        /// is readable but cannot be parsed back. For example, a label with only justyfikacja 2 and
        /// tekst "A" gives "2A".
        /// </summary>
        public override string ToString()
        {
            // Starts empty so a label with nothing set yields an empty string.
            string tekst =  "";
            if (this.GeometriaKarto != null)
            {
                foreach (var item in this.GeometriaKarto)
                {
                    tekst += item.ToWKT();
                }
            }
            if (this.Justyfikacja != null)
                tekst += this.Justyfikacja.ToString();
            if (this.KatObrotu != null)
                tekst += this.KatObrotu.ToString();
            if (this.KodKarto != null)
                tekst += this.KodKarto;
            if (this.Odnosnik != null)
                tekst += this.Odnosnik.ToString();
            if (this.Odnosnik != null)
                tekst += this.Odnosnik.ToWKT();
            if (this.Tekst != null)
                tekst += this.Tekst;
            return tekst;
        }
        #endregion Generated Code
    }
}

using System.Xml;
using GMLLib2.GML;
using System;
using App.Geometry;
// EGB_JednostkaRejestrowa.cs
//
// Ten plik maszynowo wygenerowany na podstawie schematu GML
namespace GMLLib2.EGiB
{
    /// <summary>
    /// klasa abstrakcyjna grupująca klasy pochodne: EGB_JednostkaRejestrowaDzialek, EGB_JednostkaRejestrowaBudynkow
    /// </summary>
    public abstract class EGB_JednostkaRejestrowa : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Abstract level with no attributes of its own. Both constructors only forward their
        /// arguments to EGB_OgolnyObiekt.
        /// </summary>
        public override string NazwaKlasy => Resources.EGB_JednostkaRejestrowa_NazwaKlasy;

        /// <summary>
        /// konstruktor klasy EGB_JednostkaRejestrowa ustalający wartości atrybutów na podstawie przekazanych parametrów
        /// </summary>
        public EGB_JednostkaRejestrowa(EGB_IdentyfikatorIIP idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null,
            ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null)
            : base(idIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
        }

        /// <summary>
        /// konstruktor klasy EGB_JednostkaRejestrowa wykorzystujący klasę XmlElement. Konstruktor nie weryfikuje nagłówka dokumentu XML ani jego przestrzeni nazw, a jedynie ustala wartości parametrów zgodnie z zawartością poszczególnych elementów wywodzących się z obszaru aplikacji
        /// </summary>
        /// <param name="xe">Element XML dokumentu klasy EGB_JednostkaRejestrowa</param>
        public EGB_JednostkaRejestrowa(XmlElement xe): base(xe)
        {
        }

        /// <summary>
        /// tworzenie nowego elementu dokumentu XML o nazwie EGB_JednostkaRejestrowa na podstawie danych z poszczególnych atrybutów oraz danych dziedziczonych z klas bazowych. Poszczególne atrybuty przed wywołaniem tej metody muszą być zainicjowane
        /// </summary>
        /// <param name="xd">dokument XML dla którego tworzony jest element</param>
        /// <returns>Nowo utworzony element XML</returns>
        public override XmlElement ToXmlElement(XmlDocument xd)
        {
            // This level adds no fields of its own. Its only effect on the output is renaming the
            // first Resources.BT element to this class's name in Resources.NS, so the base output
            // must contain that element.
            XmlElement xe = base.ToXmlElement(xd);
            XmlElement xeEGB_JednostkaRejestrowa = (XmlElement)xe.GetElementsByTagName(Resources.BT)[0];

            xeEGB_JednostkaRejestrowa = (XmlElement)GmlXmlExtensions.RenameElement(xeEGB_JednostkaRejestrowa, Resources.EGB_JednostkaRejestrowa_Name, Resources.NS);
            return xe;
        }
    }
}

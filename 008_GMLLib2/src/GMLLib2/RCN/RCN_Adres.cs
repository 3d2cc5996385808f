/*
 * An address reference object that keeps miejscowosc, and optionally ulica and numerPorzadkowy, on
 * top of what RCN_ObiektReferencyjny stores. The XML constructor and ToXmlElement each let the
 * base class handle the shared part first, then deal only with these three fields, so reading and
 * writing mirror each other.
 */
using System.Linq;
using System.Xml;
using GMLLib2;
using GMLLib2.GML;
using App.Geometry;
using App.Localization;
namespace GMLLib2.RCN
{
    public class RCN_Adres : RCN_ObiektReferencyjny
        {
            private string miejscowosc;
            private string ulica;
            private string numerPorzadkowy;
        public override string NazwaKlasy
        {
            get
            {
                return StringTable.CachedText466();
            }
        }
        public string Miejscowosc
        	{
        		get
        		{
        			return miejscowosc;
        		}
        		set
        		{
        			this.miejscowosc= value;
        		}
        	}

        	public string Ulica
        	{
        		get
        		{
        			return ulica;
        		}
        		set
        		{
        			this.ulica= value;
        		}
        	}

        	public string NumerPorzadkowy
        	{
        		get
        		{
        			return numerPorzadkowy;
        		}
        		set
        		{
        			this.numerPorzadkowy= value;
        		}
        	}

        	/// <summary>
        	/// Omitted ulica and numerPorzadkowy stay null, which ToXmlElement treats as absent and
        	/// leaves out of the output.
        	/// </summary>
        	public RCN_Adres(string id, string miejscowosc, string ulica = null, string numerPorzadkowy = null) : base(id)
            {
                this.miejscowosc = miejscowosc;
                this.ulica = ulica;
                this.numerPorzadkowy = numerPorzadkowy;
            }

            public RCN_Adres(XmlElement element) : base(element)
            {
                if (element != null)
                {
                    // Children with other local names are ignored; if a name repeats, the last one
                    // wins, and fields with no matching child stay null.
                    foreach (XmlElement con in element.ChildNodes.OfType<XmlElement>())
                    {
                        string name = con.LocalName;
                        if (name == StringTable.CachedText682())
                            this.miejscowosc = GmlXmlExtensions.InnerTextOrEmpty(con);
                        else if (name == StringTable.CachedText683())
                            this.ulica = GmlXmlExtensions.InnerTextOrEmpty(con);
                        else if (name == StringTable.CachedText684())
                            this.numerPorzadkowy = GmlXmlExtensions.InnerTextOrEmpty(con);
                    }
                }
            }

            public override XmlElement ToXmlElement(XmlDocument doc)
            {
                XmlElement __result = base.ToXmlElement(doc);
                // The base output is searched for its first element with this tag name, and that
                // element is where the address children are placed.
                XmlElement adres = (XmlElement)__result.GetElementsByTagName(StringTable.CachedText582())[0];
                // The result of RenameElement is kept, so the appends below go to the element it
                // returns.
                adres = (XmlElement)GmlXmlExtensions.RenameElement(adres, StringTable.CachedText685(), StringTable.GetCachedText070());
                // miejscowosc is written even when null, unlike the two optional fields; an empty
                // child read from XML yields an empty string rather than null, so it is written
                // back too.
                GmlXmlExtensions.AppendGmlElement(adres, StringTable.CachedText686(), this.miejscowosc, null, null, null, null, null);
                if (this.ulica != null) GmlXmlExtensions.AppendGmlElement(adres, StringTable.CachedText687(), this.ulica, null, null, null, null, null);
                if (this.numerPorzadkowy != null) GmlXmlExtensions.AppendGmlElement(adres, StringTable.CachedText688(), this.numerPorzadkowy, null, null, null, null, null);
                return __result;
            }
        }
}

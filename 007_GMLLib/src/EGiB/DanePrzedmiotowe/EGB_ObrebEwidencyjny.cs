using GMLLib.EGiB.PunktGraniczny;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.ModelPodstawowy;
using GMLLib.GML.Geometry;
using GMLLib.EGiB.PodstawaPrawna;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using GMLLib;
using System.Windows.Forms;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
	/// <summary>
	/// Klasa opisuje klase modelu pojeciowego Ewidencja Gruntow i Budynkow: EGB_ObrebEwidencyjny
	/// </summary>
	/// <remarks>
	/// Opis w przepisach: załącznik nr 2 pkt 1.1) - 1.5)
	/// </remarks>
	public class EGB_ObrebEwidencyjny : EGB_OgolnyObiekt, IGeom
	{
		#region Privates
			/// <summary>
			/// Only a MultiSurface is accepted when reading GML; other geometry children are
			/// reported as error 39000.
			/// </summary>
			private MultiSurface geometria;
			/// <summary>
			/// nrObrebu is derived from idObrebu and stays in step only when the IdObrebu setter is
			/// used.
			/// </summary>
			private string idObrebu;private int nrObrebu=0;
			private string nazwaWlasna;
			private EGB_JednostkaEwidencyjna lokalizacjaObrebu;
			private Relation lokalizacjaObrebu_relation;
			/// <summary>
			/// These three lists are kept separately. For normal output,
			/// punktGranicyObrebu_nilReason is indexed by the same position as punktGranicyObrebu.
			/// </summary>
			private List<PunktGraniczny.EGB_PunktGraniczny> punktGranicyObrebu=new List<PunktGraniczny.EGB_PunktGraniczny>();
			private List<NilReason?> punktGranicyObrebu_nilReason=new List<NilReason?>();
			/// <summary>
			/// Filled only by the XML constructor, one entry per punktGranicyObrebu element.
			/// </summary>
			private List<Relation> punktGranicyObrebu_relation=new List<Relation>();
		#endregion

		#region Publics
			#region IGeom properties
				/// <summary>
				/// Kolekcja z [0..1] geometrii EGB_ObrebEwidencyjny
				/// </summary>
				public GeometryCollection Geom
				{
					get {
						// Always returns a new collection holding 0 or 1 item.
						GeometryCollection gc;
						if (geometria == null) gc = new GeometryCollection();
						else
						{
							gc = new GeometryCollection();
							gc.Add(geometria);
						}
						return gc;
					}
				}
			#endregion

			public string Label 
			{
				get 
				{
					// For example, name "Centrum" and id "X.0012" give "Centrum [X.0012]". Null
					// parts become empty text.
					return nazwaWlasna +" ["+ idObrebu + "]";
				}
			}

			#region Properties
			/// <summary>
			/// Atrybut reprezentuje Wkaznik do hierarchii obrebow  #OBREB	IdObrebu	$NUMERIC[6]/$TWONUMERICFIXED/"."/NUMERICALPHANUMERIC[6]/$NUMERIC[5]/$NUMERIC[5]	wymagany
			/// </summary>
			public string IdObrebu 
			{
				get {return idObrebu;}
				// The number is the text after the last dot, for example "X.0012" gives "0012",
				// which is 12. An id without a dot is parsed whole. Non-numeric text leaves 0
				// through TryParse, and null gives 0.
				set {idObrebu=value;if (idObrebu==null) {nrObrebu=0;return;}int liczba=idObrebu.LastIndexOf('.');string idobr =idObrebu.Substring(liczba+1,idObrebu.Length-(liczba+1));int.TryParse(idobr,out nrObrebu);}
			}

			public int NrObrebu
			{
				get 
				{
					return nrObrebu;
				}
			}

			/// <summary>
			/// Atrybut reprezentuje Nazwa własna terenu objętego ewidencją	#NAZOBREB	NazwaWlasna	$TWOTIMESUPPER"/"-255	opcjonalny
			/// </summary>
			public string NazwaWlasna 
			{
				get {return nazwaWlasna;}
				set {this.nazwaWlasna=value;}
			}

			/// <summary>
			/// Atrybut jest wykorzystana relacja bedaca reprezentacja relacji #OBREB pomiedzy obiektami EGB_ObrebEwidencyjny i EGB_JednostkaEwidencyjna z atrebutami implicite
			/// </summary>
			/// <value>Obiekt klasy EGB_JednostkaEwidencyjna</value>
			public EGB_JednostkaEwidencyjna LokalizacjaObrebu 
			{
				get {return lokalizacjaObrebu;}
				set {this.lokalizacjaObrebu=value;}
			}

			/// <summary>
			/// Atrybut reprezentuje Relation
			/// </summary>
			public Relation LokalizacjaObrebu_relation 
			{
				get {return lokalizacjaObrebu_relation;}
				set {this.lokalizacjaObrebu_relation=value;}
			}

			/// <summary>
			/// Atrybut reprezentuje geometrie EGB_ObrebEwidencyjny z atrebutami implicite
			/// </summary>
			/// <value>Obiekt klasy MultiSurface</value>
			public MultiSurface Geometria 
			{
				get {return geometria;}
				set {this.geometria=value;}
			}

			/// <summary>
			/// Atrybut zawsze zawiera liste obiektow EGB_PunktGraniczny, gdy obiekty te nie sa dostepne, lista jest pusta,
			/// oraz opisuje relancje #PUNKTGRANIOBR pomiedzy obiektami EGB_ObrebEwidencyjny i EGB_PunktGraniczny z atrebutami implicite
			/// </summary>
			/// <value>Obiekt klasy EGB_PunktGraniczny</value>
			public  List<PunktGraniczny.EGB_PunktGraniczny> PunktGranicyObrebu 
			{
				get {return punktGranicyObrebu;}
				// Null is replaced by an empty list so that counting and iteration never meet a
				// null list.
				set {if (value==null) value=new List<PunktGraniczny.EGB_PunktGraniczny>();this.punktGranicyObrebu=value;}
			}
			/// <summary>
			/// Lista przechowywujaca informacje o tym czy dany atrybut punktGranicyObrebu ma nilReson czy jest wartoscia
			/// </summary>
			public  List<NilReason?> PunktGranicyObrebu_nilReason
			{
				get {return punktGranicyObrebu_nilReason;}
				set {if (value==null) value=new List<NilReason?>();this.punktGranicyObrebu_nilReason=value;}
			}

			/// <summary>
			/// Atrybut zawsze zawiera liste obiektow Relation
			/// </summary>
			public  List<Relation> PunktGranicyObrebu_relation 
			{
				get {return punktGranicyObrebu_relation;}
				// Unlike the other two lists, a null value is stored as given.
				set {this.punktGranicyObrebu_relation=value;}
			}

			#endregion

			/// <summary>
			/// Konstruktor EGB_ObrebEwidencyjny klasy
			/// </summary>
			/// <param name="gmlId">ID w namespace GML (cześć GML)</param>
			/// <param name="identifier">Identyfikator w namespace GML (cześć GML)</param>
			/// <param name="idIIP">Identyfikator IIP (pkt 4.9.6) (cześć ModelPodstawy)</param>
			/// <param name="startObiekt">  Data poczatku okresu, od ktorego wersja obiektu jest wazna (niepotrzebne, wplywa na okreslenie wersji obiektu), opcjonalny (cześć ModelPodstawowy)</param>
			/// <param name="koniecObiekt">  Data konca okresu, do ktorego wersja obiektu jest wazna (cześć ModelPodstawowy)</param>
			/// <param name="startWersjaObiekt">  Data poczatku okresu przechowywania danego obiektu w bazie danych (wphywa na okreslenie stanu ewidencji, wersji baz danych), opcjonalny (cześć ModelPodstawowy)</param>
			/// <param name="koniecWersjaObiekt">  Data konca okresu przechowywania danego obiektu w bazie danych (cześć ModelPodstawowy)</param>
			/// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">   (cześć OgólnyObiekt)</param>
			/// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason"> (cześć OgólnyObiekt)</param>
			/// <param name="podstawaPrawnaUsunieciaObiektu">   (cześć OgólnyObiekt)</param>
			/// <param name="dokument2"> (cześć OgólnyObiekt)</param>
			/// <param name="geometria"> Geometria pomiarowa przestrzenna powierzchniowa obrebu ewidencyjnego. (EGB_ObrebEwidencyjny)</param>
			/// <param name="idObrebu"> Wkaznik do hierarchii obrebow (EGB_ObrebEwidencyjny)</param>
			/// <param name="lokalizacjaObrebu"> Relacja bedaca reprezentacja relacji pomiedzy obiektami EGB_ObrebEwidencyjny i EGB_JednostkaEwidencyjna (EGB_ObrebEwidencyjny)</param>
			/// <param name="nazwaWlasna"> Nazwa własna terenu objętego ewidencją (EGB_ObrebEwidencyjny)</param>
			/// <param name="punktGranicyObrebu">  (EGB_ObrebEwidencyjny)</param>
			/// <param name="punktGranicyObrebu_nilReason"> (EGB_ObrebEwidencyjny)</param>
			public EGB_ObrebEwidencyjny(string gmlId, Identifier identifier, BT_Identyfikator idIIP,DateTime? startObiekt,DateTime? startWersjaObiekt, MultiSurface geometria, string idObrebu, EGB_JednostkaEwidencyjna lokalizacjaObrebu, string nazwaWlasna, List<PunktGraniczny.EGB_PunktGraniczny> punktGranicyObrebu,List<NilReason?> punktGranicyObrebu_nilReason,EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu=null,NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason=null,EGB_Zmiana podstawaPrawnaUsunieciaObiektu=null,DateTime? koniecObiekt=null,DateTime? koniecWersjaObiekt=null,List<BT_Dokument> dokument2=null): base( gmlId,  identifier,  idIIP, startObiekt,  startWersjaObiekt,  koniecObiekt,  koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu,podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,podstawaPrawnaUsunieciaObiektu,dokument2)
			{
				this.geometria=geometria;
				// Assigned through the property so that nrObrebu is derived as well.
				this.IdObrebu = idObrebu;
				this.nazwaWlasna=nazwaWlasna;
				this.lokalizacjaObrebu=lokalizacjaObrebu;
				// Null arguments become empty lists, which keeps the same no-null rule as the
				// setters.
				if(punktGranicyObrebu_nilReason!=null) this.punktGranicyObrebu_nilReason = punktGranicyObrebu_nilReason; else this.punktGranicyObrebu_nilReason = new List<NilReason?>();
				if(punktGranicyObrebu!=null) this.punktGranicyObrebu=punktGranicyObrebu; else this.punktGranicyObrebu = new List<PunktGraniczny.EGB_PunktGraniczny>();
			}

			/// <summary>
			/// Konstruktor EGB_ObrebEwidencyjny klasy czytajcy XML.
			/// </summary>
			/// <param name="xmlElement">Element XML GML</param>
			public EGB_ObrebEwidencyjny(XmlElement xmlElement):base(xmlElement)
			{
				NilReason? n=null;
				foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
				{
					switch (e.LocalName)
					{
						case "identifier":
						case "idIIP":
						case "startObiekt":
						case "startWersjaObiekt":
						case "koniecObiekt":
						case "koniecWersjaObiekt":
						case "podstawaPrawnaUtworzeniaWersjiObiektu":
						case "podstawaPrawnaUsunieciaObiektu":
						case "dokument2":break;
						// Assigned through the property so that nrObrebu follows the id read from
						// GML.
						case "idObrebu":this.IdObrebu=e.GetStringFromXml(ref n,ref bledy);break;
						case "nazwaWlasna":this.nazwaWlasna=e.GetStringFromXml(ref n ,ref bledy);break;
						case "lokalizacjaObrebu":lokalizacjaObrebu_relation=new Relation(e,ref bledy);break;
						// Each element appends one relation, so repeated points accumulate in
						// document order.
						case "punktGranicyObrebu":this.punktGranicyObrebu_relation.Add(new Relation(e,ref bledy));break;
						
						case "geometria":
							foreach (XmlElement ex in e.ChildNodes.OfType<XmlElement>())
							{
								// A later MultiSurface child overwrites an earlier one.
								if (ex.Name== "gml:MultiSurface")
									geometria=new MultiSurface(ex,ref n, ref bledy,true,true,false);
								else
									bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39000),this,"geometria",ex.Name));
							}
							break;
						// Any other child is recorded as error 39007 under its name, and reading
						// continues.
						default:bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39007),this,"EGB_ObrebEwidencyjny",e.Name));break;
					}
				}
			}

        #region CheckConstraints
			public override List<Blad> CheckConstraints(bool xml=false)
			{	
				List<Blad> bledy = new List<Blad>();
				//sprawdzenie ograniczen klas w atrybutach typevlue
				bledy.AddRange(base.CheckConstraints(xml));

				//sprawdzanie ograniczen dla atrybutów 
				CheckComplexTypes(xml,bledy);

				//sprawdzanie ograniczen zwiazanych z geometria
				CheckConstraint_BrakGeometrii(bledy);

				//sprawdzanie ograniczen zwiazanych z identyfikatorem obrebu
				CheckConstraint_BrakIdObrebu(bledy);
				
				//sprawdzanie ograniczen dla relacji 
				CheckRelations(xml,bledy);

				// Empty text is separate from null: a null id is reported as 39002 and an empty
				// one as 39005. A null nazwaWlasna is not an error because the attribute is
				// optional.
				CheckConstraint_PusteIdObrebu(bledy);
				CheckConstraint_PustaNazwaWlasna(bledy);
				return bledy;
			}

			/// <summary>
			/// pusta_nazwa_wlasna
			/// </summary>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckConstraint_PustaNazwaWlasna(List<Blad> bledy)
			{
				if (nazwaWlasna!=null && nazwaWlasna==string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39006),this,"nazwaWlasna", ""));
			}

			/// <summary>
			/// pusty_identyfikator_obrebu
			/// </summary>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckConstraint_PusteIdObrebu(List<Blad> bledy)
			{
				if (idObrebu!=null && idObrebu==string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39005),this,"idObrebu", ""));
			}
			
			/// <summary>
			/// brak_identyfikatora_obrebu
			/// </summary>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckConstraint_BrakIdObrebu(List<Blad> bledy)
			{
				if (idObrebu==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39002),this,"idObrebu", ""));
			}
			
			/// <summary>
			/// brak_geometrii
			/// </summary>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckConstraint_BrakGeometrii(List<Blad> bledy)
			{
				if (geometria==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39001),this,"geometria", ""));
			}
			
			/// <summary>
			/// brak_relacji_z_punktami_lub_lokalizacjaObrebu
			/// </summary>
			/// <param name="xml">Flaga, true - sprawdza XML, false - sprawdza DANE</param>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckRelations(bool xml, List<Blad> bledy)
			{
				if (xml)
				{
					//1:* - w EGB atrybut jest listą zawierającą co najmniej 3 elementy
					if (punktGranicyObrebu_relation.Count<3)bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39003),this,"punktGranicyObrebu_relation", ""));
					// Checks the raw link in XML mode and the object reference in data mode, both
					// under error 39004.
					if (lokalizacjaObrebu_relation==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39004),this,"lokalizacjaObrebu_relation", ""));
				}
				else
				{
					//1:* - w EGB atrybut jest listą zawierającą co najmniej 3 elementy
					if (punktGranicyObrebu.Count<3)bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39003),this,"punktGranicyObrebu", ""));
					if (lokalizacjaObrebu==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39004),this,"lokalizacjaObrebu", ""));
				}
			}
			
			/// <summary>
			/// Sprawdza ograniczenia dla atrybutów typu złożonego.
			/// </summary>
			/// <param name="xml">Flaga, true - sprawdza XML, false - sprawdza DANE</param>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckComplexTypes(bool xml, List<Blad> bledy)
			{
				// The lists of boundary-point relations are not checked one by one here.
				if (geometria!=null) bledy.AddRange(geometria.CheckConstraints(xml));
				if (lokalizacjaObrebu_relation!=null) bledy.AddRange(lokalizacjaObrebu_relation.CheckConstraints(xml));
			}
        #endregion

        #region ToXML
    
			/// <summary>
			/// Zapisuje EGB_ObrebEwidencyjny do XML
			/// </summary>
			/// <param name="xmlDocument"> Dokument do ktorego dodany bedzie element</param> 
			/// <returns>XmlElement</returns>
			public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode=false)
			{
                // The base element is renamed to this class in the EGiB namespace, and the class's
                // own fields are appended after the shared ones in a fixed order.
                XmlElement tmpXML = base.ToXml(xmlDocument, migrateMode);
                XmlElement XMLSkladowa = (XmlElement)tmpXML.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
                XMLSkladowa = (XmlElement)XMLSkladowa.RenameNode(XMLSkladowa, "egb:EGB_ObrebEwidencyjny", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
				
				//atrybuty
				XMLSkladowa.AppendXmlElement("egb:geometria", geometria);
				XMLSkladowa.AppendXmlElement("egb:idObrebu", idObrebu);
				XMLSkladowa.AppendXmlElement("egb:nazwaWlasna", nazwaWlasna);

				//relacje
				if (!migrateMode)
				{
					// In normal mode the href is built from the unit's Id with the urn:pzgik:id:
					// prefix. Without a unit, an empty element is written.
					if (lokalizacjaObrebu != null)
						XMLSkladowa.AppendXmlElement("egb:lokalizacjaObrebu", null, "xlink:href", "urn:pzgik:id:" + lokalizacjaObrebu.Id);
					else
						XMLSkladowa.AppendXmlElement("egb:lokalizacjaObrebu", null, null, null);

					if (punktGranicyObrebu != null && punktGranicyObrebu.Count>0)
						for (int p = 0; p < punktGranicyObrebu.Count; p++)
						{
							if (punktGranicyObrebu[p]!= null&&punktGranicyObrebu.Count>0)
							{
								XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, "xlink:href", "urn:pzgik:id:" + punktGranicyObrebu[p].Id);
							}
							else
							{
								XmlElement tmp;
								tmp = XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, null, null, null, null, punktGranicyObrebu_nilReason.ElementAtOrDefault(p), false);
								tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
							}
						}
					else
					{
						XmlElement tmp;
						// With no point list, three placeholder elements with nil reason unknown
						// are written so that the output keeps the three-point minimum. The
						// xsi:nil attribute added by the helper is removed each time.
						tmp = XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, null, null, null, null, NilReason.unknown, false);
						tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
						tmp = XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, null, null, null, null, NilReason.unknown, false);
						tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
						tmp = XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, null, null, null, null, NilReason.unknown, false);
						tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
					}
				}
				else
				{
					if (lokalizacjaObrebu_relation != null)
						XMLSkladowa.AppendXmlElement("egb:lokalizacjaObrebu", null, "xlink:href", lokalizacjaObrebu_relation.Href);
					else
						XMLSkladowa.AppendXmlElement("egb:lokalizacjaObrebu", null, null, null);


					// Migrate mode uses the relations as read from GML. A relation with an Id
					// writes its href unchanged, and one without an Id writes a placeholder
					// carrying its own nil reason.
					if (punktGranicyObrebu_relation != null && punktGranicyObrebu_relation.Count>0)
						for (int p = 0; p < punktGranicyObrebu_relation.Count; p++)
						{
							if (punktGranicyObrebu_relation[p] != null && !string.IsNullOrEmpty(punktGranicyObrebu_relation[p].Id))
							{
								XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, "xlink:href", punktGranicyObrebu_relation[p].Href);
							}
							else
							{
								XmlElement tmp= XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, null, null, null, null, punktGranicyObrebu_relation[p] != null ? punktGranicyObrebu_relation[p].NilReason : null, false);
								tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
							}
						}
					else
					{
						XmlElement tmp;
						// When no relations were read, the same three placeholders with nil reason
						// unknown are written.
						tmp = XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, null, null, null, null, NilReason.unknown, false);
						tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
						tmp = XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, null, null, null, null, NilReason.unknown, false);
						tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
						tmp = XMLSkladowa.AppendXmlElement("egb:punktGranicyObrebu", null, null, null, null, null, NilReason.unknown, false);
						tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
					}
				}

				return tmpXML;
			}
        #endregion
			public override string ToString()
			{
				string wynik = "";
				// A null id is treated as empty text, and Split always returns at least one part.
				// For example, "X.0012" with the name "Centrum" gives "0012 [Centrum]".
				string[] numer = (IdObrebu ?? "").Split('.');
				if (numer.Count()>0)
					wynik= numer.Last();
				if (!string.IsNullOrEmpty(NazwaWlasna))
					wynik +=  string.Format(" [{0}]",NazwaWlasna);
				return wynik;
			}
		#endregion
		}
}

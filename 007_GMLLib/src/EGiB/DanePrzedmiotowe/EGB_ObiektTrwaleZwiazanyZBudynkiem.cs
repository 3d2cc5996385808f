using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.ModelPodstawowy;
using GMLLib.GML.Geometry;
using GMLLib.EGiB.PodstawaPrawna;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using GMLLib;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
	/// <summary>
	/// Klasa opisuje klase modelu pojeciowego Ewidencja Gruntow i Budynkow: EGB_ObiektTrwaleZwiazanyZBudynkiem
	/// </summary>
	/// <remarks>
	/// Definicja w podrecznik EGiB: Jest to wydzielona czesc budynku lub budowli stanowiaca obiekt budowlany usytuowany przy budynku, niebedacy budynkiem lub budowla (np. wiata, garaz, podziemia) - RDR.
	/// Opis w przepisach: załącznik nr 2 pkt 4.8) - 4.9)
	/// </remarks>
	public class EGB_ObiektTrwaleZwiazanyZBudynkiem : EGB_OgolnyObiekt, IGeom
	{
		#region Privates
			/// <summary>
			/// The object's spatial shape. Only a Point or a GM_Surface passes the format check,
			/// and a null value is reported as missing geometry (38000).
			/// </summary>
			private GM_Primitive geometria;
			/// <summary>
			/// Directional polyline. It is required when the kind is schody or
			/// podjazdDlaOsobNiepelnosprawnych, and optional for every other kind.
			/// </summary>
			private GM_Curve poliliniaKierunkowa;
			/// <summary>
			/// Nullable so that an absent kind can be told apart from every enum value and reported
			/// by CheckConstraint_BrakRodzaju.
			/// </summary>
			private EGB_RodzajObiektuZwiazanegoZBudynkiem? rodzajObiektuZwiazanegoZBudynkiem;
			/// <summary>
			/// Object form of the building link. Data checks and normal XML output use it.
			/// </summary>
			private EGB_Budynek budynekZElementamiTrwaleZwiazanymi;
			/// <summary>
			/// Raw link as read from GML. XML checks and migrate-mode output use it instead of the
			/// object reference.
			/// </summary>
			private Relation budynekZElementamiTrwaleZwiazanymi_relation;
		#endregion

		#region Publics
			#region IGeom properties
				/// <summary>
				/// Kolekcja z [0..1] geometrii EGB_ObiektTrwaleZwiazanyZBudynkiem
				/// </summary>
				public GeometryCollection Geom
				{
					get {
						// A new collection is built on every call, so changing the returned
						// collection leaves the object unchanged. It holds 0 to 2 items: the
						// geometry first, then the polyline, with absent parts skipped.
						GeometryCollection gc = new GeometryCollection();
						if (geometria!=null) gc.Add(geometria);
						if (poliliniaKierunkowa!=null) gc.Add(poliliniaKierunkowa);
						return gc;
					}
				}
			#endregion

			public string Label 
			{
				get 
				{
					// The label is the dictionary description of the kind, so it depends only on
					// rodzajObiektuZwiazanegoZBudynkiem.
					return Dictionaries.GetDescription(rodzajObiektuZwiazanegoZBudynkiem);
				}
			}

            #region Properties
			/// <summary>
			/// Atrybut reprezentuje geometrie EGB_ObiektTrwaleZwiazanyZBudynkiem z atrebutami implicite
			/// </summary>
			/// <value>Obiekt klasy GM_Primitive</value>
			public GM_Primitive Geometria 
			{
				get {return geometria;}
				set {this.geometria=value;}
			}

			/// <summary>
			/// Atrybut reprezentuje geometrie EGB_ObiektTrwaleZwiazanyZBudynkiem z atrebutami implicite
			/// </summary>
			/// <value>Obiekt klasy GM_Curve</value>
			public GM_Curve PoliliniaKierunkowa 
			{
				get {return poliliniaKierunkowa;}
				set {this.poliliniaKierunkowa=value;}
			}

			/// <summary>
			/// Atrybut oznacza Rodzaj budynkuObjetegoEWB z atrebutami implicite
			/// </summary>
			/// <value>Obiekt klasy EGB_RodzajObiektuZwiazanegoZBudynkiem</value>
			public EGB_RodzajObiektuZwiazanegoZBudynkiem? RodzajObiektuZwiazanegoZBudynkiem 
			{
				get {return rodzajObiektuZwiazanegoZBudynkiem;}
				set {this.rodzajObiektuZwiazanegoZBudynkiem=value;}
			}

			/// <summary>
			/// Atrybut opisuje związek pomiędzy EGB_ObiektTrwaleZwiazanyZBudynkiem i EGB_Budynek z atrebutami implicite
			/// </summary>
			/// <value>Obiekt klasy EGB_Budynek</value>
			public EGB_Budynek BudynekZElementamiTrwaleZwiazanymi 
			{
				get {return budynekZElementamiTrwaleZwiazanymi;}
				set {this.budynekZElementamiTrwaleZwiazanymi=value;}
			}

			/// <summary>
			/// Atrybut reprezentuje Relation
			/// </summary>
			public Relation BudynekZElementamiTrwaleZwiazanymi_relation 
			{
				get {return budynekZElementamiTrwaleZwiazanymi_relation;}
				set {this.budynekZElementamiTrwaleZwiazanymi_relation=value;}
			}

			#endregion

			/// <summary>
			/// Konstruktor EGB_ObiektTrwaleZwiazanyZBudynkiem klasy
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
			/// <param name="geometria"> Geometria pomiarowa przestrzenna obejmuje obrys elementów szczególnych budynków i wydzielonych części budynków. (EGB_ObiektTrwaleZwiazanyZBudynkiem)</param>
			/// <param name="poliliniaKierunkowa"> Geometria pomiarowa przestrzenna polilinia kierunkowa. (EGB_ObiektTrwaleZwiazanyZBudynkiem)</param>
			/// <param name="rodzajObiektuZwiazanegoZBudynkiem"> Rodzaj budynkuObjetegoEWB (EGB_ObiektTrwaleZwiazanyZBudynkiem)</param>
			/// <param name="budynekZElementamiTrwaleZwiazanymi"> Związek pomiędzy EGB_ObiektTrwaleZwiazanyZBudynkiem i EGB_Budynek (EGB_ObiektTrwaleZwiazanyZBudynkiem)</param>
			public EGB_ObiektTrwaleZwiazanyZBudynkiem(string gmlId, Identifier identifier, BT_Identyfikator idIIP,DateTime? startObiekt,DateTime? startWersjaObiekt, GM_Primitive geometria, GM_Curve poliliniaKierunkowa, EGB_RodzajObiektuZwiazanegoZBudynkiem? rodzajObiektuZwiazanegoZBudynkiem, EGB_Budynek budynekZElementamiTrwaleZwiazanymi,EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu=null,NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason=null,EGB_Zmiana podstawaPrawnaUsunieciaObiektu=null,DateTime? koniecObiekt=null,DateTime? koniecWersjaObiekt=null,List<BT_Dokument> dokument2=null): base( gmlId,  identifier,  idIIP, startObiekt,  startWersjaObiekt,  koniecObiekt,  koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu,podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,podstawaPrawnaUsunieciaObiektu,dokument2)
			{
				this.geometria=geometria;
				this.poliliniaKierunkowa=poliliniaKierunkowa;
				this.rodzajObiektuZwiazanegoZBudynkiem=rodzajObiektuZwiazanegoZBudynkiem;
				this.budynekZElementamiTrwaleZwiazanymi=budynekZElementamiTrwaleZwiazanymi;
			}

			/// <summary>
			/// Konstruktor EGB_ObiektTrwaleZwiazanyZBudynkiem klasy czytajcy XML.
			/// </summary>
			/// <param name="xmlElement">Element XML GML</param>
			public EGB_ObiektTrwaleZwiazanyZBudynkiem(XmlElement xmlElement):base(xmlElement)
			{
				// One nil-reason holder is shared by every reader call below. Its value after
				// parsing is not used here.
				NilReason? n = null;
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
						case "rodzajObiektuZwiazanegoZBudynkiem":this.rodzajObiektuZwiazanegoZBudynkiem=(EGB_RodzajObiektuZwiazanegoZBudynkiem?)e.GetEnumFromXml(ref n, ref bledy);break;
						case "geometria":
							// Each child element overwrites the previous one, so only the last
							// geometry child is kept.
							foreach (XmlElement ex in e.ChildNodes.OfType<XmlElement>())
								geometria=GM_Primitive.Create(ex,ref n, ref bledy,true,true,false);
							break;
						case "poliliniaKierunkowa":
							foreach (XmlElement ex in e.ChildNodes.OfType<XmlElement>())
								poliliniaKierunkowa=GM_Curve.Create(ex,ref n,ref bledy,true,true,false);
							break;
						// Only the link is stored here. budynekZElementamiTrwaleZwiazanymi stays
						// null until something else resolves the link.
						case "budynekZElementamiTrwaleZwiazanymi":budynekZElementamiTrwaleZwiazanymi_relation=new Relation(e,ref bledy);break;
						// Any other child is recorded as error 38005 under its name, and reading
						// carries on with the next element.
						default:bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38005),this,"EGB_ObiektTrwaleZwiazanyZBudynkiem",e.Name));break;
					}
				}
			}

        #region CheckConstraints
			/// <summary>
			/// Collects base errors, nested type errors and then this class's rules into one list;
			/// nothing is thrown. With xml true the relation read from GML is checked, with false
			/// the object references are checked.
			/// </summary>
			public override List<Blad> CheckConstraints(bool xml=false)
			{	
				List<Blad> bledy = new List<Blad>();
				//sprawdzenie ograniczen klas w atrybutach typevlue
				bledy.AddRange(base.CheckConstraints(xml));

				//sprawdzanie ograniczen dla atrybutów 
				CheckComplexTypes(xml,bledy);

				//sprawdzanie ograniczen zwiazanych z geometria
				CheckConstraint_BrakGeometrii(bledy);

				//sprawdzanie ograniczen zwiazanych z rodzajem obiektu
				CheckConstraint_BrakRodzaju(bledy);

				//sprawdzanie ograniczen dla relacji 
				CheckRelations(xml,bledy);

				//nowe zasady sprawdzania 
				CheckConstraint_FromatGeometrii(bledy);
				CheckConstraint_RodzajAPolilinia(bledy);
				return bledy;
			}

			/// <summary>
			/// brak_rodzaj_polilinii
			/// </summary>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckConstraint_RodzajAPolilinia(List<Blad> bledy)
			{
				// Stairs and ramps for disabled persons must carry a directional polyline,
				// otherwise error 38004 is added. A null kind never triggers this rule.
				if ((rodzajObiektuZwiazanegoZBudynkiem==EGB_RodzajObiektuZwiazanegoZBudynkiem.schody || 
					rodzajObiektuZwiazanegoZBudynkiem==EGB_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych) && 
					poliliniaKierunkowa==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38004),this,"poliliniaKierunkowa", ""));
			}

			/// <summary>
			/// niedopuszczalny_format_geometrii
			/// </summary>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckConstraint_FromatGeometrii(List<Blad> bledy)
			{
				// Null is skipped here because the missing-geometry rule already reports it. Any
				// type other than Point or GM_Surface is reported with its type name.
				if (geometria!=null && !(geometria is Point || geometria is GM_Surface))bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38003),this,"geometria", geometria.GetType().Name));
			}
			
			/// <summary>
			/// brak_relacji_z_budynkiem
			/// </summary>
			/// <param name="xml">Flaga, true - sprawdza XML, false - sprawdza DANE</param>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckRelations(bool xml, List<Blad> bledy)
			{
				// Read GML holds only the raw link, while built data holds only the object. The
				// presence check therefore picks the field that matches the source, and both cases
				// share error 38002.
				if (xml)
				{
					if (budynekZElementamiTrwaleZwiazanymi_relation==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38002),this,"budynekZElementamiTrwaleZwiazanymi_relation", ""));
				}
				else
				{
					if (budynekZElementamiTrwaleZwiazanymi==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38002),this,"budynekZElementamiTrwaleZwiazanymi", ""));
				}
			}
			
			/// <summary>
			/// brak_rodzaju
			/// </summary>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckConstraint_BrakRodzaju(List<Blad> bledy)
			{
				if (!rodzajObiektuZwiazanegoZBudynkiem.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38001),this,"rodzajObiektuZwiazanegoZBudynkiem", ""));
			}
			
			/// <summary>
			/// brak_geometrii
			/// </summary>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckConstraint_BrakGeometrii(List<Blad> bledy)
			{
				if (geometria==null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38000),this,"geometria", ""));
			}
			
			/// <summary>
			/// Sprawdza ograniczenia dla atrybutów typu złożonego.
			/// </summary>
			/// <param name="xml">Flaga, true - sprawdza XML, false - sprawdza DANE</param>
			/// <param name="bledy">Lista przechowujaca bledy</param>
			private void CheckComplexTypes(bool xml, List<Blad> bledy)
			{
				// Nested checks run only on parts that are present. Absent parts are covered by
				// the presence rules.
				if (geometria!=null) bledy.AddRange(geometria.CheckConstraints(xml));
				if (poliliniaKierunkowa!=null) bledy.AddRange(poliliniaKierunkowa.CheckConstraints(xml));
				if (budynekZElementamiTrwaleZwiazanymi_relation!=null) bledy.AddRange(budynekZElementamiTrwaleZwiazanymi_relation.CheckConstraints(xml));
			}
        #endregion

        #region ToXML
    
			/// <summary>
			/// Zapisuje EGB_ObiektTrwaleZwiazanyZBudynkiem do XML
			/// </summary>
			/// <param name="xmlDocument"> Dokument do ktorego dodany bedzie element</param> 
			/// <returns>XmlElement</returns>
			public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode=false)
			{
                // The base writes the shared attributes into an element named
                // egb:EGB_OgolnyObiekt. That element is renamed to this class in the EGiB
                // namespace before the class's own fields are appended. The order of the appends
                // fixes the element order in the output.
                XmlElement tmpXML = base.ToXml(xmlDocument, migrateMode);
                XmlElement XMLSkladowa = (XmlElement)tmpXML.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
                XMLSkladowa = (XmlElement)XMLSkladowa.RenameNode(XMLSkladowa, "egb:EGB_ObiektTrwaleZwiazanyZBudynkiem", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

				//atrybuty
				XMLSkladowa.AppendXmlElement("egb:geometria", geometria);
				XMLSkladowa.AppendXmlElement("egb:rodzajObiektuZwiazanegoZBudynkiem", rodzajObiektuZwiazanegoZBudynkiem);
				// The polyline element is written only when it is present, whereas geometry and
				// kind are always appended.
				if (poliliniaKierunkowa!=null) XMLSkladowa.AppendXmlElement("egb:poliliniaKierunkowa", poliliniaKierunkowa);

				//relacje
				if (!migrateMode)
				{
					// In normal mode the href is built from the referenced building's Id with the
					// urn:pzgik:id: prefix. With no building, an empty element is written.
					if (budynekZElementamiTrwaleZwiazanymi != null)
						XMLSkladowa.AppendXmlElement("egb:budynekZElementamiTrwaleZwiazanymi", null, "xlink:href", "urn:pzgik:id:" + budynekZElementamiTrwaleZwiazanymi.Id);
					else
						XMLSkladowa.AppendXmlElement("egb:budynekZElementamiTrwaleZwiazanymi", null, null, null);
				}
				else
				{
					// Migrate mode copies the href exactly as it was read, with no prefix added.
					if (budynekZElementamiTrwaleZwiazanymi_relation != null)
						XMLSkladowa.AppendXmlElement("egb:budynekZElementamiTrwaleZwiazanymi", null, "xlink:href", budynekZElementamiTrwaleZwiazanymi_relation.Href);
					else
						XMLSkladowa.AppendXmlElement("egb:budynekZElementamiTrwaleZwiazanymi", null, null, null);
				}

				return tmpXML;
			}
        #endregion

			public override string ToString()
			{
				// Returns an empty string when no kind is set, and otherwise the enum name.
				return rodzajObiektuZwiazanegoZBudynkiem.HasValue ? rodzajObiektuZwiazanegoZBudynkiem.ToString(): "";
			}
		#endregion
		}
}

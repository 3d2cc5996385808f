/*
 * Maps a street-type BDOT500 object with any GML geometry and a name between XML and objects, and
 * checks it. The XML constructor leaves shared attributes to the base class and reads geometria
 * and nazwa. CheckConstraints adds base and geometry errors, then separate checks for a null name
 * and an empty name. ToXml renames the element built by the base class and appends the name and
 * geometry; Label shows the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib;
using GMLLib.GML.Geometry;

namespace GMLLib.BDOT500.Komunikacja
{
	public class BDZ_Ulica : BDZ_ObiektBDOT500, IGeom
    {
		/// <summary>
		/// New collection per call: one item when Geometria is set, otherwise empty.
		/// </summary>
		public GeometryCollection Geom
        {
			get
			{
				if (Geometria != null)
					return new GeometryCollection() { Geometria };
				else
					return new GeometryCollection();
			}
		}

		/// <summary>
		/// Gives the name, or an empty string when nazwa is null.
		/// </summary>
		public string Label
		{
			get
			{
				string retStr = "";
				if (nazwa!=null) retStr += nazwa.ToString();
				return retStr;
			}
		}


		/// <summary>
		/// Typed as the general GM_Object, so any geometry kind that GM_Object.Create returns is
		/// accepted.
		/// </summary>
		GM_Object geometria;
		string nazwa=null;

		public GM_Object Geometria { get => geometria; set => geometria = value; }
		public string Nazwa { get => nazwa; set => nazwa = value; }

		public BDZ_Ulica(string gmlId, Identifier identifier, GMLLib.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, GMLLib.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Object geometria, string nazwa, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<GMLLib.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<GMLLib.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
		{
			this.geometria = geometria;
			this.nazwa = nazwa;
		}

		/// <summary>
		/// Errors go to bledy and reading continues, so one bad child does not stop the others.
		/// </summary>
		public BDZ_Ulica(System.Xml.XmlElement xmlElement) : base(xmlElement)
		{
			NilReason? xmlNil = null;
			

			foreach (System.Xml.XmlElement x in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
			{
				switch (x.LocalName)
				{
					// The base constructor reads these, so they are skipped here to avoid error
					// 421000.
					case "identifier":
					case "idIIP":
					case "startObiekt":
					case "startWersjaObiekt":
					case "koniecObiekt":
					case "koniecWersjaObiekt":
					case "dokument":
					case "idMaterialu":
					case "informacja":
					case "dataPomiaru":
					case "zrodlo":
					case "cyklZyciaObiektu":
					case "rodzajPunkt":
						break;
					case "geometria":
						// Parsed through GM_Object.Create, so any geometry element type is read;
						// the last child overwrites earlier ones.
						foreach (System.Xml.XmlElement y in x.ChildNodes.OfType<System.Xml.XmlElement>())
                            geometria = GM_Object.Create(y, ref xmlNil, ref bledy);
						break;
					case "nazwa":
						// A repeated nazwa element replaces the earlier value.
						nazwa=x.GetStringFromXml(ref xmlNil, ref bledy);
						break;
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(421000), this, nameof(BDZ_Ulica), x.Name));
						break;
				}
            }
        }


        
		/// <summary>
		/// Metoda sprawdzająca czy obiekt spełnia wszystkie ograniczenia (constraints) zdefiniowane dla obiektu w modelu logicznym (geometrii oraz topologii).
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();

            // Geometry constraints run only when geometry exists; a missing one is caught by
            // CheckErrorPustaGeometria.
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));

			// The null check and the empty check exclude each other, so at most one name error is
			// reported; " " passes both.
			CheckErrorPustaGeometria(bledy);
			CheckErrorPustaNazwa(bledy);
			CheckErrorNazwa(bledy);
			
			return bledy;
		}

		protected Blad CheckErrorNazwa(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// Fires only for a present but empty name; null is left to CheckErrorPustaNazwa, code
			// 421002.
			if ((nazwa!=null && nazwa == string.Empty))
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(421003), this, nameof(nazwa), "");
				bledy?.Add(blad);
			}
			return blad;
		}

		protected Blad CheckErrorPustaNazwa(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (nazwa == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(421002), this, nameof(nazwa), "");
				bledy?.Add(blad);
			}
			return blad;
		}

		/// <summary>
		/// Returns the error or null, adding it to bledy only when a list is passed.
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(421001), this, nameof(geometria), "");
				bledy?.Add(blad);
			}
			return blad;
		}

    
		/// <summary>
		/// Metoda do zwracania obiektu w postaci elementu XML
		/// </summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{

			XmlElement xmlCityModel = base.ToXml(xmlDocument, migrateMode);
			XmlElement xmlElement = (XmlElement)xmlCityModel.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
			// RenameNode returns a new node, so later appends go onto the variable's new value.
			xmlElement = (XmlElement)xmlElement.RenameNode("bdz:BDZ_Ulica", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
			// nazwa is written before geometria, the opposite of the field order.
			xmlElement.AppendXmlElement("bdz:nazwa", nazwa);
			xmlElement.AppendXmlElement("bdz:geometria", geometria);
			// Returns the base wrapper that holds the renamed element.
			return xmlCityModel;
		}
	}
}

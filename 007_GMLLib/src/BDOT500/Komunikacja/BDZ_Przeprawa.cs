/*
 * Maps a crossing-type BDOT500 object with a curve geometry and a kind enum between XML and
 * objects, and checks it. The XML constructor leaves the shared attributes to the base class and
 * reads the geometry and kind itself. CheckConstraints adds base errors, geometry errors and two
 * presence checks. ToXml renames the element built by the base class and appends the kind and then
 * the geometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib;
using GMLLib.GML.Geometry;

namespace GMLLib.BDOT500.Komunikacja
{
	public class BDZ_Przeprawa : BDZ_ObiektBDOT500, IGeom
    {
		/// <summary>
		/// Returns a fresh collection each call, holding Geometria when it is set and empty
		/// otherwise.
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
		/// Always returns an empty string.
		/// </summary>
		public string Label
		{
			get
			{
				string retStr = "";
				return retStr;
			}
		}


		GM_Curve geometria;
		BDZ_RodzajPrzepr? rodzajPrzepr=null;

		public GM_Curve Geometria { get => geometria; set => geometria = value; }
		public BDZ_RodzajPrzepr? RodzajPrzepr { get => rodzajPrzepr; set => rodzajPrzepr = value; }

		/// <summary>
		/// Unlike the optional trailing parameters, geometria and rodzajPrzepr must be passed,
		/// though either may be null.
		/// </summary>
		public BDZ_Przeprawa(string gmlId, Identifier identifier, GMLLib.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, GMLLib.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Curve geometria, BDZ_RodzajPrzepr? rodzajPrzepr, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<GMLLib.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<GMLLib.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
		{
			this.geometria = geometria;
			this.rodzajPrzepr = rodzajPrzepr;
		}

		public BDZ_Przeprawa(System.Xml.XmlElement xmlElement) : base(xmlElement)
		{
			// One local is shared by the geometry and enum parsers as their nil-reason output; it
			// is not stored in any field.
			NilReason? xmlNil = null;
			

			foreach (System.Xml.XmlElement x in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
			{
				switch (x.LocalName)
				{
					// These elements are handled by the base constructor and are skipped here so
					// they are not reported as unknown.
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
						// Every child element is parsed and overwrites the field, so only the last
						// one is kept.
						foreach (System.Xml.XmlElement y in x.ChildNodes.OfType<System.Xml.XmlElement>())
                            geometria = GM_Curve.Create(y, ref xmlNil, ref bledy);
						break;
					case "rodzajPrzepr":
						// Error code 419001 is passed to the helper for this field; any nil reason
						// goes to the shared local only.
						rodzajPrzepr = x.GetEnumByNameFromXml<BDZ_RodzajPrzepr>(ref xmlNil, ref bledy, 419001, this, "rodzajPrzepr");
						break;
					default:
						// Any other element adds error 419000 with its qualified name; parsing
						// continues with the next element.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(419000), this, nameof(BDZ_Przeprawa), x.Name));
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

            // Geometry constraints are checked only when geometry exists; its absence is reported
            // by CheckErrorPustaGeometria below.
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));

			CheckErrorPustaGeometria(bledy);
			CheckErrorPustyRodzajPrzepr(bledy);
			
			return bledy;
		}

		/// <summary>
		/// Adds 419003 when the kind is missing. No nil reason is kept for this field, so a missing
		/// kind always fails.
		/// </summary>
		protected Blad CheckErrorPustyRodzajPrzepr(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if ((rodzajPrzepr == null))
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(419003), this, nameof(rodzajPrzepr), "");
				bledy?.Add(blad);
			}
			return blad;
		}

		/// <summary>
		/// Returns the created error or null, and adds it to bledy only when a list is given.
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(419002), this, nameof(geometria), "");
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
			// RenameNode returns a new node, which is why the result replaces the variable before
			// children are appended.
			xmlElement = (XmlElement)xmlElement.RenameNode("bdz:BDZ_Przeprawa", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
			// rodzajPrzepr is written before geometria, the opposite of the field order.
			xmlElement.AppendXmlElement("bdz:rodzajPrzepr", rodzajPrzepr.GetName());
			xmlElement.AppendXmlElement("bdz:geometria", geometria);
			// The caller receives the full wrapper returned by the base class.
			return xmlCityModel;
		}
	}
}

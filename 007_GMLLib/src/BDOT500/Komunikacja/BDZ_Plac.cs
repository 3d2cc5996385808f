/*
 * Maps a square-type BDOT500 object with surface geometry, an optional material, and a list of
 * kinds with their own nil reasons between XML and objects, and checks it. The XML constructor
 * lets the base class read the shared attributes, then fills the fields from the matching child
 * elements. CheckConstraints collects errors from the base, the geometry and three local checks.
 * ToXml takes the element built by the base class, renames it to this type and appends this
 * class's properties in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib;
using GMLLib.GML.Geometry;

namespace GMLLib.BDOT500.Komunikacja
{
	public class BDZ_Plac : BDZ_ObiektBDOT500, IGeom
    {
		/// <summary>
		/// Builds a new collection on each call: one item when Geometria is set, otherwise an empty
		/// collection.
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
		/// Always returns an empty string; no property of this object goes into the label.
		/// </summary>
		public string Label
		{
			get
			{
				string retStr = "";
				return retStr;
			}
		}


		GM_Surface geometria;
		BDZ_RodzNaw? materialNaw=null;
		NilReason? materialNaw_nilReason=null;
		/// <summary>
		/// Each entry is a nullable enum, but ToXml reads .Value on every entry, so a null entry
		/// throws there.
		/// </summary>
		List<BDZ_RodzKomun?> rodzajKomun=new List<BDZ_RodzKomun?>();
		NilReason? rodzajKomun_nilReason=null;

		public GM_Surface Geometria { get => geometria; set => geometria = value; }
		public BDZ_RodzNaw? MaterialNaw { get => materialNaw; set => materialNaw = value; }
		public NilReason? MaterialNaw_nilReason { get => materialNaw_nilReason; set => materialNaw_nilReason = value; }
		public List<BDZ_RodzKomun?> RodzajKomun { get => rodzajKomun; set => rodzajKomun = value; }
		public NilReason? RodzajKomun_nilReason { get => rodzajKomun_nilReason; set => rodzajKomun_nilReason = value; }

		/// <summary>
		/// Shared attributes go to the base constructor; a null rodzajKomun becomes an empty list,
		/// so this constructor never leaves the list null.
		/// </summary>
		public BDZ_Plac(string gmlId, Identifier identifier, GMLLib.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, GMLLib.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzNaw? materialNaw = null, NilReason? materialNaw_nilReason = null, List<BDZ_RodzKomun?> rodzajKomun = null, NilReason? rodzajKomun_nilReason = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<GMLLib.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<GMLLib.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
		{
			this.geometria = geometria;
			this.materialNaw_nilReason = materialNaw_nilReason;
			this.materialNaw = materialNaw;
			this.rodzajKomun_nilReason = rodzajKomun_nilReason;
			this.rodzajKomun = rodzajKomun ?? new List<BDZ_RodzKomun?>();
		}

		/// <summary>
		/// Unknown child elements are recorded as errors in bledy instead of throwing, so a bad
		/// element does not stop the rest from being read.
		/// </summary>
		public BDZ_Plac(System.Xml.XmlElement xmlElement) : base(xmlElement)
		{
			NilReason? xmlNil = null;
			

			foreach (System.Xml.XmlElement x in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
			{
				switch (x.LocalName)
				{
					// These elements are read by the base constructor; listing them here keeps
					// them out of the default branch and its 418000 error.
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
						// Each child element is parsed in turn and overwrites the field, so with
						// several children the last one wins.
						foreach (System.Xml.XmlElement y in x.ChildNodes.OfType<System.Xml.XmlElement>())
                            geometria = GM_Surface.Create(y, ref xmlNil, ref bledy);
						break;
					case "materialNaw":
						materialNaw = x.GetEnumByNameFromXml<BDZ_RodzNaw>(ref materialNaw_nilReason, ref bledy, 418001, this, "materialNaw");
						break;
					case "rodzajKomun":
						// A blank element adds no entry. A non-blank one is parsed as an enum and
						// appended, so repeated elements build the list in document order.
						if (!string.IsNullOrEmpty(x.GetStringFromXml(ref rodzajKomun_nilReason, ref bledy)))
							rodzajKomun.Add(x.GetEnumByNameFromXml<BDZ_RodzKomun>(ref rodzajKomun_nilReason, ref bledy, 418002, this, "rodzajKomun"));
						break;
					default:
						// Reports the element's qualified Name, with its prefix, rather than
						// LocalName.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(418000), this, nameof(BDZ_Plac), x.Name));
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

            // Base errors come first, then geometry errors, which are checked only when geometry
            // exists, then the local checks; a null geometry is reported once, by
            // CheckErrorPustaGeometria.
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));

			CheckErrorPustaGeometria(bledy);
			CheckErrorPustyMaterialNaw(bledy);
			CheckErrorPustyRodzajKomun(bledy);
			
			return bledy;
		}

		/// <summary>
		/// Returns the error, or null, and also adds it to bledy when a list is given; with no
		/// argument it only tests.
		/// </summary>
		protected Blad CheckErrorPustyRodzajKomun(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// An empty list is accepted when a nil reason is set; for example, Count 0 with
			// rodzajKomun_nilReason set gives no 418005.
			if ((rodzajKomun == null || rodzajKomun.Count == 0) && rodzajKomun_nilReason == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(418005), this, nameof(rodzajKomun), "null");
				bledy?.Add(blad);
			}
			return blad;
		}

		protected Blad CheckErrorPustyMaterialNaw(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// A missing material is valid only when materialNaw_nilReason explains it.
			if (materialNaw == null && materialNaw_nilReason == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(418004), this, nameof(materialNaw), "null");
				bledy?.Add(blad);
			}
			return blad;
		}

		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(418003), this, nameof(geometria), "");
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
			// RenameNode returns a new node, so the variable is reassigned and later children go
			// onto the renamed element.
			xmlElement = (XmlElement)xmlElement.RenameNode("bdz:BDZ_Plac", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
			xmlElement.AppendXmlElement("bdz:geometria", geometria);
			xmlElement.AppendXmlElement("bdz:materialNaw", materialNaw.GetName(), null, null, null, null, materialNaw_nilReason);
			if (rodzajKomun != null && rodzajKomun.Count > 0)
			{
				foreach (BDZ_RodzKomun? s in rodzajKomun)
				{
					BDZ_RodzKomun o = s.Value;
					xmlElement.AppendXmlElement("bdz:rodzajKomun", o.GetName());
				}
			}
			else if (rodzajKomun_nilReason != null)
				xmlElement.AppendXmlElement("bdz:rodzajKomun", (string)null, null, null, null, null, rodzajKomun_nilReason);
			else
				xmlElement.AppendXmlElement("bdz:rodzajKomun", (string)null);
			// Returns the whole wrapper from the base class, not just the renamed object element.
			return xmlCityModel;
		}
	}
}

/*
 * Maps a track-type BDOT500 object with a curve geometry and two enums, poziom and rodzajTor,
 * between XML and objects, and checks it. The XML constructor skips elements the base class reads
 * and parses the rest into fields. CheckConstraints gathers base errors, geometry errors and three
 * presence checks, each of which can also be called alone. ToXml renames the element produced by
 * the base class and appends rodzajTor, poziom and geometria in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib;
using GMLLib.GML.Geometry;

namespace GMLLib.BDOT500.Komunikacja
{
	public class BDZ_Tor : BDZ_ObiektBDOT500, IGeom
    {
		/// <summary>
		/// Wraps Geometria in a new collection on each call, or returns an empty one when it is
		/// null.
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
		BDZ_Poziom? poziom=null;
		BDZ_RodzajTor? rodzajTor=null;

		public GM_Curve Geometria { get => geometria; set => geometria = value; }
		public BDZ_Poziom? Poziom { get => poziom; set => poziom = value; }
		public BDZ_RodzajTor? RodzajTor { get => rodzajTor; set => rodzajTor = value; }

		/// <summary>
		/// Both enums are required parameters but may be null; CheckConstraints reports them if
		/// they are.
		/// </summary>
		public BDZ_Tor(string gmlId, Identifier identifier, GMLLib.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, GMLLib.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Curve geometria, BDZ_Poziom? poziom, BDZ_RodzajTor? rodzajTor, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<GMLLib.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<GMLLib.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
		{
			this.geometria = geometria;
			this.poziom = poziom;
			this.rodzajTor = rodzajTor;
		}

		public BDZ_Tor(System.Xml.XmlElement xmlElement) : base(xmlElement)
		{
			// Scratch nil-reason output shared by all parse calls below and not kept on the
			// object.
			NilReason? xmlNil = null;
			

			foreach (System.Xml.XmlElement x in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
			{
				switch (x.LocalName)
				{
					// Read by the base constructor; listed here only to keep them out of the
					// default error branch.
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
						// Each child geometry overwrites the previous one; only the last one is
						// kept.
						foreach (System.Xml.XmlElement y in x.ChildNodes.OfType<System.Xml.XmlElement>())
                            geometria = GM_Curve.Create(y, ref xmlNil, ref bledy);
						break;
					case "poziom":
						// Codes 420001 and 420002 tell the enum helper which error belongs to
						// which field.
						poziom = x.GetEnumByNameFromXml<BDZ_Poziom>(ref xmlNil, ref bledy, 420001, this, "poziom");
						break;
					case "rodzajTor":
						rodzajTor = x.GetEnumByNameFromXml<BDZ_RodzajTor>(ref xmlNil, ref bledy, 420002, this, "rodzajTor");
						break;
					default:
						// Unknown elements are recorded with code 420000 and their prefixed name,
						// and parsing goes on.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(420000), this, nameof(BDZ_Tor), x.Name));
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

            // Base errors first, then geometry errors when geometry exists, then geometry, poziom
            // and rodzajTor presence, in that order.
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));

			CheckErrorPustaGeometria(bledy);
			CheckErrorPustyPoziom(bledy);
			CheckErrorPustyRodzajTor(bledy);
			
			return bledy;
		}

		/// <summary>
		/// Without a nil-reason field, a null poziom always gives 420004.
		/// </summary>
		protected Blad CheckErrorPustyPoziom(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if ((poziom == null))
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(420004), this, nameof(poziom), "");
				bledy?.Add(blad);
			}
			return blad;
		}

		/// <summary>
		/// Same pattern for rodzajTor with code 420005; the error is returned and also added when a
		/// list is passed.
		/// </summary>
		protected Blad CheckErrorPustyRodzajTor(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if ((rodzajTor == null))
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(420005), this, nameof(rodzajTor), "");
				bledy?.Add(blad);
			}
			return blad;
		}

		/// <summary>
		/// Code 420003; the message value is an empty string, while the other classes' checks pass
		/// "null" for some fields.
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(420003), this, nameof(geometria), "");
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
			// The renamed node replaces the old one, so the variable must take the returned node.
			xmlElement = (XmlElement)xmlElement.RenameNode("bdz:BDZ_Tor", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
			// Child order here is rodzajTor, poziom, geometria, which differs from the order of
			// the fields and the parser.
			xmlElement.AppendXmlElement("bdz:rodzajTor", rodzajTor.GetName());
			xmlElement.AppendXmlElement("bdz:poziom", poziom.GetName());
			xmlElement.AppendXmlElement("bdz:geometria", geometria);
			// Returns the base wrapper, which now holds the renamed element.
			return xmlCityModel;
		}
	}
}

/*
 * Holds a road, railway or water reinforcement object from a BDOT500 GML dataset: a main geometry,
 * an optional direction polyline, a reinforcement kind and a material kind with its own nil
 * reason. The object is built from arguments or parsed from XML, with the shared attributes
 * handled by the BDZ_ObiektBDOT500 base. CheckConstraints adds this type's rules to the base and
 * geometry checks. The material kind may be missing only if a nil reason explains it, and ToXml
 * writes that reason along with the value.
 */
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.BDOT500.RzezbaTerenu;

namespace GMLLib.BDOT500.Budowle
{
    public class BDZ_UmocnienieDrogoweKolejoweLubWodne : BDZ_ObiektBDOT500, IGeom
	{
		GM_Primitive geometria;
		GM_Curve poliliniaKierunkowa;
		BDZ_RodzajUmocn? rodzajUmocn;
		BDZ_RodzajMatUmocn? rodzajMatUmocn;
		/// <summary>
		/// Records why rodzajMatUmocn has no value; either it or the value must be set to pass
		/// validation.
		/// </summary>
		NilReason? rodzajMatUmocn_nilReason;

        public GeometryCollection Geom
        {
            get
            {
                // The collection holds only the geometries that are set, so it may be empty.
                GeometryCollection gm = new GeometryCollection();
				if (geometria != null)
					gm.Add(geometria);
                if (poliliniaKierunkowa != null)
                    gm.Add(poliliniaKierunkowa);
                return gm;
            }
        }

        public string Label
        {
            get  
            {
				string s = "";
                return s;
            }
        }

        public GM_Primitive Geometria { get => geometria; set => geometria = value; }
        public GM_Curve PoliliniaKierunkowa { get => poliliniaKierunkowa; set => poliliniaKierunkowa = value; }
        public BDZ_RodzajUmocn? RodzajUmocn { get => rodzajUmocn; set => rodzajUmocn = value; }
        public BDZ_RodzajMatUmocn? RodzajMatUmocn { get => rodzajMatUmocn; set => rodzajMatUmocn = value; }
        public NilReason? RodzajMatUmocn_nilReason { get => rodzajMatUmocn_nilReason; set => rodzajMatUmocn_nilReason = value; }

        public BDZ_UmocnienieDrogoweKolejoweLubWodne(string gmlId,
			Identifier identifier,
			BT_Identyfikator idIIP,
			DateTime? startObiekt,
			BT_CyklZyciaInfo cyklZyciaObiektu,
			BDZ_Zrodlo? zrodlo,
			GM_Primitive geometria,
			BDZ_RodzajUmocn? rodzajUmocn,
			GM_Curve poliliniaKierunkowa = null,
			BDZ_RodzajMatUmocn? rodzajMatUmocn = null,
			NilReason? rodzajMatUmocn_nilReason = null,
			DateTime? dataPomiaru = null,
			NilReason? dataPomiaru_nilReason = null,
			DateTime? koniecObiekt = null,
			List<string> dokument = null,
			List<BT_IdMaterialu> idMaterialu = null,
			List<string> informacja = null,
			List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null
			) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
		{
			this.geometria = geometria;
			this.poliliniaKierunkowa = poliliniaKierunkowa;
			this.rodzajUmocn = rodzajUmocn;
			this.rodzajMatUmocn = rodzajMatUmocn;
			this.rodzajMatUmocn_nilReason = rodzajMatUmocn_nilReason;
		}

		/// <summary>
		/// Errors found while parsing are added to the inherited list bledy.
		/// </summary>
		public BDZ_UmocnienieDrogoweKolejoweLubWodne(XmlElement xmlElement) : base(xmlElement)
		{
			// This shared slot is used for every field except rodzajMatUmocn, which writes to its
			// own nil-reason field.
			NilReason? nilReason = null;

			foreach (XmlElement elem in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (elem.LocalName)
				{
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
						// These names are skipped here; without them each would hit the default
						// branch and be reported as error 406000.
						continue;
					case "geometria":
						// With several child geometries, the last one parsed overwrites the
						// earlier ones.
						foreach (XmlElement geom in elem.ChildNodes.OfType<XmlElement>())
							geometria = GM_Primitive.Create(geom, ref nilReason, ref bledy, true, true);
						break;
					case "poliliniaKierunkowa":
						foreach (XmlElement geom in elem.ChildNodes.OfType<XmlElement>())
							poliliniaKierunkowa = GM_Curve.Create(geom, ref nilReason, ref bledy, true, true);
						break;
					case "rodzajUmocn":
						rodzajUmocn = elem.GetEnumByNameFromXml<BDZ_RodzajUmocn>(ref nilReason, ref bledy, 406001, this, "rodzajUmocn");
						break;
					case "rodzajMatUmocn":
						// Passing the field by ref keeps the parsed nil reason with the object, so
						// the material check and ToXml can use it.
						rodzajMatUmocn = elem.GetEnumByNameFromXml<BDZ_RodzajMatUmocn>(ref rodzajMatUmocn_nilReason, ref bledy, 406002, this, "rodzajMatUmocn");
						break;
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(406000), this, nameof(BDZ_UmocnienieDrogoweKolejoweLubWodne), elem.Name));
						break;
				}
			}
		}

		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var ret = new List<Blad>();

			// The base errors come first, then the geometry checks, then this type's rules in the
			// order called.
			ret.AddRange(base.CheckConstraints(xml));			

			if (geometria != null)
				ret.AddRange(geometria.CheckConstraints(xml));
            if (poliliniaKierunkowa != null)
                ret.AddRange(poliliniaKierunkowa.CheckConstraints(xml));

            CheckErrorPustaGeometria(ret);
			CheckErrorPustyRodzajUmocn(ret);
            CheckErrorPustyRodzajMatUmocn(ret);
            CheckErrorGeometriaScianyOporowejIOstrogi(ret);
            CheckErrorPoliliniaKierunkowa(ret);
			return ret;
		}

		protected Blad CheckErrorPoliliniaKierunkowa(IList<Blad> bledy = null)
		{
			Blad ret = null;

			// Only a retaining wall (scianaOporowa) whose geometry is a surface must also have the
			// direction polyline; a curve-shaped wall needs none.
			if (geometria != null && rodzajUmocn != null && rodzajUmocn == BDZ_RodzajUmocn.scianaOporowa && geometria is GM_Surface && poliliniaKierunkowa == null)
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(406007), this, "poliliniaKierunkowa", "");
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorGeometriaScianyOporowejIOstrogi(IList<Blad> bledy = null)
		{
			Blad ret = null;

			// A retaining wall or a spur (ostroga) given as a point fails here with 406006; a
			// curve or a surface passes.
			if (geometria != null && rodzajUmocn != null && (rodzajUmocn == BDZ_RodzajUmocn.scianaOporowa || rodzajUmocn == BDZ_RodzajUmocn.ostroga) && !(geometria is GM_Curve || geometria is GM_Surface))
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(406006), this, "geometria", geometria.GetType().Name);
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorPustyRodzajMatUmocn(IList<Blad> bledy = null)
		{
			Blad ret = null;
			// A nil reason alone satisfies this check. For example, a null material with a nil
			// reason gives no error, while a null material with no reason gives 406005.
			if (rodzajMatUmocn == null && rodzajMatUmocn_nilReason == null)
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(406005), this, "rodzajMatUmocn", "null");
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorPustyRodzajUmocn(IList<Blad> bledy = null)
		{
			Blad ret = null;
			if (rodzajUmocn == null)
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(406004), this, "rodzajUmocn", "");
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad ret = null;
			if (geometria == null)
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(406003), this, "geometria", "");
				bledy?.Add(ret);
			}

			return ret;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			// The base writes the shared content into a bdz:BDZ_ObiektBDOT500 element, which is
			// then renamed to this type within the same namespace.
			XmlElement xmlChild = base.ToXml(xmlDocument, migrateMode);

			XmlElement xmlElement = (XmlElement)xmlChild.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
			xmlElement = (XmlElement)xmlElement.RenameNode("bdz:BDZ_UmocnienieDrogoweKolejoweLubWodne", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

			xmlElement.AppendXmlElement("bdz:geometria", geometria);
			xmlElement.AppendXmlElement("bdz:rodzajUmocn", rodzajUmocn.GetName());
			// The material element is always appended, and its nil reason is passed in so that an
			// empty value can carry it.
			xmlElement.AppendXmlElement("bdz:rodzajMatUmocn", rodzajMatUmocn.GetName(), null, null, null, null, rodzajMatUmocn_nilReason);

			if (poliliniaKierunkowa != null)
				xmlElement.AppendXmlElement("bdz:poliliniaKierunkowa", poliliniaKierunkowa);

			// The wrapper element from the base is returned, not the renamed inner one.
			return xmlChild;
		}


	}
}

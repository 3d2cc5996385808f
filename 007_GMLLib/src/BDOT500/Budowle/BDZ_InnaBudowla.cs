/*
 * Holds a topographic "other structure" object from a BDOT500 GML dataset: its main geometry, an
 * optional direction polyline, its structure kind and an optional support kind. Objects come
 * either from constructor arguments or from a parsed XML element, with the shared attributes
 * handed to the BDZ_ObiektBDOT500 base. CheckConstraints runs the base checks, then the
 * geometries' own checks, then this class's rules tying the allowed geometry type to the structure
 * kind. ToXml takes the element the base builds, renames it to this type and appends the
 * type-specific children.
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
    public class BDZ_InnaBudowla : BDZ_ObiektBDOT500, IGeom
	{
		GM_Primitive geometria;
		GM_Curve poliliniaKierunkowa;
		BDZ_RodzajBudInn? rodzajBudInn;
		BDZ_RodzajPodp? rodzajPodp;

        public GeometryCollection Geom
        {
            get
            {
                // Null geometries are left out, so the collection holds zero, one or two items.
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
        public BDZ_RodzajBudInn? RodzajBudInn { get => rodzajBudInn; set => rodzajBudInn = value; }
        public BDZ_RodzajPodp? RodzajPodp { get => rodzajPodp; set => rodzajPodp = value; }

        public BDZ_InnaBudowla(string gmlId,
			Identifier identifier,
			BT_Identyfikator idIIP,
			DateTime? startObiekt,
			BT_CyklZyciaInfo cyklZyciaObiektu,
			BDZ_Zrodlo? zrodlo,
			GM_Primitive geometria,
			BDZ_RodzajBudInn? rodzajBudInn,
			GM_Curve poliliniaKierunkowa = null,
			BDZ_RodzajPodp? rodzajPodp = null,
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
			this.rodzajBudInn = rodzajBudInn;
			this.rodzajPodp = rodzajPodp;

			this.RodzajPunkt = rodzajPunkt;
		}

		/// <summary>
		/// Parse errors go to the inherited list bledy rather than being thrown.
		/// </summary>
		public BDZ_InnaBudowla(XmlElement xmlElement) : base(xmlElement)
		{
			// One nil-reason slot is passed by ref to every parse call below, so it ends up
			// holding whatever the last call set.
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
						// These names are skipped here, so they don't reach the default branch and
						// raise error 405000.
						continue;
					case "geometria":
						// If the wrapper holds several geometry children, each is parsed but only
						// the last one is kept.
						foreach (XmlElement geom in elem.ChildNodes.OfType<XmlElement>())
							geometria = GM_Primitive.Create(geom, ref nilReason, ref bledy, true, true);
						break;
					case "poliliniaKierunkowa":
						foreach (XmlElement geom in elem.ChildNodes.OfType<XmlElement>())
							poliliniaKierunkowa = GM_Curve.Create(geom, ref nilReason, ref bledy, true, true);
						break;
					case "rodzajBudInn":
						rodzajBudInn = elem.GetEnumByNameFromXml<BDZ_RodzajBudInn>(ref nilReason, ref bledy, 405001, this, "rodzajBudInn");
						break;
					case "rodzajPodp":
						rodzajPodp = elem.GetEnumByNameFromXml<BDZ_RodzajPodp>(ref nilReason, ref bledy, 405002, this, "rodzajPodp");
						break;
					default:
						// An unknown child element is reported with its qualified name, and
						// parsing carries on.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(405000), this, nameof(BDZ_InnaBudowla), elem.Name));
						break;
				}
			}
		}

		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var ret = new List<Blad>();

			// The base errors come first, then the geometries' own errors, then the class rules in
			// the order called below.
			ret.AddRange(base.CheckConstraints(xml));			

			if (geometria != null)
				ret.AddRange(geometria.CheckConstraints(xml));
            if (poliliniaKierunkowa != null)
                ret.AddRange(poliliniaKierunkowa.CheckConstraints(xml));

            // Each check appends at most one error to ret, and its return value is ignored here.
            CheckErrorPustaGeometria(ret);
			CheckErrorPustaRodzajBudInn(ret);
            CheckErrorGeometriaEstrada(ret);
            CheckErrorGeometriaMurekPrzepust(ret);
            CheckErrorGeometriaPodpora(ret);
            CheckErrorGeometriaReklama(ret);
            CheckErrorPoliliniaKierunkowa(ret);
			return ret;
		}

		/// <summary>
		/// The direction polyline is required only for a retaining wall (murekOporowy) whose
		/// geometry is a surface; a curve-shaped wall passes without it.
		/// </summary>
		protected Blad CheckErrorPoliliniaKierunkowa(IList<Blad> bledy = null)
		{
			// Every check below returns its error or null and adds it to the list only when a list
			// is given, so it can also be called alone with no list.
			Blad ret = null;

			if (geometria != null && rodzajBudInn != null && rodzajBudInn == BDZ_RodzajBudInn.murekOporowy && geometria is GM_Surface && poliliniaKierunkowa == null)
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(405009), this, "poliliniaKierunkowa", "");
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorGeometriaReklama(IList<Blad> bledy = null)
		{
			Blad ret = null;

			// For an advertisement board or the "inna" kind, a curve, point or surface is
			// accepted; any other primitive type yields 405008 with that type's name.
			if (geometria != null && rodzajBudInn != null && (rodzajBudInn == BDZ_RodzajBudInn.reklamaLubTablicaInformacyjna || rodzajBudInn == BDZ_RodzajBudInn.inna) && !(geometria is GM_Curve || geometria is Point || geometria is GM_Surface))
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(405008), this, "geometria", geometria.GetType().Name);
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorGeometriaPodpora(IList<Blad> bledy = null)
		{
			Blad ret = null;

			// A support (podpora) may be a point or a surface but not a curve.
			if (geometria != null && rodzajBudInn != null && rodzajBudInn == BDZ_RodzajBudInn.podpora && !(geometria is Point || geometria is GM_Surface))
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(405007), this, "geometria", geometria.GetType().Name);
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorGeometriaMurekPrzepust(IList<Blad> bledy = null)
		{
			Blad ret = null;

			// Retaining walls and culverts accept a curve or a surface; a point fails with 405006.
			if (geometria != null && rodzajBudInn != null && (rodzajBudInn == BDZ_RodzajBudInn.murekOporowy || rodzajBudInn == BDZ_RodzajBudInn.przepust) && !(geometria is GM_Curve || geometria is GM_Surface))
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(405006), this, "geometria", geometria.GetType().Name);
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorGeometriaEstrada(IList<Blad> bledy = null)
		{
			Blad ret = null;

			// These six kinds accept only a surface geometry. For example, a platform (peron)
			// given as a curve yields 405005.
			if (geometria != null && rodzajBudInn != null && (rodzajBudInn == BDZ_RodzajBudInn.estrada || rodzajBudInn == BDZ_RodzajBudInn.peron || rodzajBudInn == BDZ_RodzajBudInn.rampa || rodzajBudInn == BDZ_RodzajBudInn.smietnik || rodzajBudInn == BDZ_RodzajBudInn.trybuna || rodzajBudInn == BDZ_RodzajBudInn.wiataPrzystankowa) && !(geometria is GM_Surface))
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(405005), this, "geometria", geometria.GetType().Name);
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorPustaRodzajBudInn(IList<Blad> bledy = null)
		{
			Blad ret = null;
			if (rodzajBudInn == null)
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(405004), this, "rodzajBudInn", "");
				bledy?.Add(ret);
			}

			return ret;
		}

		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad ret = null;
			if (geometria == null)
			{
				ret = new Blad(KatalogBledow.BladKatalogowy(405003), this, "geometria", "");
				bledy?.Add(ret);
			}

			return ret;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			// The base builds the shared content inside an element tagged bdz:BDZ_ObiektBDOT500;
			// the first such element is found and renamed to this type.
			XmlElement xmlChild = base.ToXml(xmlDocument, migrateMode);

			XmlElement xmlElement = (XmlElement)xmlChild.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
			xmlElement = (XmlElement)xmlElement.RenameNode("bdz:BDZ_InnaBudowla", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

			// Children are appended in this order: geometria, rodzajBudInn, the optional
			// rodzajPodp, then the optional polyline.
			xmlElement.AppendXmlElement("bdz:geometria", geometria);
			xmlElement.AppendXmlElement("bdz:rodzajBudInn", rodzajBudInn.GetName());
			if (rodzajPodp.HasValue)
				xmlElement.AppendXmlElement("bdz:rodzajPodp", rodzajPodp.GetName());

			if (poliliniaKierunkowa != null)
				xmlElement.AppendXmlElement("bdz:poliliniaKierunkowa", poliliniaKierunkowa);

			// The outer element from the base is returned, not the renamed inner one.
			return xmlChild;
		}


	}
}

/*
 * Maps a cadastral registration unit between XML and an object model: a multi-surface geometry, an
 * identifier, a proper name and boundary points. The XML constructor lets the base class read the
 * shared object elements and reads the rest itself. Boundary points read from XML are kept only as
 * Relation references, while the value constructor takes EGB_PunktGraniczny objects.
 * CheckConstraints gathers base errors and then this class's errors into one list. ToXml writes
 * boundary points from the object list, or from the relation list in migrate mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.EGiB.PunktGraniczny;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
	public class EGB_JednostkaEwidencyjna : EGB_OgolnyObiekt, IGeom
	{
		#region fields

		private MultiSurface                 geometria;
		private string                                           idJednostkiEwid;
		private string                                           nazwaWlasna;
		/// <summary>
		/// The boundary-point objects and the nil-reason list below are parallel by index: ToXml
		/// looks up a reason at index i only when the point at index i is null.
		/// </summary>
		private List<EGB_PunktGraniczny> punktGranicyJednostkiEwidencyjnej = new List<EGB_PunktGraniczny>();

		private List<NilReason?> punktGranicyJednostkiEwidencyjnej_nilReason =
			new List<NilReason?>();

		/// <summary>
		/// Boundary points as raw references read from XML; ToXml uses them only in migrate mode.
		/// </summary>
		private List<Relation> punktGranicyJednostkiEwidencyjnej_relation = new List<Relation>();

		#endregion

		#region interface

		public GeometryCollection Geom
		{
			// Returns a new collection on every call: empty when no geometry is set, otherwise
			// holding that single MultiSurface.
			get
			{
				if (geometria == null)
					return new GeometryCollection();
				else
				{
					GeometryCollection geoms = new GeometryCollection();
					geoms.Add(geometria); 
					return geoms;
				}
			}
		}

		/// <summary>
		/// A null name or id joins as empty text, so a unit with only id "X" gives " [X]".
		/// </summary>
		public string Label => nazwaWlasna + " [" + idJednostkiEwid + "]";

		#endregion

		#region properties

		/// <remarks/>
		public string IdJednostkiEwid
		{
			get { return idJednostkiEwid; }
			set { idJednostkiEwid = value; }
		}

		/// <remarks/>
		public string NazwaWlasna
		{
			get { return nazwaWlasna; }
			set { nazwaWlasna = value; }
		}

		/// <remarks/>
		public MultiSurface Geometria
		{
			get { return geometria; }
			set { geometria = value; }
		}

		/// <remarks/>
		public List<EGB_PunktGraniczny> PunktGranicyJednostkiEwidencyjnej
		{
			get => punktGranicyJednostkiEwidencyjnej;
			set
			{
				// A null assigned here becomes an empty list, so the Count checks in
				// CheckRelations and ToXml never see null.
				if (value == null)
					value = new List<EGB_PunktGraniczny>();

				punktGranicyJednostkiEwidencyjnej = value;
			}
		}

		/// <remarks/>
		public List<NilReason?> PunktGranicyJednostkiEwidencyjnej_nilReason
		{
			get => punktGranicyJednostkiEwidencyjnej_nilReason;
			set
			{
				if (value == null)
					value = new List<NilReason?>();

				punktGranicyJednostkiEwidencyjnej_nilReason = value;
			}
		}

		/// <remarks/>
		public List<Relation> PunktGranicyJednostkiEwidencyjnej_relation
		{
			get => punktGranicyJednostkiEwidencyjnej_relation;
			set => punktGranicyJednostkiEwidencyjnej_relation = value;
		}

		#endregion

		#region constructors

		/// <summary>
		/// The relation list is not filled here, so a unit built this way has zero relations and
		/// fails the XML-mode count check in CheckRelations.
		/// </summary>
		public EGB_JednostkaEwidencyjna(
			string                                            gmlId,
			Identifier                                        identifier,
			BT_Identyfikator                                  idIIP,
			DateTime?                                         startObiekt,
			DateTime?                                         startWersjaObiekt,
			MultiSurface                          geometria,                         string idJednostkiEwid, string nazwaWlasna,
			List<EGB_PunktGraniczny>                          punktGranicyJednostkiEwidencyjnej,  List<NilReason?> punktGranicyJednostkiEwidencyjnej_nilReason,
			DateTime?                                         koniecObiekt  = null,
			DateTime?                                         koniecWersjaObiekt = null, EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null
		                                                                                         , EGB_Zmiana podstawaPrawnaUsunieciaObiektu           = null, List<BT_Dokument> dokument2       = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
		{
			this.geometria      = geometria;

			this.idJednostkiEwid = idJednostkiEwid;
			this.nazwaWlasna     = nazwaWlasna;
			
			// Null lists are replaced by empty ones, which keeps the same non-null rule as the
			// property setters.
			if (punktGranicyJednostkiEwidencyjnej_nilReason != null)
				this.punktGranicyJednostkiEwidencyjnej_nilReason = punktGranicyJednostkiEwidencyjnej_nilReason;
			else
				this.punktGranicyJednostkiEwidencyjnej_nilReason =
					new List<NilReason?>();
			
			if(punktGranicyJednostkiEwidencyjnej != null)
				this.punktGranicyJednostkiEwidencyjnej = punktGranicyJednostkiEwidencyjnej;
			else
				this.punktGranicyJednostkiEwidencyjnej = new List<EGB_PunktGraniczny>();
		}

		public EGB_JednostkaEwidencyjna(XmlElement xmlElement) : base(xmlElement)
		{
			// NR is passed by ref to each parse call in turn, so all of them share one slot for a
			// nil reason.
			NilReason? NR = null;

			foreach (var xml in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (xml.LocalName)
				{
					// These elements are read by the base constructor and are skipped here, so the
					// default branch does not report them as unknown.
					case "identifier":
					case "idIIP":
					case "startObiekt":
					case "startWersjaObiekt":
					case "koniecObiekt":
					case "koniecWersjaObiekt":
					case "podstawaPrawnaUtworzeniaWersjiObiektu":
					case "podstawaPrawnaUsunieciaObiektu":
					case "dokument2":
						break;
					case "idJednostkiEwid":
						idJednostkiEwid = xml.GetStringFromXml(ref NR, ref bledy);
						break;
					case "nazwaWlasna":
						nazwaWlasna = xml.GetStringFromXml(ref NR, ref bledy);
						break;
					case "punktGranicyJednostkiEwidencyjnej":
						// Every punktGranicyJednostkiEwidencyjnej element adds one reference,
						// duplicates included; no boundary point object is built from it.
						punktGranicyJednostkiEwidencyjnej_relation.Add(new Relation(xml, ref bledy));
						break;
					case "geometria":

						// Children are matched on the qualified name, so a MultiSurface with a
						// prefix other than "gml" is reported as error 28000; if there are several
						// MultiSurface children, the last one wins.
						foreach (XmlElement xe in xml.ChildNodes.OfType<XmlElement>())
							if (xe.Name == "gml:MultiSurface")
								geometria =
									new MultiSurface(xe, ref NR, ref bledy, true, true, false);
							else
								bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28000), this,
								                   "geometria",
								                   xe.Name));

						break;

					// Any other child element is recorded as error 28007 with its name; parsing
					// goes on.
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28007), this,
						                   "EGB_JednostkaEwidencyjna", xml.Name));
						break;
				}
			}
		}

		#endregion

		/// <summary>
		/// Errors come in a fixed order: base errors, nested geometry errors, missing geometry,
		/// name and id, too few boundary points, then empty id and name.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> result = new List<Blad>();
			result.AddRange(base.CheckConstraints(xml));

			CheckComplexTypes(xml, result);
			CheckConstraint_BrakGeometrii(result);
			CheckConstraint_BrakNazwyWlasnej(result);
			CheckConstraint_BrakIdJednostki(result);

			CheckRelations(xml, result);
			
			CheckConstraint_PusteIDJednostki(result);
			CheckConstraint_PustaNazwaWlasna(result);

			return result;
		}

		private void CheckConstraint_PustaNazwaWlasna(List<Blad> bledy)
		{
			// A null name gives 28002 in the missing-name check, and only the empty string ""
			// reaches this branch (28006), so the same value never produces both errors.
			if (nazwaWlasna != null && nazwaWlasna == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28006), this, "nazwaWlasna", ""));
		}

		private void CheckConstraint_PusteIDJednostki(List<Blad> bledy)
		{
			if (idJednostkiEwid != null && idJednostkiEwid == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28005), this, "idJednostkiEwid", ""));	
		}

		private void CheckConstraint_BrakIdJednostki(List<Blad> bledy)
		{
			if (idJednostkiEwid == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28003), this, "idJednostkiEwid", ""));
		}

		private void CheckConstraint_BrakNazwyWlasnej(List<Blad> bledy)
		{
			if (nazwaWlasna == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28002), this, "nazwaWlasna", ""));
		}

		private void CheckConstraint_BrakGeometrii(List<Blad> bledy)
		{
			if (geometria == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28001), this, "geometria", ""));
		}

		private void CheckComplexTypes(bool xml, List<Blad> bledy)
		{
			if (geometria != null)
				bledy.AddRange(geometria.CheckConstraints(xml));
		}
		
		/// <summary>
		/// With xml true the parsed references are counted, otherwise the objects are counted;
		/// fewer than three in the chosen list gives 28004. For example, a unit parsed with two
		/// references fails in both modes, because its object list is empty after parsing.
		/// </summary>
		private void CheckRelations(bool xml, List<Blad> bledy)
		{
			if (xml)
			{
				if (punktGranicyJednostkiEwidencyjnej_relation.Count < 3)
					bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28004), this,
					                   "punktGranicyJednostkiEwidencyjnej_relation", ""));
			}
			else
			{
				if (punktGranicyJednostkiEwidencyjnej.Count < 3)
					bledy.Add(new Blad(KatalogBledow.BladKatalogowy(28004), this,
					                   "punktGranicyJednostkiEwidencyjnej", ""));
			}
		}

		/// <summary>
		/// The base writes the shared elements inside a generic egb:EGB_OgolnyObiekt element. This
		/// method finds that element, renames it to this type and appends this type's children. The
		/// returned value is the base result, not the renamed element.
		/// </summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var me = base.ToXml(xmlDocument, migrateMode);
			// GetElementsByTagName searches only descendants, so the generic element sits inside
			// the wrapper that the base returns.
			var xmlElement =
				(XmlElement) me.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];

			// Change the name
			xmlElement = (XmlElement) xmlElement.RenameNode("egb:EGB_JednostkaEwidencyjna",
			                                                "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

			// Children are appended in this order: geometry, id, name, then boundary points.
			xmlElement.AppendXmlElement("egb:geometria", geometria);
			xmlElement.AppendXmlElement("egb:idJednostkiEwid", idJednostkiEwid);
			xmlElement.AppendXmlElement("egb:nazwaWlasna", nazwaWlasna);

			if (!migrateMode)
			{
				// Each non-null point is written as an empty element whose xlink:href is
				// "urn:pzgik:id:" followed by the point's Id.
				if (punktGranicyJednostkiEwidencyjnej != null &&
				    punktGranicyJednostkiEwidencyjnej.Count > 0)
					for (var i = 0; i < punktGranicyJednostkiEwidencyjnej.Count; i++)
						if (punktGranicyJednostkiEwidencyjnej[i] != null)
							xmlElement.AppendXmlElement("egb:punktGranicyJednostkiEwidencyjnej", null, "xlink:href",
							                            "urn:pzgik:id:" +
							                            punktGranicyJednostkiEwidencyjnej[i].Id);
						else
						{
							// A null point gets a nil element with the reason from the same index
							// of the parallel list; ElementAtOrDefault yields null when that list
							// is shorter.
							var xmlChild = xmlElement.AppendXmlElement(
								"egb:punktGranicyJednostkiEwidencyjnej", null, null, null, null, null,
								punktGranicyJednostkiEwidencyjnej_nilReason.ElementAtOrDefault(i));
							// Any xsi:nil attribute put on by AppendXmlElement is taken off again;
							// the same step follows every placeholder below.
							xmlChild.Attributes.Remove(xmlChild.Attributes["xsi:nil"]);
						}
				else
				{
					// With no points, three placeholders with reason unknown are written, which
					// matches the three-element minimum that CheckRelations checks.
					var xmlChild =
						xmlElement.AppendXmlElement("egb:punktGranicyJednostkiEwidencyjnej",
						                            null, null, null, null, null,
						                            NilReason.unknown);
					xmlChild.Attributes.Remove(xmlChild.Attributes["xsi:nil"]);
					xmlChild =
						xmlElement.AppendXmlElement("egb:punktGranicyJednostkiEwidencyjnej",
						                            null, null, null, null, null,
						                            NilReason.unknown);
					xmlChild.Attributes.Remove(xmlChild.Attributes["xsi:nil"]);
					xmlChild =
						xmlElement.AppendXmlElement("egb:punktGranicyJednostkiEwidencyjnej",
						                            null, null, null, null, null,
						                            NilReason.unknown);
					xmlChild.Attributes.Remove(xmlChild.Attributes["xsi:nil"]);
				}
			}
			else
			{
				// In migrate mode the parsed references are written back as they were read: a
				// non-empty Href is copied verbatim, without the prefix that non-migrate mode
				// adds.
				if (punktGranicyJednostkiEwidencyjnej_relation != null &&
				    punktGranicyJednostkiEwidencyjnej_relation.Count > 0)
					for (var i = 0; i < punktGranicyJednostkiEwidencyjnej_relation.Count; i++)
						if (punktGranicyJednostkiEwidencyjnej_relation[i] != null &&
						    !string.IsNullOrEmpty(
							    punktGranicyJednostkiEwidencyjnej_relation[i].Href))
							xmlElement.AppendXmlElement("egb:punktGranicyJednostkiEwidencyjnej",
							                            null, "xlink:href",
							                            punktGranicyJednostkiEwidencyjnej_relation[i]
								                            .Href);
						else
						{
							// A null relation, or one with an empty Href, becomes a nil element
							// with that relation's NilReason, or null if the relation is null.
							var xmlChild = xmlElement.AppendXmlElement(
								"egb:punktGranicyJednostkiEwidencyjnej", null, null, null, null, null,
								punktGranicyJednostkiEwidencyjnej_relation[i] != null &&
								punktGranicyJednostkiEwidencyjnej_relation[i].NilReason != null
									? punktGranicyJednostkiEwidencyjnej_relation[i].NilReason
									: null);

							xmlChild.Attributes.Remove(xmlChild.Attributes["xsi:nil"]);
						}
				else
				{
					// An empty or null relation list falls back to the same three unknown
					// placeholders as non-migrate mode.
					var xmlChild =
						xmlElement.AppendXmlElement("egb:punktGranicyJednostkiEwidencyjnej",
						                            null, null, null, null, null,
						                            NilReason.unknown);
					xmlChild.Attributes.Remove(xmlChild.Attributes["xsi:nil"]);
					xmlChild =
						xmlElement.AppendXmlElement("egb:punktGranicyJednostkiEwidencyjnej",
						                            null, null, null, null, null,
						                            NilReason.unknown);
					xmlChild.Attributes.Remove(xmlChild.Attributes["xsi:nil"]);
					xmlChild =
						xmlElement.AppendXmlElement("egb:punktGranicyJednostkiEwidencyjnej",
						                            null, null, null, null, null,
						                            NilReason.unknown);
					xmlChild.Attributes.Remove(xmlChild.Attributes["xsi:nil"]);
				}
			}

			return me;
		}

		public override string ToString()
		{
			string result = "";

			// Split always yields at least one part, so the last dot-separated segment is used;
			// for example, id "A.B.C" with name "N" gives "C [N]", and a null id gives "".
			var tst = (IdJednostkiEwid ?? "").Split('.');

			if (tst.Count() > 0)
				result = tst[tst.Count() - 1];

			if (!string.IsNullOrEmpty(NazwaWlasna))
				result += string.Format(" [{0}]", NazwaWlasna);

			return result;
		}
	}
}

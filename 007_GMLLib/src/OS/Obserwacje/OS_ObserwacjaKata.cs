/*
 * Models a direction observation from a station to one target point: it is built from values or
 * read from its XML element, then checked and written back. The XML constructor fills the target
 * point and the two angle lists, and logs unknown child elements in the inherited bledy list.
 * CheckConstraints later builds a fresh list from the base errors, the nested point and angle
 * checks, and the missing-value and unit checks. ToXml needs the base class to emit an
 * os:OS_Obserwacja element, which it renames and fills with this subtype's children.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace GMLLib.OS.Obserwacje
{
	public class OS_ObserwacjaKata : OS_Obserwacja
	{
		/// <summary>
		/// The lists start empty so the XML constructor can Add to them directly. The value
		/// constructor and the setters may replace them with null, and every check and ToXml below
		/// tests for null first.
		/// </summary>
		private List<Angle> kat = new List<Angle>();
		private List<Angle> mKat = new List<Angle>();
		private OS_OgolnyPunktOsnowy lewyTMP;
		private OS_OgolnyPunktOsnowy prawyTMP;

		public List<Angle> Kat { get => kat; set => kat = value; }
		public OS_OgolnyPunktOsnowy LewyTMP { get => lewyTMP; set => lewyTMP = value; }
		public List<Angle> MKat { get => mKat; set => mKat = value; }
		public OS_OgolnyPunktOsnowy PrawyTMP { get => prawyTMP; set => prawyTMP = value; }

		/// <summary>
		/// The caller's lists are stored as references, not copied, so the caller's later edits to
		/// them also change this observation.
		/// </summary>
		public OS_ObserwacjaKata(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko, List<Angle> kat, List<Angle> mKat, OS_OgolnyPunktOsnowy lewyTMP, OS_OgolnyPunktOsnowy prawyTMP) : base(gmlid, wskazujeStanowisko)
		{
			this.kat = kat;
			this.mKat = mKat;
			this.lewyTMP = lewyTMP;
			this.prawyTMP = prawyTMP;
		}

		public OS_ObserwacjaKata(XmlElement xmlElement)
			: base(xmlElement)
		{
			// A single nilValue is passed by ref to every Angle parse in this loop, so anything
			// one parse writes into it is visible to the next one.
			NilReason? nilValue = null;
			foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (item.LocalName)
				{
					// This name is matched only so that it does not fall through to the default
					// branch, which would log an error.
					case "wskazujeStanowisko":
						break;
					// Each repeated kat element appends one more angle, so several readings are
					// kept in document order; mKat below works the same way.
					case "kat":
						kat.Add(new Angle(item, ref nilValue, ref bledy));
						break;
					case "mKat":
						mKat.Add(new Angle(item, ref nilValue, ref bledy));
						break;
					// A second lewyTMP element silently overwrites the first, and the same holds
					// for prawyTMP.
					case "lewyTMP":
						lewyTMP = new OS_OgolnyPunktOsnowy(item);
						break;
					case "prawyTMP":
						prawyTMP = new OS_OgolnyPunktOsnowy(item);
						break;

					// Matching uses LocalName, so any prefix is accepted, but the error records
					// the qualified item.Name under catalogue code 514000.
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(514000), this, "OS_ObserwacjaKata", item.Name));
						break;
				}
			}
		}

		/// <summary>
		/// Errors are ordered as base errors, then nested points, angle contents, missing values
		/// and units. The helpers append into bledy themselves, and their return values are ignored
		/// here.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();

			bledy.AddRange(base.CheckConstraints(xml));

			CheckErrorTypyZlozone(bledy, xml);
			CheckErrorMeasurements(bledy, xml);
			CheckErrorBrakKat(bledy);
			CheckErrorBrakMKat(bledy);
			CheckErrorBrakLewyTMP(bledy);
			CheckErrorBrakPrawyTMP(bledy);
			CheckErrorUoMKat(bledy);
			CheckErrorUoMMKat(bledy);

			return bledy;
		}

		/// <summary>
		/// Collects into a private list so the method can append to bledy when it is non-null and
		/// still return only the errors from this pass.
		/// </summary>
		private List<Blad> CheckErrorMeasurements(List<Blad> bledy, bool xml = false)
		{
			List<Blad> bledyInternal = new List<Blad>();

			if (kat != null && kat.Count() != 0)
			{
				foreach (var item in kat)
				{
					bledyInternal.AddRange(item.CheckConstraints(xml));
				}
			}

			if (mKat != null && mKat.Count() != 0)
			{
				foreach (var item in mKat)
				{
					bledyInternal.AddRange(item.CheckConstraints(xml));
				}
			}

			bledy?.AddRange(bledyInternal);
			return bledyInternal;
		}

		/// <summary>
		/// Validates only the target points that exist; a missing point is reported separately by
		/// the Brak checks.
		/// </summary>
		private List<Blad> CheckErrorTypyZlozone(List<Blad> bledy = null, bool xml = false)
		{
			List<Blad> bledyInternal = new List<Blad>();

			if (lewyTMP != null) bledyInternal.AddRange(lewyTMP.CheckConstraints(xml));
			if (prawyTMP != null) bledyInternal.AddRange(prawyTMP.CheckConstraints(xml));

			bledy?.AddRange(bledyInternal);
			return bledyInternal;
		}

		private Blad CheckErrorBrakKat(List<Blad> bledy)
		{
			Blad blad = null;

			if (kat == null || kat.Count == 0)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(514001), this, "kat", "");
				bledy?.Add(blad);
			}

			return blad;
		}

		private Blad CheckErrorBrakMKat(List<Blad> bledy)
		{
			Blad blad = null;

			if (mKat == null || mKat.Count == 0)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(514002), this, "mKat", "");
				bledy?.Add(blad);
			}

			return blad;
		}

		private Blad CheckErrorBrakLewyTMP(List<Blad> bledy)
		{
			Blad blad = null;

			if (lewyTMP == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(514003), this, "lewyTMP", "");
				bledy?.Add(blad);
			}

			return blad;
		}

		private Blad CheckErrorBrakPrawyTMP(List<Blad> bledy)
		{
			Blad blad = null;

			if (prawyTMP == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(514004), this, "prawyTMP", "");
				bledy?.Add(blad);
			}

			return blad;
		}

		/// <summary>
		/// Example: if kat holds three angles and one is not in UOM.g, this adds one 514005 error
		/// whose text is that angle's string form. With several such angles, their string forms are
		/// joined with ";".
		/// </summary>
		private Blad CheckErrorUoMKat(List<Blad> bledy)
		{
			Blad blad = null;

			var uomstr = kat?.Where(x => x.Uom != UOM.g);

			// kat is tested before Count because uomstr is null when kat is null.
			if (kat != null && uomstr.Count() != 0)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(514005), this, "kat", string.Join(";", uomstr));
				bledy?.Add(blad);
			}

			return blad;
		}

		private Blad CheckErrorUoMMKat(List<Blad> bledy)
		{
			Blad blad = null;

			var uomstr = mKat?.Where(x => x.Uom != UOM.g);

			if (mKat != null && uomstr.Count() != 0)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(514006), this, "mKat", string.Join(";", uomstr));
				bledy?.Add(blad);
			}

			return blad;
		}

		/// <summary>
		/// GetElementsByTagName searches the descendants of the element the base returns, and only
		/// the first match is used. That wrapper element is returned, not the renamed inner one.
		/// </summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var xmlelement = base.ToXml(xmlDocument, migrateMode);
			var xmlelementTemp = (XmlElement)xmlelement.GetElementsByTagName("os:OS_Obserwacja")[0];
			// The result is reassigned because all following children must be appended to the
			// renamed node.
			xmlelementTemp = xmlelementTemp.RenameNode("os:OS_ObserwacjaKata", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

			// A missing point still gets an empty child element, so both os:lewyTMP and
			// os:prawyTMP are always written.
			if (lewyTMP != null) xmlelementTemp.AppendXmlElement("os:lewyTMP", lewyTMP); else xmlelementTemp.AppendXmlElement("os:lewyTMP");
			if (prawyTMP != null) xmlelementTemp.AppendXmlElement("os:prawyTMP", prawyTMP); else xmlelementTemp.AppendXmlElement("os:prawyTMP");
			// Null entries are skipped. If the list is null, empty or holds only nulls, one empty
			// os:kat is written instead; for example, [null, a] writes just a.
			if (kat != null && kat.Count != 0 && kat.Any(x => x != null))
			{
				foreach (var o in kat.Where(x => x != null))
					xmlelementTemp.AppendXmlElement("os:kat", o);
			}
			else
				xmlelementTemp.AppendXmlElement("os:kat");
			if (mKat != null && mKat.Count != 0 && mKat.Any(x => x != null))
			{
				foreach (var o in mKat.Where(x => x != null))
					xmlelementTemp.AppendXmlElement("os:mKat", o);
			}
			else
				xmlelementTemp.AppendXmlElement("os:mKat");

			return xmlelement;
		}
	}
}

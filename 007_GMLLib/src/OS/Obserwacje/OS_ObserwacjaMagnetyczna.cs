/*
 * Holds a magnetic observation in a geodetic control network: lists of angle readings, lists of
 * nullable numeric readings, observation times, and one magnetogram set. The object is built
 * either from caller-supplied lists or from an XML element. The XML constructor reads the child
 * elements once, appends each recognised one to its list, and reports unknown names into the
 * inherited bledy collection. CheckConstraints combines errors from the base class, the nested
 * magnetogram and angles, and rules on presence, control-network class and angle units. ToXml
 * extends the base element by renaming its os:OS_Obserwacja node and appending these values in a
 * fixed element order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using GMLLib.OS;
using GMLLib.ModelPodstawowy;

namespace GMLLib.OS.Obserwacje
{
	public class OS_ObserwacjaMagnetyczna : OS_Obserwacja
	{
		/// <summary>
		/// Every list starts empty so the XML constructor can append to it directly. The other
		/// constructor replaces the lists with the caller's references, which may be null; the
		/// checks and ToXml test for null before use.
		/// </summary>
		private List<Angle> deklinacja = new List<Angle>();
		public List<Angle> Deklinacja { get => deklinacja; set => deklinacja = value; }
		private List<Angle> mDekl = new List<Angle>();
		public List<Angle> MDekl { get => mDekl; set => mDekl = value; }
		private List<Angle> inklinacja = new List<Angle>();
		public List<Angle> Inklinacja { get => inklinacja; set => inklinacja = value; }
		private List<Angle> mInkl = new List<Angle>();
		public List<Angle> MInkl { get => mInkl; set => mInkl = value; }
		private List<double?> mH = new List<double?>();
		public List<double?> MH { get => mH; set => mH = value; }
		private List<double?> mVF = new List<double?>();
		public List<double?> MVF { get => mVF; set => mVF = value; }
		private List<double?> mX = new List<double?>();
		public List<double?> MX { get => mX; set => mX = value; }
		private List<double?> mY = new List<double?>();
		public List<double?> MY { get => mY; set => mY = value; }
		private List<double?> mZ = new List<double?>();
		public List<double?> MZ { get => mZ; set => mZ = value; }
		private List<double?> natH = new List<double?>();
		public List<double?> NatH { get => natH; set => natH = value; }
		private List<double?> natVF = new List<double?>();
		public List<double?> NatVF { get => natVF; set => natVF = value; }
		private List<double?> natX = new List<double?>();
		public List<double?> NatX { get => natX; set => natX = value; }
		private List<double?> natY = new List<double?>();
		public List<double?> NatY { get => natY; set => natY = value; }
		private List<double?> natZ = new List<double?>();
		public List<double?> NatZ { get => natZ; set => natZ = value; }
		private List<DateTime?> momentObserwacji = new List<DateTime?>();
		public List<DateTime?> MomentObserwacji { get => momentObserwacji; set => momentObserwacji = value; }
		/// <summary>
		/// Stays null unless it is set through the constructor, the property or a magnetogram
		/// element. CheckConstraints reports a null value as error 516001.
		/// </summary>
		private BT_Zbior magnetogram;
		public BT_Zbior Magnetogram { get => magnetogram; set => magnetogram = value; }

		/// <summary>
		/// Keeps the caller's list references rather than copying them. Later changes the caller
		/// makes to those lists show up in validation and in the XML output.
		/// </summary>
		public OS_ObserwacjaMagnetyczna(string gmlid,
										OS_OgolnyPunktOsnowy wskazujeKierunek,
										List<Angle> deklinacja,
										List<Angle> mDekl,
										List<Angle> inklinacja,
										List<Angle> mInkl,
										List<double?> mH,
										List<double?> mVF,
										List<double?> mX,
										List<double?> mY,
										List<double?> mZ,
										List<double?> natH,
										List<double?> natVF,
										List<double?> natX,
										List<double?> natY,
										List<double?> natZ,
										List<DateTime?> momentObserwacji,
										BT_Zbior magnetogram)
			: base(gmlid, wskazujeKierunek)
		{
			this.deklinacja = deklinacja;
			this.mDekl = mDekl;
			this.inklinacja = inklinacja;
			this.mInkl = mInkl;
			this.mH = mH;
			this.mVF = mVF;
			this.mX = mX;
			this.mY = mY;
			this.mZ = mZ;
			this.natH = natH;
			this.natVF = natVF;
			this.natX = natX;
			this.natY = natY;
			this.natZ = natZ;
			this.momentObserwacji = momentObserwacji;
			this.magnetogram = magnetogram;
		}

		public OS_ObserwacjaMagnetyczna(XmlElement xmlElement) : base(xmlElement)
		{
			// One nilReason value is shared by every read and is never reset between elements.
			// Whatever one parse call leaves in it is passed as-is to the next call.
			NilReason? nilReason = null;
			foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (e.LocalName)
				{
					// Listed here only so that this element does not fall through to the default
					// branch and get reported as unknown.
					case "wskazujeStanowisko":
						break;
					case "deklinacja":
						deklinacja.Add(new Angle(e, ref nilReason, ref bledy));
						break;
					case "mDekl":
						mDekl.Add(new Angle(e, ref nilReason, ref bledy));
						break;
					case "inklinacja":
						inklinacja.Add(new Angle(e, ref nilReason, ref bledy));
						break;
					case "mInkl":
						mInkl.Add(new Angle(e, ref nilReason, ref bledy));
						break;
					case "magnetogram":
						// Unlike the list elements, a repeated magnetogram element replaces the
						// earlier one, so only the last one is kept.
						this.magnetogram = new BT_Zbior(e, ref bledy);
						break;
					case "mH":
						mH.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "mVF":
						mVF.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "mX":
						mX.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "mY":
						mY.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "mZ":
						mZ.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "natH":
						natH.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "natVF":
						natVF.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "natX":
						natX.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "natY":
						natY.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "natZ":
						natZ.Add(e.GetDoubleFromXml(ref nilReason, ref bledy));
						break;
					case "momentObserwacji":
						momentObserwacji.Add(e.GetDateTimeFromXml(ref nilReason, ref bledy));
						break;
					default:
						// Any child name not listed above adds error 516000. The message uses
						// e.Name, which includes the prefix, rather than the LocalName used for
						// matching.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(516000), this, nameof(OS_ObserwacjaMagnetyczna), e.Name));
						break;
				}
			}

		}

		/// <summary>
		/// Builds a new list on each call. Base-class errors come first, then the nested
		/// magnetogram and angle errors, then the presence, class and unit rules, in that order.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));
			CheckErrorTypyZlozone(bledy, xml);
			CheckErrorsMeasurements(bledy, xml);
			CheckErrorBrakMagnetogram(bledy);
			CheckErrorKlasaOsnowy(bledy);
			CheckErrorUoMDeklinacja(bledy);
			CheckErrorUoMInklinacja(bledy);
			CheckErrorUoMMInkl(bledy);
			CheckErrorUoMMMDekl(bledy);
			return bledy;
		}

		/// <summary>
		/// Like the other helpers, this returns its own list and, when bledy is not null, also
		/// appends the same errors to it.
		/// </summary>
		private List<Blad> CheckErrorTypyZlozone(List<Blad> bledy = null, bool xml = false)
		{
			var bledylist = new List<Blad>();

			if (magnetogram != null)
				bledylist.AddRange(magnetogram.CheckConstraints(xml));

			bledy?.AddRange(bledylist);
			return bledylist;
		}

		private List<Blad> CheckErrorsRelations(List<Blad> bledy = null, bool xml = false)
		{
			var bledylist = new List<Blad>();

			bledy?.AddRange(bledylist);
			return bledylist;
		}

		/// <summary>
		/// Null or empty lists are skipped. Each angle contributes its own CheckConstraints errors
		/// in this order: inklinacja, mInkl, deklinacja, mDekl.
		/// </summary>
		private List<Blad> CheckErrorsMeasurements(List<Blad> bledy = null, bool xml = false)
		{
			var bledylist = new List<Blad>();
			if (inklinacja != null && inklinacja.Count() != 0)
			{
				foreach (var obs in inklinacja)
				{
					bledylist.AddRange(obs.CheckConstraints(xml));
				}
			}
			if (mInkl != null && mInkl.Count() != 0)
			{
				foreach (var obs in mInkl)
				{
					bledylist.AddRange(obs.CheckConstraints(xml));
				}
			}
			if (deklinacja != null && deklinacja.Count() != 0)
			{
				foreach (var obs in deklinacja)
				{
					bledylist.AddRange(obs.CheckConstraints(xml));
				}
			}
			if (mDekl != null && mDekl.Count() != 0)
			{
				foreach (var obs in mDekl)
				{
					bledylist.AddRange(obs.CheckConstraints(xml));
				}
			}
			bledy?.AddRange(bledylist);
			return bledylist;
		}

		/// <summary>
		/// Returns the error it added, or null when a magnetogram is present.
		/// </summary>
		private Blad CheckErrorBrakMagnetogram(List<Blad> bledy)
		{
			Blad blad = null;
			if (magnetogram == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(516001), this, nameof(magnetogram));
				bledy?.Add(blad);
			}
			return blad;
		}

		private Blad CheckErrorKlasaOsnowy(List<Blad> bledy)
		{
			Blad blad = null;
			// When wskazujeStanowisko is null, the null-conditional comparison yields false, so no
			// error is raised. Only the class Trzecia triggers error 516002.
			if (wskazujeStanowisko?.KlasaOsn == OS_KlasaOsnowy.Trzecia)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(516002), this);
				bledy?.Add(blad);
			}
			return blad;
		}

		private Blad CheckErrorUoMInklinacja(List<Blad> bledy)
		{
			Blad blad = null;

			// The query is lazy, so it is enumerated twice: once by Count and again by
			// string.Join. For a null list the query is null, but the inklinacja != null test
			// short-circuits before Count is called. For example, with three angles of which only
			// one is not in UOM.g, a single error 516003 lists that one angle's string form.
			var invalidInklinacja = inklinacja?.Where(x => x.Uom != UOM.g);
			if (inklinacja != null && invalidInklinacja.Count() != 0)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(516003), this, nameof(inklinacja), string.Join(";", invalidInklinacja));
				bledy?.Add(blad);
			}
			return blad;
		}

		private Blad CheckErrorUoMMInkl(List<Blad> bledy)
		{
			Blad blad = null;

			// Same rule as for inklinacja, applied to mInkl and reported as error 516004.
			var invalidMInkl = mInkl?.Where(x => x.Uom != UOM.g);
			if (mInkl != null && invalidMInkl.Count() != 0)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(516004), this, nameof(mInkl), string.Join(";", invalidMInkl));
				bledy?.Add(blad);
			}
			return blad;
		}

		private Blad CheckErrorUoMDeklinacja(List<Blad> bledy)
		{
			Blad blad = null;

			// Same rule for deklinacja, reported as error 516005.
			var invalidDeklinacja = deklinacja?.Where(x => x.Uom != UOM.g);
			if (deklinacja != null && invalidDeklinacja.Count() != 0)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(516005), this, nameof(deklinacja), string.Join(";", invalidDeklinacja));
				bledy?.Add(blad);
			}
			return blad;
		}

		private Blad CheckErrorUoMMMDekl(List<Blad> bledy)
		{
			Blad blad = null;

			// Same rule for mDekl, reported as error 516006.
			var invalidMDekl = mDekl?.Where(x => x.Uom != UOM.g);
			if (mDekl != null && invalidMDekl.Count() != 0)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(516006), this, nameof(mDekl), string.Join(";", invalidMDekl));
				bledy?.Add(blad);
			}
			return blad;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			// Takes the base element and renames the first os:OS_Obserwacja inside it. All
			// elements below are appended to the renamed node, but the method returns the outer
			// base element.
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			XmlElement os = (XmlElement)xmlElement.GetElementsByTagName("os:OS_Obserwacja")[0];
			os = (XmlElement)os.RenameNode("os:OS_ObserwacjaMagnetyczna", @"urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

			// Null angles are dropped, so a list holding only nulls writes nothing. The four angle
			// lists are written in this order: deklinacja, mDekl, inklinacja, mInkl.
			if (deklinacja != null && deklinacja.Count() != 0 && deklinacja.Any(x => x != null))
			{
				foreach (Angle obr in deklinacja.Where(x => x != null))
				{
					os.AppendXmlElement("os:deklinacja", obr);
				}
			}

			if (mDekl != null && mDekl.Count() != 0 && mDekl.Any(x => x != null))
			{
				foreach (Angle obr in mDekl.Where(x => x != null))
				{
					os.AppendXmlElement("os:mDekl", obr);
				}
			}

			if (inklinacja != null && inklinacja.Count() != 0 && inklinacja.Any(x => x != null))
			{
				foreach (Angle obr in inklinacja.Where(x => x != null))
				{
					os.AppendXmlElement("os:inklinacja", obr);
				}
			}

			if (mInkl != null && mInkl.Count() != 0 && mInkl.Any(x => x != null))
			{
				foreach (Angle obr in mInkl.Where(x => x != null))
				{
					os.AppendXmlElement("os:mInkl", obr);
				}
			}

			// Only entries with values are written.
			if (momentObserwacji != null && momentObserwacji.Count() != 0 && momentObserwacji.Any(x => x != null))
			{
				foreach (DateTime? data in momentObserwacji.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:momentObserwacji", data);
				}
			}
			else
			{
				// When the list is null, empty or all null, one os:momentObserwacji is still
				// appended with a null value. So this element is always requested at least once.
				os.AppendXmlElement("os:momentObserwacji", null);
			}

			// Appended even when magnetogram is null, so this element is also always requested.
			os.AppendXmlElement("os:magnetogram", magnetogram);

			// The numeric lists are written in pairs per component, natural value first and then
			// its m counterpart, for H, VF, X, Y and Z. This order differs from the field order,
			// and entries without a value are skipped.
			if (natH != null && natH.Count() != 0 && natH.Any(x => x != null))
			{
				foreach (double? obs in natH.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:natH", obs);
				}
			}
			if (mH != null && mH.Count() != 0 && mH.Any(x => x != null))
			{
				foreach (double? obs in mH.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:mH", obs);
				}
			}
			if (natVF != null && natVF.Count() != 0 && natVF.Any(x => x != null))
			{
				foreach (double? obs in natVF.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:natVF", obs);
				}
			}
			if (mVF != null && mVF.Count() != 0 && mVF.Any(x => x != null))
			{
				foreach (double? obs in mVF.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:mVF", obs);
				}
			}
			if (natX != null && natX.Count() != 0 && natX.Any(x => x != null))
			{
				foreach (double? obs in natX.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:natX", obs);
				}
			}
			if (mX != null && mX.Count() != 0 && mX.Any(x => x != null))
			{
				foreach (double? obs in mX.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:mX", obs);
				}
			}
			if (natY != null && natY.Count() != 0 && natY.Any(x => x != null))
			{
				foreach (double? obs in natY.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:natY", obs);
				}
			}
			if (mY != null && mY.Count() != 0 && mY.Any(x => x != null))
			{
				foreach (double? obs in mY.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:mY", obs);
				}
			}
			if (natZ != null && natZ.Count() != 0 && natZ.Any(x => x != null))
			{
				foreach (double? obs in natZ.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:natZ", obs);
				}
			}
			if (mZ != null && mZ.Count() != 0 && mZ.Any(x => x != null))
			{
				foreach (double? obs in mZ.Where(x => x.HasValue))
				{
					os.AppendXmlElement("os:mZ", obs);
				}
			}
			return xmlElement;
		}
	}
}

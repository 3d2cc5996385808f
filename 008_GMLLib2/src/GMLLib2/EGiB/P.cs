/*
 * Models records that are read from and written to GML XML. Etykieta is a text label with a point
 * position and optional placement values. EGB_Podmiot is an abstract subject. EGB_UdzialWeWladaniu
 * is a share in possession that links a subject to a registration unit through a fraction. Each
 * type is built either from constructor arguments or from an XmlElement, whose child elements are
 * matched by local name against StringTable entries; children that match nothing are ignored.
 * ToXmlElement writes the object back out, and GetEntries yields ValidationError items for bad or
 * missing values instead of throwing.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.EGiB;
using GMLLib2.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.EGiB
{
	/// <summary>
	/// A label whose only required value is its point position; the other members stay null unless
	/// set.
	/// </summary>
	public class Etykieta : IXmlExportable, IEntrySource
	{
		private Point geometria;
		private int? justyfikacja;
		private double? katObrotu;
		private Point odnosnik;
		private double? parametrPrzeskalowania;
		private string tekst;
		private string nazwaAtrybutu;
		public Point Geometria
		{
			get => this.geometria;
			set => this.geometria = value;
		}
		public int? Justyfikacja
		{
			get => this.justyfikacja;
			set => this.justyfikacja = value;
		}
		public double? KatObrotu
		{
			get => this.katObrotu;
			set => this.katObrotu = value;
		}
		public Point Odnosnik
		{
			get => this.odnosnik;
			set => this.odnosnik = value;
		}
		public double? ParametrPrzeskalowania
		{
			get => this.parametrPrzeskalowania;
			set => this.parametrPrzeskalowania = value;
		}
		public string Tekst
		{
			get => this.tekst;
			set => this.tekst = value;
		}
		public string NazwaAtrybutu
		{
			get => this.nazwaAtrybutu;
			set => this.nazwaAtrybutu = value;
		}
		public Etykieta(Point geometria, int? justyfikacja = null, double? katObrotu = null, Point odnosnik = null, double? parametrPrzeskalowania = null, string tekst = null, string nazwaAtrybutu = null)
		{
			this.geometria = geometria;
			this.justyfikacja = justyfikacja;
			this.katObrotu = katObrotu;
			this.odnosnik = odnosnik;
			this.parametrPrzeskalowania = parametrPrzeskalowania;
			this.tekst = tekst;
			this.nazwaAtrybutu = nazwaAtrybutu;
		}

		/// <summary>
		/// A null element leaves every field at its default.
		/// </summary>
		public Etykieta(XmlElement element)
		{
			if (element != null)
			{
				// Only element children are visited, so text and comment nodes between them are
				// skipped. When a name repeats, the last occurrence wins.
				foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
				{
					string localName = child.LocalName;
					if (localName == StringTable.CachedText509())
					{
						// A point is read from the child's first node, not from the child itself.
						// An empty child leaves the field unchanged.
						if (child.FirstChild != null) this.geometria = new Point((XmlElement)child.FirstChild);
					}
					else if (localName == StringTable.CachedText510())
					{
						this.justyfikacja = GmlXmlExtensions.InnerTextAsInt(child);
					}
					else if (localName == StringTable.CachedText511())
					{
						this.katObrotu = GmlXmlExtensions.InnerTextAsDouble(child);
					}
					else if (localName == StringTable.CachedText512())
					{
						if (child.FirstChild != null) this.odnosnik = new Point((XmlElement)child.FirstChild);
					}
					else if (localName == StringTable.CachedText513())
					{
						this.parametrPrzeskalowania = GmlXmlExtensions.InnerTextAsDouble(child);
					}
					else if (localName == StringTable.CachedText520())
					{
						// Text children go through InnerTextOrEmpty, while numeric children go
						// through the typed parsers.
						this.tekst = GmlXmlExtensions.InnerTextOrEmpty(child);
					}
					else if (localName == StringTable.CachedText521())
					{
						this.nazwaAtrybutu = GmlXmlExtensions.InnerTextOrEmpty(child);
					}
				}
			}
		}
		/// <summary>
		/// Null values produce no errors, because a lifted comparison with null is false. For
		/// example, katObrotu = 7.0 yields code 180, katObrotu = null yields nothing, and
		/// justyfikacja = 0 or 10 yields code 181.
		/// </summary>
		public IEnumerable<ValidationError> GetEntries()
		{
			if (this.katObrotu < -6.2832 || this.katObrotu > 6.2832)
			{
				yield return new ValidationError(180, (IGmlClassInfo)null, StringTable.CachedText511(), this.katObrotu.ToString(), null, null, null, null);
			}

			// The range 1..9 is inclusive, so 1 and 9 both pass.
			if (this.justyfikacja < 1 || this.justyfikacja > 9)
			{
				yield return new ValidationError(181, (IGmlClassInfo)null, StringTable.CachedText510(), this.justyfikacja.ToString(), null, null, null, null);
			}
		}
		/// <summary>
		/// The export element names come from StringTable entries that are separate from the names
		/// matched on import.
		/// </summary>
		public XmlElement ToXmlElement(XmlDocument document)
		{
			// Uses the CreateElement overload that takes a prefix, a local name and a namespace
			// URI.
			XmlElement parent = document.CreateElement(StringTable.GetCachedText028(), StringTable.CachedText514(), StringTable.GetCachedText029());

			// Geometry is appended without a null check, unlike every field after it.
			GmlXmlExtensions.AppendGmlElement(parent, StringTable.CachedText522(), this.geometria, null, null, null, null, null);

			// Optional values are written only when set, in this fixed order, so the child order
			// in the output follows these calls.
			if (this.justyfikacja != null) GmlXmlExtensions.AppendGmlElement(parent, StringTable.CachedText523(), this.justyfikacja, null, null, null, null, null);
			if (this.katObrotu != null) GmlXmlExtensions.AppendGmlElement(parent, StringTable.CachedText524(), this.katObrotu, null, null, null, null, null);
			if (this.odnosnik != null) GmlXmlExtensions.AppendGmlElement(parent, StringTable.CachedText525(), this.odnosnik, null, null, null, null, null);
			if (this.parametrPrzeskalowania != null) GmlXmlExtensions.AppendGmlElement(parent, StringTable.CachedText526(), this.parametrPrzeskalowania, null, null, null, null, null);
			if (this.tekst != null) GmlXmlExtensions.AppendGmlElement(parent, StringTable.CachedText527(), this.tekst, null, null, null, null, null);
			if (this.nazwaAtrybutu != null) GmlXmlExtensions.AppendGmlElement(parent, StringTable.CachedText528(), this.nazwaAtrybutu, null, null, null, null, null);

			return parent;
		}
		/// <summary>
		/// Returns tekst, which may be null.
		/// </summary>
		public override string ToString()
		{
			return this.tekst;
		}
	}

	/// <summary>
	/// Has no fields of its own. It reuses the base parsing and only changes the element name on
	/// export.
	/// </summary>
	public abstract class EGB_Podmiot : EGB_OgolnyObiekt
	{
		public override string NazwaKlasy => StringTable.CachedText894();

		public EGB_Podmiot(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? czyObiektAlfanumeryczny, DateTime? dataAktualizacjiPrzezWykonawce, DateTime? dataAktualizacjiAtrybutowPrzestrzennych = null, DateTime? dataAktualizacjiProcedurPrzetwarzania = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dostepneDokumenty = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechnicznyId = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmiana = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaProcedur = null) : base(identyfikatorIIP, czyObiektAlfanumeryczny, dataAktualizacjiPrzezWykonawce, dataAktualizacjiAtrybutowPrzestrzennych, dataAktualizacjiProcedurPrzetwarzania, dostepneDokumenty, operatTechnicznyId, zmiana, zmianaProcedur)
		{
		}

		public EGB_Podmiot(XmlElement element) : base(element)
		{
		}
		/// <summary>
		/// The base builds the whole element first. Then the first descendant carrying the tag name
		/// from CachedText843 is renamed. GetElementsByTagName searches descendants in document
		/// order and does not include the element itself.
		/// </summary>
		public override XmlElement ToXmlElement(XmlDocument document)
		{
			XmlElement element = base.ToXmlElement(document);
			XmlElement IIP = (XmlElement)element.GetElementsByTagName(StringTable.CachedText843())[0];

			IIP = (XmlElement)GmlXmlExtensions.RenameElement(IIP, StringTable.CachedText895(), StringTable.GetCachedText029());
			return element;
		}
	}

	/// <summary>
	/// A fractional share, numerator over denominator, of a possession type. It references a
	/// subject and a registration unit.
	/// </summary>
	public class EGB_UdzialWeWladaniu : EGB_OgolnyObiekt, IEntrySource
	{
		public override string NazwaKlasy => StringTable.GetCachedText434();

		private EGB_RodzajWladania? rodzajWladania;
		private int? licznikUlamkaOkreslajacegoWartoscUdzialu;
		private int? mianownikUlamkaOkreslajacegoWartoscUdzialu;
		private DateTime? dataWejsciaWPosiadanie;
		private Reference<EGB_UdzialWeWladaniu, EGB_Podmiot> podmiotUdzialuWeWladaniu;
		private Reference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa> przedmiotUdzialuWladania;

		public EGB_RodzajWladania? RodzajWladania { get => this.rodzajWladania; set => this.rodzajWladania = value; }
		public int? LicznikUlamkaOkreslajacegoWartoscUdzialu { get => this.licznikUlamkaOkreslajacegoWartoscUdzialu; set => this.licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
		public int? MianownikUlamkaOkreslajacegoWartoscUdzialu { get => this.mianownikUlamkaOkreslajacegoWartoscUdzialu; set => this.mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
		public DateTime? DataWejsciaWPosiadanie { get => this.dataWejsciaWPosiadanie; set => this.dataWejsciaWPosiadanie = value; }
		/// <summary>
		/// Assigning a new reference detaches the old one first. The constructors set the fields
		/// directly and so skip this step.
		/// </summary>
		public Reference<EGB_UdzialWeWladaniu, EGB_Podmiot> PodmiotUdzialuWeWladaniu { get => this.podmiotUdzialuWeWladaniu; set { this.podmiotUdzialuWeWladaniu?.Detach(); this.podmiotUdzialuWeWladaniu = value; } }
		public Reference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa> PrzedmiotUdzialuWladania { get => this.przedmiotUdzialuWladania; set { this.przedmiotUdzialuWladania?.Detach(); this.przedmiotUdzialuWladania = value; } }

		public EGB_UdzialWeWladaniu(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? czyObiektAlfanumeryczny, DateTime? dataAktualizacjiPrzezWykonawce, EGB_RodzajWladania? rodzajWladania, Reference<EGB_UdzialWeWladaniu, EGB_Podmiot> podmiotUdzialuWeWladaniu, Reference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa> przedmiotUdzialuWladania, DateTime? dataAktualizacjiAtrybutowPrzestrzennych = null, DateTime? dataAktualizacjiProcedurPrzetwarzania = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dostepneDokumenty = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechnicznyId = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmiana = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaProcedur = null, DateTime? dataWejsciaWPosiadanie = null,int? licznikUlamkaOkreslajacegoWartoscUdzialu = null, int? mianownikUlamkaOkreslajacegoWartoscUdzialu = null) : base(identyfikatorIIP, czyObiektAlfanumeryczny, dataAktualizacjiPrzezWykonawce, dataAktualizacjiAtrybutowPrzestrzennych, dataAktualizacjiProcedurPrzetwarzania, dostepneDokumenty, operatTechnicznyId, zmiana, zmianaProcedur)
		{
			this.rodzajWladania = rodzajWladania;
			this.licznikUlamkaOkreslajacegoWartoscUdzialu = licznikUlamkaOkreslajacegoWartoscUdzialu;
			this.mianownikUlamkaOkreslajacegoWartoscUdzialu = mianownikUlamkaOkreslajacegoWartoscUdzialu;
			this.dataWejsciaWPosiadanie = dataWejsciaWPosiadanie;
			this.podmiotUdzialuWeWladaniu = podmiotUdzialuWeWladaniu;
			this.przedmiotUdzialuWladania = przedmiotUdzialuWladania;
		}

		/// <summary>
		/// The base constructor parses the common fields from the same element. This loop then
		/// scans the children again for the share's own fields.
		/// </summary>
		public EGB_UdzialWeWladaniu(XmlElement element) : base(element)
		{
			if (element != null)
			{
				foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())

				{
					string localName = child.LocalName;
					if (localName == StringTable.CachedText896())
					{
						// The parsed enum value is cast to nullable and stored as given.
						this.rodzajWladania = (EGB_RodzajWladania?)GmlXmlExtensions.ParseEnumValue<EGB_RodzajWladania>(child);
					}
					else if (localName == StringTable.CachedText897())
					{
						this.licznikUlamkaOkreslajacegoWartoscUdzialu = GmlXmlExtensions.InnerTextAsInt(child);
					}
					else if (localName == StringTable.CachedText898())
					{
						this.mianownikUlamkaOkreslajacegoWartoscUdzialu = GmlXmlExtensions.InnerTextAsInt(child);
					}
					else if (localName == StringTable.CachedText899())
					{
						this.dataWejsciaWPosiadanie = GmlXmlExtensions.InnerTextAsDateTime(child);
					}
					else if (localName == StringTable.CachedText900())
					{
						// Accepts three shapes: an empty child is itself the reference; if the
						// first node has children, its last node is used; otherwise the first node
						// is used.
						if (child.FirstChild == null) this.podmiotUdzialuWeWladaniu = new Reference<EGB_UdzialWeWladaniu, EGB_Podmiot>(child);
						else if (child.FirstChild.FirstChild != null) this.podmiotUdzialuWeWladaniu = new Reference<EGB_UdzialWeWladaniu, EGB_Podmiot>((XmlElement)child.FirstChild.LastChild);
						else this.podmiotUdzialuWeWladaniu = new Reference<EGB_UdzialWeWladaniu, EGB_Podmiot>((XmlElement)child.FirstChild);
					}
					else if (localName == StringTable.CachedText901())
					{
						// Same three shapes as the subject reference, except that a nested wrapper
						// yields its first node rather than its last.
						if (child.FirstChild == null) this.przedmiotUdzialuWladania = new Reference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa>(child);
						else if (child.FirstChild.FirstChild != null) this.przedmiotUdzialuWladania = new Reference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa>((XmlElement)child.FirstChild.FirstChild);
						else this.przedmiotUdzialuWladania = new Reference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa>((XmlElement)child.FirstChild);
					}
				}
			}
		}

		/// <summary>
		/// Errors from the base are re-tagged with this object as their source before the share's
		/// own check runs.
		/// </summary>
		public override IEnumerable<ValidationError> GetEntries()
		{
			foreach (var item in base.GetEntries())
			{
				yield return item.WithSource(this);
			}
			// Only null is checked here: a denominator of 0, or a numerator larger than the
			// denominator, passes. Both values are formatted into the message even when one of
			// them is null.
			if (this.licznikUlamkaOkreslajacegoWartoscUdzialu == null || this.mianownikUlamkaOkreslajacegoWartoscUdzialu == null)
			{
				yield return new ValidationError(141, this, StringTable.CachedText1142(), string.Format(StringTable.CachedText558(), this.licznikUlamkaOkreslajacegoWartoscUdzialu, this.mianownikUlamkaOkreslajacegoWartoscUdzialu), null, null, null, null);
			}
		}
		/// <summary>
		/// The share's own fields are appended to the renamed node, not to the outer element, and
		/// the outer element is returned.
		/// </summary>
		public override XmlElement ToXmlElement(XmlDocument document)
		{
			XmlElement element = base.ToXmlElement(document);
			XmlElement IIP = (XmlElement)element.GetElementsByTagName(StringTable.CachedText843())[0];

			IIP = (XmlElement)GmlXmlExtensions.RenameElement(IIP, StringTable.CachedText902(), StringTable.GetCachedText029());
			// The possession type is appended even when it is null.
			GmlXmlExtensions.AppendGmlElement(IIP, StringTable.CachedText903(), this.rodzajWladania, null, null, null, null, null);

			if (this.licznikUlamkaOkreslajacegoWartoscUdzialu != null) GmlXmlExtensions.AppendGmlElement(IIP, StringTable.CachedText904(), this.licznikUlamkaOkreslajacegoWartoscUdzialu, null, null, null, null, null);
			if (this.mianownikUlamkaOkreslajacegoWartoscUdzialu != null) GmlXmlExtensions.AppendGmlElement(IIP, StringTable.CachedText905(), this.mianownikUlamkaOkreslajacegoWartoscUdzialu, null, null, null, null, null);
			// The date is converted with ToXmlDateString before it is appended, rather than passed
			// as a DateTime.
			if (this.dataWejsciaWPosiadanie != null) GmlXmlExtensions.AppendGmlElement(IIP, StringTable.CachedText906(), GmlXmlExtensions.ToXmlDateString(dataWejsciaWPosiadanie), null, null, null, null, null);
			// Both references are always written. When one is missing, a placeholder reference
			// built from a fixed XLink value takes its place, so the element appears in the output
			// either way.
			if (this.podmiotUdzialuWeWladaniu != null) GmlXmlExtensions.AppendReference<EGB_UdzialWeWladaniu, EGB_Podmiot>(IIP, StringTable.CachedText907(), this.podmiotUdzialuWeWladaniu, null);
			else GmlXmlExtensions.AppendReference<EGB_UdzialWeWladaniu, EGB_Podmiot>(IIP, StringTable.CachedText907(), new Reference<EGB_UdzialWeWladaniu, EGB_Podmiot>(new XLink(StringTable.GetCachedText000(), null), null), null);

			// Written after the subject reference, so in the output the subject reference comes
			// first.
			if (this.przedmiotUdzialuWladania != null) GmlXmlExtensions.AppendReference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa>(IIP, StringTable.CachedText908(), this.przedmiotUdzialuWladania, null);
			else GmlXmlExtensions.AppendReference<EGB_UdzialWeWladaniu, EGB_Podmiot>(IIP, StringTable.CachedText908(), new Reference<EGB_UdzialWeWladaniu, EGB_Podmiot>(new XLink(StringTable.GetCachedText000(), null), null), null);
			return element;
		}
	}
}

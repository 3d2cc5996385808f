/*
 * Holds a map label: a point position, plus an optional justification, rotation angle, reference
 * point and scale parameter. An instance is built either from values or by reading child elements
 * of a GML element. GetEntries checks the angle and justification ranges, and ToXmlElement writes
 * the fields back as child elements.
 */
using App.Geometry;
using Temporal;
using Point = Temporal.Point;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Localization;

namespace GMLLib2
{
	namespace BDOT500
	{
		public class Etykieta : IXmlExportable, IEntrySource
		{
			private Point geometria;

			private int? justyfikacja;

			private double? katObrotu;

			private Point odnosnik;

			private double? parametrPrzeskalowania;

			public Point Geometria
			{
				get
				{
					return geometria;
				}
				set
				{
					geometria = value;
				}
			}

			public int? Justification
			{
				get
				{
					return justyfikacja;
				}
				set
				{
					justyfikacja = value;
				}
			}

			public double? KatObrotu
			{
				get
				{
					return katObrotu;
				}
				set
				{
					katObrotu = value;
				}
			}

			public Point Reference
			{
				get
				{
					return odnosnik;
				}
				set
				{
					odnosnik = value;
				}
			}

			public double? ParametrPrzeskalowania
			{
				get
				{
					return parametrPrzeskalowania;
				}
				set
				{
					parametrPrzeskalowania = value;
				}
			}

			public Etykieta(Point Geometria, int? Justyfikacja = null, double? KatObrotu = null, Point Odnosnik = null, double? ParametrPrzeskalowania = null)
			{
				geometria = Geometria;
				justyfikacja = Justyfikacja;
				katObrotu = KatObrotu;
				odnosnik = Odnosnik;
				parametrPrzeskalowania = ParametrPrzeskalowania;
			}

			/// <summary>
			/// A null element leaves every field null. Children are matched by local name, and
			/// unrecognised ones are ignored. If a name appears more than once, the last occurrence
			/// wins.
			/// </summary>
			public Etykieta(XmlElement e)
			{
				if (e == null)
					return;
				foreach (XmlElement xmlElement in e.ChildNodes.OfType<XmlElement>())
				{
					switch (xmlElement.LocalName)
					{
						case var @case when @case == StringTable.CachedText509():
							// A point is read only when the wrapper element has a child. That
							// first child is cast to XmlElement and parsed as the point.
							if (xmlElement.FirstChild != null)
								geometria = new Point((XmlElement)xmlElement.FirstChild);
							break;
						case var case1 when case1 == StringTable.CachedText510():
							justyfikacja = GmlXmlExtensions.InnerTextAsInt(xmlElement);
							break;
						case var case2 when case2 == StringTable.CachedText511():
							katObrotu = GmlXmlExtensions.InnerTextAsDouble(xmlElement);
							break;
						case var case3 when case3 == StringTable.CachedText512():
							if (xmlElement.FirstChild != null)
								odnosnik = new Point((XmlElement)xmlElement.FirstChild);
							break;
						case var case4 when case4 == StringTable.CachedText513():
							parametrPrzeskalowania = GmlXmlExtensions.InnerTextAsDouble(xmlElement);
							break;
					}
				}
			}

			public IEnumerable<ValidationError> GetEntries()
			{
				// Comparisons with a null nullable are false, so unset values produce no error.
				// For example, an angle of 7.0 exceeds 6.2832 and yields error 580 with the field
				// name and the value text.
				if (katObrotu < -6.2832 || katObrotu > 6.2832)
					yield return new ValidationError(580, null, StringTable.CachedText511(), katObrotu.ToString());
				// Valid justifications are 1 through 9 inclusive. A value of 0 or 10 yields error
				// 581.
				if (justyfikacja < 1 || justyfikacja > 9)
					yield return new ValidationError(581, null, StringTable.CachedText510(), justyfikacja.ToString());
			}

			public XmlElement ToXmlElement(XmlDocument xmlDoc)
			{
				XmlElement xmlElement = xmlDoc.CreateElement(StringTable.GetCachedText032(), StringTable.CachedText514(), StringTable.GetCachedText033());
				// Geometry is written unconditionally. The remaining fields are appended in a
				// fixed order and only when they are set.
				xmlElement.AppendGmlElement(StringTable.CachedText543(), geometria);
				if (justyfikacja.HasValue)
					xmlElement.AppendGmlElement(StringTable.CachedText544(), justyfikacja);
				if (katObrotu.HasValue)
					xmlElement.AppendGmlElement(StringTable.CachedText545(), katObrotu);
				if (odnosnik != null)
					xmlElement.AppendGmlElement(StringTable.CachedText546(), odnosnik);
				if (parametrPrzeskalowania.HasValue)
					xmlElement.AppendGmlElement(StringTable.CachedText547(), parametrPrzeskalowania);
				return xmlElement;
			}

			public override string ToString()
			{
				// Returns null when no geometry is set.
				return geometria?.ToString();
			}
		}
	}
}

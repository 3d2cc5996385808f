/*
 * Abstract base for line-shaped features that adds a curve geometry and optional function and
 * route values to the object data common to GES_ObiektGESUT. The XML constructor lets the base
 * constructor read the shared child elements first, then scans the same children for geometry,
 * function and route. ToXmlElement works the other way round: the base builds the element, this
 * class renames its body element and appends these values. Subclasses chain both paths, so their
 * own parsing and writing run after this class's and depend on the body renaming done here.
 */
using App.Geometry;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;
namespace GMLLib2.GESUT
{
	public abstract class GES_Przewod : GES_ObiektGESUT, IMapFeature
	{
		protected CurveGeometry geometria;

		protected GES_Funkcja? function;

		protected GES_Przebieg? przebieg;

		public abstract KodKarto? KodKarto { get; }

		public abstract string Label { get; }

		public override string NazwaKlasy
		{
			get
			{
				return StringTable.GetPipeClassName();
			}
		}

		/// <summary>
		/// Exposes the curve as the interface's general geometry. The setter's explicit cast throws
		/// InvalidCastException for any non-null value that is not a CurveGeometry, while null
		/// passes through.
		/// </summary>
		public Geometry2 Geometry
		{
			get
			{
				return geometria;
			}
			set
			{
				geometria = (CurveGeometry)value;
			}
		}

		/// <summary>
		/// Builds a new collection on every read. It holds the curve when one is set and is empty
		/// otherwise, so adding to the returned collection does not change this feature.
		/// </summary>
		public GeometryCollection GeometryCollection
		{
			get
			{
				if (geometria != null)
				{
					GeometryCollection collection = new GeometryCollection();
					collection.Add(Geometry);
					return collection;
				}
				return new GeometryCollection();
			}
		}

		public CurveGeometry Geometria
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

		public GES_Funkcja? Function
		{
			get
			{
				return function;
			}
			set
			{
				function = value;
			}
		}

		public GES_Przebieg? Przebieg
		{
			get
			{
				return przebieg;
			}
			set
			{
				przebieg = value;
			}
		}

		public GES_Przewod(GES_IdentyfikatorIIP identyfikatorIIP, DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu, GES_Zrodlo? zrodlo, GES_Status? status, CurveGeometry geometria, DateTime? poczatekIstnienia = null, DateTime? poczatekEksploatacji = null, DateTime? koniecEksploatacji = null, string? podloga = null, GES_Eksploatacja? eksploatacja = null, string? lacznik = null, string? zrodloPozyskania = null, string? dokument = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna>? powiazaniaRzedne = null, GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null)
			: base(identyfikatorIIP, poczatekWersjiObiektu, koniecWersjiObiektu, zrodlo, status, poczatekIstnienia, poczatekEksploatacji, koniecEksploatacji, podloga, eksploatacja, lacznik, zrodloPozyskania, dokument, powiazaniaRzedne)
		{
			this.geometria = geometria;
			this.function = funkcja;
			this.przebieg = przebieg;
		}

		/// <summary>
		/// By the time this body runs, base(source) has read the shared fields. Unknown child names
		/// are skipped, and a repeated name overwrites the earlier value, so the last one wins. A
		/// null source leaves geometry, function and route unset.
		/// </summary>
		public GES_Przewod(XmlElement? source)
			: base(source)
		{
			if (source == null)
			{
				return;
			}
			{
				foreach (XmlElement item in source.ChildNodes.OfType<XmlElement>())
				{
					string localName = item.LocalName;
					if (!(localName == StringTable.CachedText509()))
					{
						if (localName == StringTable.GetFunctionElementName())
						{
							function = item.ParseEnumValue<GES_Funkcja>();
						}
						else if (localName == StringTable.GetRouteElementName())
						{
							przebieg = item.ParseEnumValue<GES_Przebieg>();
						}
					}
					else
					{
						// The geometry is parsed from the first child node of the matching
						// element, not from the element itself.
						geometria = CurveGeometry.FromXmlElement((XmlElement)item.FirstChild);
					}
				}
				return;
			}
		}

		/// <summary>
		/// Passes on the base results unchanged except that each error is tagged with this feature
		/// as its source. Nothing pipe-specific is checked here.
		/// </summary>
		public override IEnumerable<ValidationError> GetEntries()
		{
			foreach (ValidationError item in base.GetEntries())
			{
				yield return item.WithSource(this);
			}
		}

		public override XmlElement ToXmlElement(XmlDocument xdoc)
		{
			XmlElement element = base.ToXmlElement(xdoc);
			XmlElement body = (XmlElement)element.GetElementsByTagName(StringTable.CachedText861())[0];
			// The body is renamed to the pipe tag here. Subclasses find it by that tag, so this
			// name must stay in step with their ToXmlElement.
			body = (XmlElement)body.RenameElement(StringTable.GetPipeTagName(), StringTable.GetCachedText031());
			body.AppendGmlElement(StringTable.CachedText515(), geometria, (string?)null, (string?)null, (string?)null, (string?)null, (NilReason?)null);
			// Function and route are optional and are written only when set, using the enum member
			// name as text.
			if (function.HasValue)
			{
				body.AppendGmlElement(StringTable.GetFunctionTagName(), function.ToString(), (string?)null, (string?)null, (string?)null, (string?)null, (NilReason?)null);
			}
			if (przebieg.HasValue)
			{
				body.AppendGmlElement(StringTable.GetRouteTagName(), przebieg.ToString(), (string?)null, (string?)null, (string?)null, (string?)null, (NilReason?)null);
			}
			return element;
		}
	}
}

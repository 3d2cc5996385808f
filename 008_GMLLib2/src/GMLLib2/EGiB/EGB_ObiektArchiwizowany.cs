/*
 * Abstract base that adds start and end timestamps to an object with an IIP identifier. Its
 * constructors parse these dates after the parent has read its part. Validation only re-tags the
 * parent's errors. ToXmlElement renames the inner element produced by the parent and appends the
 * dates, and derived classes such as EGB_Dokument then find that element by its new name and
 * extend it.
 */
using GMLLib2.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;
using Temporal;

namespace GMLLib2.EGiB
{
	public abstract class EGB_ObiektArchiwizowany : EGB_ObiektReferencyjnyIIP, ITemporalObject, IGmlElement, IGmlReferenceable, IGmlClassInfo, IGmlObject, IEntrySource
	{
		protected DateTime? startObiekt;

		protected DateTime? koniecObiekt;

		public override string NazwaKlasy => StringTable.CachedText764();

		public DateTime? StartObiekt
		{
			get
			{
				return startObiekt;
			}
			set
			{
				startObiekt = value;
			}
		}

		public DateTime? KoniecObiekt
		{
			get
			{
				return koniecObiekt;
			}
			set
			{
				koniecObiekt = value;
			}
		}

		/// <summary>
		/// An object counts as current exactly when it has no end date. Derived classes may
		/// override this rule.
		/// </summary>
		public virtual bool Aktualny => !koniecObiekt.HasValue;

		public EGB_ObiektArchiwizowany(EGB_IdentyfikatorIIP _identyfikatorIIP, DateTime? _startObiekt, DateTime? _koniecObiekt = null)
			: base(_identyfikatorIIP, false)
		{
			startObiekt = _startObiekt;
			koniecObiekt = _koniecObiekt;
		}

		public EGB_ObiektArchiwizowany(XmlElement pObiektArchiwizowany)
			: base(pObiektArchiwizowany)
		{
			// The parent constructor has already run. A null element leaves both dates null.
			if (pObiektArchiwizowany == null)
			{
				return;
			}
			foreach (XmlElement item in pObiektArchiwizowany.ChildNodes.OfType<XmlElement>())
			{
				string localName = item.LocalName;
				if (localName == StringTable.CachedText760())
				{
					startObiekt = GmlXmlExtensions.InnerTextAsDateTime(item);
				}
				else if (localName == StringTable.CachedText561())
				{
					koniecObiekt = GmlXmlExtensions.InnerTextAsDateTime(item);
				}
			}
		}

		public override IEnumerable<ValidationError> GetEntries()
		{
			foreach (ValidationError item in base.GetEntries())
			{
				// Each parent error is passed through WithSource with this object before being
				// yielded.
				yield return item.WithSource(this);
			}
		}

		public override XmlElement ToXmlElement(XmlDocument doc)
		{
			XmlElement xmlElement = base.ToXmlElement(doc);
			// Takes the first element with the parent's inner-element name and renames it to the
			// name derived classes search for.
			XmlElement xmlElement2 = (XmlElement)xmlElement.GetElementsByTagName(StringTable.CachedText729())[0];
			xmlElement2 = (XmlElement)GmlXmlExtensions.RenameElement(xmlElement2, StringTable.CachedText765(), StringTable.GetCachedText029());
			// The start date is always appended, even when null, while the end date is written
			// only when set.
			GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText766(), startObiekt, null, null, null, null, null);
			if (koniecObiekt.HasValue)
			{
				GmlXmlExtensions.AppendGmlElement(xmlElement2, StringTable.CachedText767(), koniecObiekt, null, null, null, null, null);
			}
			return xmlElement;
		}
	}
}

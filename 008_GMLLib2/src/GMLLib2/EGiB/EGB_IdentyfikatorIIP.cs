/*
 * Holds a three-part object identifier made of a local id, a namespace, and an optional version
 * timestamp. It can be parsed from XML or built directly. GetEntries checks the two text parts
 * against full-match patterns. ResolveLocalId joins the parts into one string, which
 * GetXLinkTypeName and GetIdentifier build on. ToXmlElement writes the parts back out as child
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using App.Geometry;
using App.Localization;
using GMLLib2.GML;

namespace GMLLib2.EGiB
{
	public class EGB_IdentyfikatorIIP : IIdentifiable, IXmlExportable, IEntrySource
	{
		private string lokalnyId;

		private string przestrzenNazw;

		private DateTime? wersjaId;

		public string LokalnyId
		{
			get
			{
				return lokalnyId;
			}
			set
			{
				lokalnyId = value;
			}
		}

		public string PrzestrzenNazw
		{
			get
			{
				return przestrzenNazw;
			}
			set
			{
				przestrzenNazw = value;
			}
		}

		public DateTime? WersjaId
		{
			get
			{
				return wersjaId;
			}
			set
			{
				wersjaId = value;
			}
		}

		public EGB_IdentyfikatorIIP(string _lokalnyId, string _przestrzenNazw, DateTime? _wersjaId = null)
		{
			lokalnyId = _lokalnyId;
			przestrzenNazw = _przestrzenNazw;
			wersjaId = _wersjaId;
		}

		/// <summary>
		/// A null element leaves all three fields null. Unknown child elements are ignored.
		/// </summary>
		public EGB_IdentyfikatorIIP(XmlElement pIdentyfikatorIIP)
		{
			if (pIdentyfikatorIIP == null)
			{
				return;
			}
			foreach (XmlElement item in pIdentyfikatorIIP.ChildNodes.OfType<XmlElement>())
			{
				string localName = item.LocalName;
				if (localName == StringTable.GetCachedText385())
				{
					lokalnyId = GmlXmlExtensions.InnerTextOrEmpty(item);
				}
				else if (localName == StringTable.GetCachedText386())
				{
					przestrzenNazw = GmlXmlExtensions.InnerTextOrEmpty(item);
					// Two replacements are applied in sequence to the namespace text. The ?.
					// operator short-circuits the whole chain, so a null value stays null instead
					// of throwing.
					przestrzenNazw = przestrzenNazw?.Replace(StringTable.GetCachedText358(), StringTable.GetCachedText359()).Replace(StringTable.GetCachedText360(), StringTable.GetCachedText361());
				}
				else if (localName == StringTable.GetCachedText387())
				{
					wersjaId = GmlXmlExtensions.InnerTextAsDateTime(item);
				}
			}
		}

		public IEnumerable<ValidationError> GetEntries()
		{
			// Regex.Match returns the first match, and comparing its value with the whole string
			// requires that match to cover the entire value. If the first match covers only part
			// of it, error 30 is raised. A null id skips the check.
			if (lokalnyId != null && !Regex.Match(lokalnyId, StringTable.CachedText552()).Value.Equals(lokalnyId))
			{
				// The error source is null here, leaving it to an owning object to set one.
				yield return new ValidationError(30, null, StringTable.GetCachedText385(), lokalnyId, null, null, null, null);
			}
			if (przestrzenNazw != null && !Regex.Match(przestrzenNazw, StringTable.CachedText553()).Value.Equals(przestrzenNazw))
			{
				yield return new ValidationError(31, null, StringTable.GetCachedText386(), przestrzenNazw, null, null, null, null);
			}
		}

		public string ResolveLocalId(bool version)
		{
			// The version suffix is added only when both version is true and a version is set. For
			// example, version=true with no version yields just namespace, separator and local id.
			// The timestamp text has one substring replaced before it is appended.
			return (!version || !wersjaId.HasValue) ? (przestrzenNazw + StringTable.GetCachedText364() + lokalnyId) : (przestrzenNazw + StringTable.GetCachedText364() + lokalnyId + StringTable.GetCachedText364() + GmlXmlExtensions.ToXmlDateTimeString(WersjaId).Replace(StringTable.GetCachedText363(), StringTable.GetCachedText366()));
		}

		public Identifier GetIdentifier(bool version)
		{
			return new Identifier(this, version);
		}

		public string GetXLinkTypeName(XLinkType? withHref = default(XLinkType?))
		{
			XLinkType? xLinkType = withHref;
			XLinkType xLinkType2 = XLinkType.simple;
			// Only an explicitly passed XLinkType.simple selects the versioned form. Null or any
			// other value gives the unversioned id.
			return (xLinkType.GetValueOrDefault() == xLinkType2 && xLinkType.HasValue) ? ResolveLocalId(true) : ResolveLocalId(false);
		}

		public XmlElement ToXmlElement(XmlDocument doc)
		{
			XmlElement xmlElement = doc.CreateElement(StringTable.GetCachedText028(), StringTable.CachedText539(), StringTable.GetCachedText029());
			GmlXmlExtensions.AppendGmlElement(xmlElement, StringTable.CachedText540(), lokalnyId, null, null, null, null, null);
			GmlXmlExtensions.AppendGmlElement(xmlElement, StringTable.CachedText541(), przestrzenNazw, null, null, null, null, null);
			// The version element is omitted when no version is set, mirroring the optional parse.
			if (wersjaId.HasValue)
			{
				GmlXmlExtensions.AppendGmlElement(xmlElement, StringTable.CachedText542(), wersjaId, null, null, null, null, null);
			}
			return xmlElement;
		}
	}
}

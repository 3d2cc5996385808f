/*
 * Supplies abstract bases for feature members, passing either a gmlId or a source XML element to
 * FeatureMember. OT_ObiektReferencyjny adds lists of outgoing and incoming references, and a way
 * to build XLink values from gmlId. It also appends an element carrying gmlId to the base XML
 * output.
 */
using App.Geometry;
using System.Collections.Generic;
using System.Xml;
using App.Localization;

namespace GMLLib2
{
	using GML;

	namespace BDOT500
	{
		public abstract class FeatureMemberBDOT500 : FeatureMember
		{
			public FeatureMemberBDOT500(string gmlId)
				: base(gmlId)
			{
			}

			public FeatureMemberBDOT500(XmlElement e)
				: base(e)
			{
			}
		}
		public abstract class OT_ObiektReferencyjny : FeatureMemberBDOT500, IGmlReferenceable, IGmlClassInfo, IGmlObject
		{
			public override string NazwaKlasy => StringTable.CachedText601();
			public List<IGmlReferenceable> OutgoingReferences => outgoingReferences;

			public List<IGmlReferenceable> IncomingReferences => incomingReferences;

			protected readonly List<IGmlReferenceable> outgoingReferences = new List<IGmlReferenceable>();

			protected readonly List<IGmlReferenceable> incomingReferences = new List<IGmlReferenceable>();

			public OT_ObiektReferencyjny(string gmlId)
				: base(gmlId)
			{
			}

			public OT_ObiektReferencyjny(XmlElement e)
				: base(e)
			{
			}

			/// <summary>
			/// The last 20 characters are cut only when the format is not simple and gmlId has a
			/// time marker. A null format counts as not simple. For example, a 30-character marked
			/// gmlId with no format yields its first 10 characters.
			/// </summary>
			public virtual string BuildXLinkValue(XLinkType? formatXLink = null)
			{
				if (formatXLink == XLinkType.simple || !gmlId.HasTimeMarker())
					return gmlId;
				return gmlId.Substring(0, gmlId.Length - 20);
			}
			public override XmlElement ToXmlElement(XmlDocument xmlDoc)
			{
				XmlElement xmlColl = base.ToXmlElement(xmlDoc);
				// This element is appended after the content produced by the base class.
				xmlColl.AppendGmlElement(StringTable.CachedText602(), null, StringTable.GetCachedText395(), gmlId);
				return xmlColl;
			}
		}
	}
}

using System.Xml;

namespace GMLLib2.GESUT {
	///<inheritdoc/>
	public abstract class FeatureMemberGESUT : GMLLib2.GML.FeatureMember {
		/// <inheritdoc/>
		public FeatureMemberGESUT(string Label) : base(Label) { }
		/// <inheritdoc/>
		public FeatureMemberGESUT(XmlElement el) : base(el) { }
	}
}

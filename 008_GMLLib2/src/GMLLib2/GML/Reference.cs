using System;
using System.Collections.Generic;
using System.Xml;
using App.Geometry;

namespace GMLLib2.GML
{
    /// <summary>
    /// What the feature collection needs of a reference to resolve it without knowing its types.
    /// </summary>
    public interface IReference
    {
        XLink XLink { get; }

        IGmlReferenceable Target { get; }

        Type TargetType { get; }

        /// <summary>
        /// Sets source and target and links both ends; false when target is not of TargetType.
        /// </summary>
        bool Resolve(IGmlReferenceable source, IGmlReferenceable target);

        void Detach();
    }

    /// <summary>
    /// A property that points from a source feature to a target feature through an xlink. It is
    /// read with only its xlink; TargetObject is filled when the collection resolves it. Linking
    /// adds the target to the source's OutgoingReferences and the source to the target's
    /// IncomingReferences; Detach removes both again.
    /// </summary>
    public class Reference<TSource, TTarget> : IReference where TSource : IGmlReferenceable where TTarget : IGmlReferenceable
    {
        private XLink xlink;
        private TSource sourceObject;
        private TTarget targetObject;
        private string title;
        private NilReason? nilReason;

        public XLink XLink { get => xlink; set => xlink = value; }

        public TSource SourceObject { get => sourceObject; set => sourceObject = value; }

        public TTarget TargetObject { get => targetObject; set => targetObject = value; }

        public string Title { get => title; set => title = value; }

        public NilReason? NilReason { get => nilReason; set => nilReason = value; }

        IGmlReferenceable IReference.Target => targetObject;

        Type IReference.TargetType => typeof(TTarget);

        /// <summary>
        /// Reads xlink:href, xlink:type, xlink:title and nilReason from the property element.
        /// </summary>
        public Reference(XmlElement element)
        {
            string href = element?.GetAttribute(GML.Href, GML.XLinkNamespace);
            XLinkType? type = Enum.TryParse(element?.GetAttribute(GML.Type, GML.XLinkNamespace), out XLinkType t) ? t : (XLinkType?)null;
            xlink = new XLink(string.IsNullOrEmpty(href) ? null : href, type);
            if (element != null && element.HasAttribute(GML.Title, GML.XLinkNamespace))
                title = element.GetAttribute(GML.Title, GML.XLinkNamespace);
            nilReason = element.ReadNilReason();
        }

        public Reference(XLink xlink, string title = null)
        {
            this.xlink = xlink;
            this.title = title;
        }

        /// <summary>
        /// A reference to an object already in memory. The href is the target's xlink value for
        /// the given link type; link true links both ends at once.
        /// </summary>
        public Reference(TSource source, TTarget target, XLinkType? type, string title, bool link)
        {
            sourceObject = source;
            targetObject = target;
            this.title = title;
            xlink = new XLink(target?.BuildXLinkValue(type), type);
            if (link)
                Link();
        }

        public bool Resolve(IGmlReferenceable source, IGmlReferenceable target)
        {
            if (!(target is TTarget typedTarget) || !(source is TSource typedSource))
                return false;
            Detach();
            sourceObject = typedSource;
            targetObject = typedTarget;
            Link();
            return true;
        }

        private void Link()
        {
            if (sourceObject == null || targetObject == null)
                return;
            if (!sourceObject.OutgoingReferences.Contains(targetObject))
                sourceObject.OutgoingReferences.Add(targetObject);
            if (!targetObject.IncomingReferences.Contains(sourceObject))
                targetObject.IncomingReferences.Add(sourceObject);
        }

        /// <summary>
        /// Removes the two back-links made when the reference was linked. The xlink and the
        /// objects stay, so the reference can still be written.
        /// </summary>
        public void Detach()
        {
            if (sourceObject == null || targetObject == null)
                return;
            sourceObject.OutgoingReferences.Remove(targetObject);
            targetObject.IncomingReferences.Remove(sourceObject);
        }

        public override string ToString() => xlink?.Href;
    }

    /// <summary>
    /// The references of one multi-valued property.
    /// </summary>
    public class ReferenceList<TSource, TTarget> : List<Reference<TSource, TTarget>> where TSource : IGmlReferenceable where TTarget : IGmlReferenceable
    {
        public ReferenceList()
        { }

        public ReferenceList(IEnumerable<Reference<TSource, TTarget>> references)
            : base(references)
        { }

        /// <summary>
        /// Detaches every reference before emptying the list.
        /// </summary>
        public new void Clear()
        {
            ForEach(r => r.Detach());
            base.Clear();
        }
    }
}

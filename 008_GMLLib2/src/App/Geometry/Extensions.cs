using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using App.Localization;
using GMLLib2.GML;

namespace App.Geometry
{
	/// <summary>
	/// Static class for storing the extension methods.
	/// </summary>
	public static class GmlXmlExtensions
	{
		#region Basic

		/// <summary>
		/// Determines whether the current string has a 'T' marker nine characters before its end.
		/// </summary>
		/// <param name="s">The string to check.</param>
		/// <returns><c>true</c> if the marker is present; otherwise, <c>false</c>.</returns>
		public static bool HasTimeMarker(this string s)
		{
			// Both null-conditional reads yield null for a null string, and comparing null with 20
			// or with 'T' is false, so null returns false. The marker counts only in a string long
			// enough to hold the 20-character version suffix that callers strip, so a shorter
			// string, such as a bare 19-character date and time, has none.
			return (s?.Length >= 20 && s?[s.Length - 9] == 'T');
		}

		/// <summary>
		/// Removes the last 20 characters of the current string if it has the marker; otherwise, returns the original string.
		/// </summary>
		/// <param name="s">The string to strip.</param>
		/// <returns>The shortened string if the marker is present; otherwise, the original string.</returns>
		public static string StripTimeMarker(this string s)
		{
			// The marker check proves Length >= 20. Example: a 25-character marked string keeps
			// its first 5 characters. A null string reaches the ternary and returns null unchanged.
			return s.HasTimeMarker() ? s.Substring(0, s.Length - 20) : s;
		}

		/// <summary>
		/// Adds a range of items to the end of the list if the collection is not null.
		/// </summary>
		/// <typeparam name="T">The type of elements in the list and collection.</typeparam>
		/// <param name="list">The list to add items to.</param>
		/// <param name="collection">The collection of items to add to the list.</param>
		public static void AddRangeIfNotNull<T>(this List<T> list, IEnumerable<T> collection)
		{
			if (collection != null) list.AddRange(collection);
		}

		#endregion

		#region Parsing

		/// <summary>
		/// Formats the current nullable DateTime value to a date string.
		/// </summary>
		/// <param name="t">The nullable DateTime to format.</param>
		/// <returns>The formatted date string; or the default text if null.</returns>
		public static string ToXmlDateString(this DateTime? t)
		{
			return t?.ToString(StringTable.GetCachedText002()) ?? StringTable.GetCachedText000();
		}

		/// <summary>
		/// Formats the current DateTime value to a date string.
		/// </summary>
		/// <param name="t">The DateTime to format.</param>
		/// <returns>The formatted date string.</returns>
		public static string ToXmlDate(this DateTime t)
		{
			return ((DateTime?)t).ToXmlDateString();
		}

		/// <summary>
		/// Formats the current nullable DateTime value to a date and time string with 'T' as separator.
		/// </summary>
		/// <param name="t">The nullable DateTime to format.</param>
		/// <returns>The formatted date and time string; or the default text if null.</returns>
		public static string ToXmlDateTimeString(this DateTime? t)
		{
			return t?.ToString(StringTable.GetCachedText003())?.Replace(' ', 'T') ?? StringTable.GetCachedText000();
		}

		/// <summary>
		/// Formats the current DateTime value to a date and time string with 'T' as separator.
		/// </summary>
		/// <param name="t">The DateTime to format.</param>
		/// <returns>The formatted date and time string.</returns>
		public static string ToXmlDateTimeValue(this DateTime t)
		{
			return ((DateTime?)t).ToXmlDateTimeString();
		}

		#endregion

		#region Eventhandling

		/// <summary>
		/// Raises the event with no custom event arguments.
		/// </summary>
		/// <param name="e">The EventHandler delegate to raise.</param>
		/// <param name="sender">The sender of the event.</param>
		public static void RaiseEvent(this EventHandler e, object sender)
		{
			if (e == null) return;

			e(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Raises the event with the specified custom event arguments.
		/// </summary>
		/// <typeparam name="T">The type of the event arguments.</typeparam>
		/// <param name="e">The EventHandler delegate to raise.</param>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="args">The custom event arguments.</param>
		public static void RaiseEvent<T>(this EventHandler<T> e, object sender, T args) where T : EventArgs
		{
			if (e == null) return;

			e(sender, args);
		}

		/// <summary>
		/// Raises the event with message event arguments.
		/// </summary>
		/// <typeparam name="T">The type of the message event arguments.</typeparam>
		/// <param name="e">The EventHandler delegate to raise.</param>
		/// <param name="text">The message text to include in the event arguments.</param>
		public static void RaiseEventWithMessage<T>(this EventHandler<T> e, string text) where T : ProgressEventArgs
		{
			// The arguments are built before the null check, so they are allocated even when there
			// are no subscribers.
			ProgressEventArgs args = new ProgressEventArgs(null, 1, 1, text);
			if (e == null) return;

			// The base-class instance is cast to T, so this throws InvalidCastException whenever T
			// is a subclass of ProgressEventArgs. The sender is always null.
			e(null, (T)args);
		}

		#endregion

		#region Xml

		/// <summary>
		/// Replaces the current element by a new element with the given name and namespace, moving all attributes and children.
		/// </summary>
		/// <param name="node">The node to rename.</param>
		/// <param name="name">The new qualified name.</param>
		/// <param name="namespaceUri">The new namespace URI.</param>
		/// <returns>The new element; or null if the node is not an element.</returns>
		public static XmlNode RenameElement(this XmlNode node, string name, string namespaceUri)
		{
			// Comments, text and other non-element nodes are left untouched, and null is returned.
			if (node.NodeType != XmlNodeType.Element) return null;

			XmlElement oldElement = (XmlElement)node;
			XmlElement newElement = node.OwnerDocument.CreateElement(name, namespaceUri);
			while (oldElement.HasAttributes) newElement.SetAttributeNode(oldElement.RemoveAttributeNode(oldElement.Attributes[0]));
			while (oldElement.HasChildNodes) newElement.AppendChild(oldElement.FirstChild);
			// A detached node has no parent, so the new element is returned without being inserted
			// anywhere.
			oldElement.ParentNode?.ReplaceChild(newElement, oldElement);
			return newElement;
		}

		/// <summary>
		/// Removes the elements with the given tag name from the current element.
		/// </summary>
		/// <param name="element">The element to remove from.</param>
		/// <param name="name">The tag name of the elements to remove.</param>
		public static void RemoveElementsByName(this XmlElement element, string name)
		{
			XmlNodeList nodes = element.GetElementsByTagName(name);
			foreach (XmlNode node in nodes)
			{
				// Each match is removed from its own parent, so descendants at any depth are removed.
				node.ParentNode.RemoveChild(node);
				// The live XmlNodeList shifts when a node is removed, so only the first match is
				// removed per pass, and the method recurses until none remain. Each pass re-runs
				// the tag search, so n matches cost n nested calls.
				break;
			}
			if (element.GetElementsByTagName(name).Count > 0) element.RemoveElementsByName(name);
		}

		/// <summary>
		/// Copies the text and the child elements of the source element into the current element.
		/// </summary>
		/// <param name="target">The element to copy into.</param>
		/// <param name="source">The element to copy from.</param>
		public static void CopyChildrenFrom(this XmlElement target, XmlElement source)
		{
			XmlDocument doc = target.OwnerDocument;
			foreach (XmlNode child in source.ChildNodes)
			{
				// Each text child overwrites the whole InnerText of the target, which also drops
				// any children already appended; only the last text node survives, and mixed
				// content loses its order.
				if (child.NodeType == XmlNodeType.Text) target.InnerText = child.Value;
				if (child.NodeType == XmlNodeType.Element)
				{
					XmlElement copy = doc.CreateElement(child.Prefix, child.LocalName, child.NamespaceURI);
					foreach (XmlAttribute attribute in child.Attributes)
					{
						// Attributes with this prefix are skipped rather than copied as ordinary
						// attributes.
						if (attribute.Prefix != StringTable.GetCachedText004())
						{
							XmlAttribute attributeCopy = doc.CreateAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI);
							attributeCopy.Value = attribute.Value;
							copy.Attributes.Append(attributeCopy);
						}
					}
					// Recursion copies nested text and elements at every depth. Node types other
					// than text and element, such as CDATA or comments, are dropped.
					copy.CopyChildrenFrom((XmlElement)child);
					target.AppendChild(copy);
				}
			}
		}

		/// <summary>
		/// Appends a copy of the source element to the current element.
		/// </summary>
		/// <param name="target">The element to append to.</param>
		/// <param name="source">The element to copy.</param>
		public static void AppendCopyOf(this XmlElement target, XmlElement source)
		{
			XmlDocument doc = target.OwnerDocument;
			XmlElement copy = doc.CreateElement(source.Prefix, source.LocalName, source.NamespaceURI);
			// The new element has no attributes yet, so this removal finds nothing to remove.
			copy.Attributes.RemoveNamedItem(StringTable.GetCachedText004());
			foreach (XmlAttribute attribute in source.Attributes)
			{
				if (attribute.Prefix != StringTable.GetCachedText004())
				{
					XmlAttribute attributeCopy = doc.CreateAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI);
					attributeCopy.Value = attribute.Value;
					copy.Attributes.Append(attributeCopy);
				}
			}
			copy.CopyChildrenFrom(source);
			target.AppendChild(copy);
		}

		/// <summary>
		/// Appends a new element with the given value, up to two attributes and an optional nil reason.
		/// </summary>
		/// <param name="parent">The element to append to.</param>
		/// <param name="name">The qualified name of the new element.</param>
		/// <param name="value">The value of the new element.</param>
		/// <param name="attributeName1">The name of the first attribute.</param>
		/// <param name="attributeValue1">The value of the first attribute.</param>
		/// <param name="attributeName2">The name of the second attribute.</param>
		/// <param name="attributeValue2">The value of the second attribute.</param>
		/// <param name="nilReason">The nil reason; when set, the value is left out.</param>
		/// <returns>The new element.</returns>
		public static XmlElement AppendGmlElement(this XmlElement parent, string name, object value, string attributeName1 = null, string attributeValue1 = null, string attributeName2 = null, string attributeValue2 = null, NilReason? nilReason = null)
		{
			XmlDocument doc = parent.OwnerDocument;
			// When a nil reason is set, any value passed in is discarded, so the element holds
			// only attributes.
			if (nilReason.HasValue) value = null;
			string namespaceUri = NamespaceResolver.NamespaceOf(name);
			XmlElement element = doc.CreateElement(name, namespaceUri);

			if (value != null)
			{
				IXmlExportable exportable = value as IXmlExportable;
				Measure measure = value as Measure;
				XmlElement xmlValue = value as XmlElement;

				// Exportable values are tested first, so a type that is both exportable and a
				// Measure is written through ToXmlElement.
				if (exportable != null) element.AppendChild(exportable.ToXmlElement(doc));
				else if (value is Enum) element.InnerText = ((int)value).ToString();
				else if (value is DateTime) element.InnerText = ((DateTime)value).ToXmlDateTimeValue();
				else if (value is bool) element.InnerText = value.ToString().ToLower();
				else if (value is double || value is decimal) element.InnerText = value.ToString().Replace(',', '.');
				else if (measure != null)
				{
					element.InnerText = value.ToString().Replace(',', '.');
					// The unit attribute is written only when Uom has a value.
					if (measure.Uom.HasValue)
					{
						XmlAttribute uom = doc.CreateAttribute(StringTable.GetCachedText005());
						uom.InnerText = measure.Uom.ToString();
						element.Attributes.Append(uom);
					}
				}
				else if (xmlValue != null) element.AppendCopyOf(xmlValue);
				else element.InnerText = value.ToString();
			}

			// An attribute is written only when both its name and a non-empty value are given, so
			// an empty value leaves the attribute out instead of writing it empty.
			if (attributeName1 != null && !string.IsNullOrEmpty(attributeValue1))
			{
				string attributeNamespace = NamespaceResolver.NamespaceOf(attributeName1);
				XmlAttribute attribute = doc.CreateAttribute(attributeName1, attributeNamespace);
				attribute.InnerText = attributeValue1;
				element.Attributes.Append(attribute);
			}

			if (attributeName2 != null && !string.IsNullOrEmpty(attributeValue2))
			{
				string attributeNamespace = NamespaceResolver.NamespaceOf(attributeName2);
				XmlAttribute attribute = doc.CreateAttribute(attributeName2, attributeNamespace);
				attribute.InnerText = attributeValue2;
				element.Attributes.Append(attribute);
			}

			if (nilReason.HasValue)
			{
				string nilNamespace = NamespaceResolver.NamespaceOf(StringTable.GetCachedText006());
				XmlAttribute nil = doc.CreateAttribute(StringTable.GetCachedText006(), nilNamespace);
				nil.InnerText = StringTable.GetCachedText007();
				element.Attributes.Append(nil);
				XmlAttribute reason = doc.CreateAttribute(StringTable.GetCachedText008());
				reason.InnerText = nilReason.ToString();
				element.Attributes.Append(reason);
			}

			parent.AppendChild(element);
			return element;
		}

		/// <summary>
		/// Appends a new element holding a link to the referenced object.
		/// </summary>
		/// <typeparam name="TSource">The type of the referencing object.</typeparam>
		/// <typeparam name="TTarget">The type of the referenced object.</typeparam>
		/// <param name="parent">The element to append to.</param>
		/// <param name="name">The qualified name of the new element.</param>
		/// <param name="reference">The reference to write.</param>
		/// <param name="nilReason">The nil reason.</param>
		/// <returns>The new element.</returns>
		public static XmlElement AppendReference<TSource, TTarget>(this XmlElement parent, string name, Reference<TSource, TTarget> reference, NilReason? nilReason = null) where TSource : IGmlReferenceable where TTarget : IGmlReferenceable
		{
			string href = reference?.XLink?.Href;
			IGmlElement target = null;
			// The casts go through object because TTarget is a generic type with no conversion to
			// IGmlElement.
			if (reference != null) target = (object)reference.TargetObject as IGmlElement;
			// A resolved target object overrides the stored href, so the link follows the object.
			if (target != null) href = target.IdIIP.GetXLinkTypeName(reference?.XLink?.Type);

			// A simple link writes the link type together with the href; any other type writes
			// only the href.
			if (reference != null && reference.XLink?.Type == XLinkType.simple)
				return parent.AppendGmlElement(name, null, StringTable.GetCachedText009(), XLinkType.simple.ToString(), StringTable.GetCachedText010(), href, nilReason);
			else
				return parent.AppendGmlElement(name, null, StringTable.GetCachedText010(), href, null, null, nilReason);
		}

		/// <summary>
		/// Adds an attribute with the given name and value to the current element.
		/// </summary>
		/// <param name="element">The element to add the attribute to.</param>
		/// <param name="name">The qualified name of the attribute.</param>
		/// <param name="value">The value of the attribute.</param>
		public static void AddAttribute(this XmlElement element, string name, string value)
		{
			string namespaceUri = NamespaceResolver.NamespaceOf(name);
			XmlAttribute attribute = element.OwnerDocument.CreateAttribute(name, namespaceUri);
			attribute.InnerText = value;
			element.Attributes.Append(attribute);
		}

		/// <summary>
		/// Returns the current element as indented XML text with the namespace declarations added.
		/// </summary>
		/// <param name="element">The element to write.</param>
		/// <returns>The indented XML text.</returns>
		public static string ToPrettyXmlString(this XmlElement element)
		{
			string result;
			XmlDocument doc = new XmlDocument();
			// Importing into a fresh document leaves the caller's element and its document
			// unchanged.
			XmlNode node = doc.ImportNode(element, true);

			XmlAttribute ns1 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText011(), StringTable.GetCachedText012());
			ns1.Value = StringTable.GetCachedText013();
			XmlAttribute ns2 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText014(), StringTable.GetCachedText012());
			ns2.Value = StringTable.GetCachedText015();
			XmlAttribute ns3 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText016(), StringTable.GetCachedText012());
			ns3.Value = StringTable.GetCachedText017();
			XmlAttribute ns4 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText018(), StringTable.GetCachedText012());
			ns4.Value = StringTable.GetCachedText019();
			XmlAttribute ns5 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText020(), StringTable.GetCachedText012());
			ns5.Value = StringTable.GetCachedText021();
			XmlAttribute ns6 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText022(), StringTable.GetCachedText012());
			ns6.Value = StringTable.GetCachedText023();
			XmlAttribute ns7 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText024(), StringTable.GetCachedText012());
			ns7.Value = StringTable.GetCachedText025();
			XmlAttribute ns8 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText026(), StringTable.GetCachedText012());
			ns8.Value = StringTable.GetCachedText027();
			XmlAttribute ns9 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText028(), StringTable.GetCachedText012());
			ns9.Value = StringTable.GetCachedText029();
			XmlAttribute ns10 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText030(), StringTable.GetCachedText012());
			ns10.Value = StringTable.GetCachedText031();
			XmlAttribute ns11 = doc.CreateAttribute(StringTable.GetCachedText004(), StringTable.GetCachedText032(), StringTable.GetCachedText012());
			ns11.Value = StringTable.GetCachedText033();

			// The fixed namespace declarations are put on the imported root so the printed text
			// carries them.
			node.Attributes.Append(ns1);
			node.Attributes.Append(ns2);
			node.Attributes.Append(ns3);
			node.Attributes.Append(ns4);
			node.Attributes.Append(ns5);
			node.Attributes.Append(ns6);
			node.Attributes.Append(ns7);
			node.Attributes.Append(ns8);
			node.Attributes.Append(ns9);
			node.Attributes.Append(ns10);
			node.Attributes.Append(ns11);
			doc.AppendChild(node);

			using (StringWriter stringWriter = new StringWriter())
			{
				using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
				{
					xmlWriter.Formatting = Formatting.Indented;
					doc.WriteTo(xmlWriter);
					// The writer is read before it is disposed. Without an explicit Flush, any
					// text still buffered in XmlTextWriter at that moment may be missing from the
					// result.
					result = stringWriter.ToString();
				}
			}
			return result.Replace(StringTable.GetCachedText034(), StringTable.GetCachedText000());
		}

		/// <summary>
		/// Parses the inner text of the current element as an enum value.
		/// </summary>
		/// <typeparam name="T">The enum type.</typeparam>
		/// <param name="element">The element to read.</param>
		/// <returns>The enum value; or null if it cannot be parsed.</returns>
		public static T? ParseEnumValue<T>(this XmlElement element) where T : struct
		{
			T value;
			// Enum.TryParse also accepts numeric text, including numbers with no defined member. A
			// null element gives null text, which fails the parse and returns null.
			if (Enum.TryParse<T>(element?.InnerText, out value)) return value;
			else return null;
		}

		/// <summary>
		/// Returns the inner text of the current element, or an empty string.
		/// </summary>
		public static string InnerTextOrEmpty(this XmlElement element)
		{
			return string.IsNullOrEmpty(element?.InnerText) ? string.Empty : element.InnerText;
		}

		/// <summary>
		/// Parses the inner text of the current element as an integer.
		/// </summary>
		public static int? InnerTextAsInt(this XmlElement element)
		{
			int value;
			// NumberStyles.Any with the invariant culture accepts a leading sign, thousands
			// separators, currency symbols and surrounding spaces. Overflowing text fails the
			// parse and returns null.
			if (int.TryParse(element?.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out value)) return value;
			else return null;
		}

		/// <summary>
		/// Parses the inner text of the current element as a long.
		/// </summary>
		public static long? InnerTextAsLong(this XmlElement element)
		{
			long value;
			if (long.TryParse(element?.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out value)) return value;
			else return null;
		}

		/// <summary>
		/// Parses the inner text of the current element as a double.
		/// </summary>
		public static double? InnerTextAsDouble(this XmlElement element)
		{
			double value;
			if (double.TryParse(element?.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out value)) return value;
			else return null;
		}

		/// <summary>
		/// Parses the inner text of the current element as a DateTime, accepting 'T' as separator.
		/// </summary>
		public static DateTime? InnerTextAsDateTime(this XmlElement element)
		{
			DateTime value;
			// The null-conditional stops only at element, so an element whose InnerText is null is
			// not guarded. 'T' is swapped for a space so DateTime.TryParse sees the same shape
			// that ToXmlDateTimeString replaced. Every 'T' in the text is replaced, not just the
			// separator. Parsing follows the current culture.
			if (DateTime.TryParse(element?.InnerText.Replace('T', ' '), out value)) return value;
			else return null;
		}

		/// <summary>
		/// Parses the inner text of the current element as a boolean.
		/// </summary>
		public static bool? InnerTextAsBool(this XmlElement element)
		{
			bool value;
			if (bool.TryParse(element?.InnerText, out value)) return value;
			else return null;
		}

		/// <summary>
		/// Reads the nil reason attribute of the current element.
		/// </summary>
		public static NilReason? ReadNilReason(this XmlElement element)
		{
			// A missing attribute and a value that is not a NilReason name both return null.
			if (element?.Attributes[StringTable.GetCachedText008()] != null)
			{
				NilReason value;
				if (Enum.TryParse<NilReason>(element.Attributes[StringTable.GetCachedText008()].Value, out value)) return value;
			}
			return null;
		}

		/// <summary>
		/// Returns the value of the named attribute of the current element.
		/// </summary>
		public static string GetAttributeValue(this XmlElement element, string name)
		{
			return element?.Attributes[name]?.Value;
		}

		/// <summary>
		/// Parses the named attribute of the current element as an integer.
		/// </summary>
		public static int? GetAttributeAsInt(this XmlElement element, string name)
		{
			if (element?.Attributes[name] != null)
			{
				int value;
				if (int.TryParse(element.Attributes[name].Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value)) return value;
			}
			return null;
		}

		/// <summary>
		/// Parses the named attribute of the current element as a long.
		/// </summary>
		public static long? GetAttributeAsLong(this XmlElement element, string name)
		{
			if (element?.Attributes[name] != null)
			{
				long value;
				if (long.TryParse(element.Attributes[name].Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value)) return value;
			}
			return null;
		}

		/// <summary>
		/// Parses the named attribute of the current element as a double.
		/// </summary>
		public static double? GetAttributeAsDouble(this XmlElement element, string name)
		{
			if (element?.Attributes[name] != null)
			{
				double value;
				if (double.TryParse(element.Attributes[name].Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value)) return value;
			}
			return null;
		}

		/// <summary>
		/// Parses the named attribute of the current element as a boolean.
		/// </summary>
		public static bool? GetAttributeAsBool(this XmlElement element, string name)
		{
			if (element?.Attributes[name] != null)
			{
				bool value;
				if (bool.TryParse(element.Attributes[name].Value, out value)) return value;
			}
			return null;
		}

		/// <summary>
		/// Parses the named attribute of the current element as a DateTime.
		/// </summary>
		public static DateTime? GetAttributeAsDateTime(this XmlElement element, string name)
		{
			if (element?.Attributes[name] != null)
			{
				DateTime value;
				// Unlike the element reader, no 'T' is replaced here, and parsing follows the
				// current culture.
				if (DateTime.TryParse(element.Attributes[name].Value, out value)) return value;
			}
			return null;
		}

		/// <summary>
		/// Parses the named attribute of the current element as an enum value.
		/// </summary>
		public static T? GetAttributeAsEnum<T>(this XmlElement element, string name) where T : struct
		{
			if (element?.Attributes[name] != null)
			{
				T value;
				if (Enum.TryParse<T>(element.Attributes[name].Value, out value)) return value;
			}
			return null;
		}

		#endregion
	}

	/// <summary>
	/// An event argument used for features added/removed from a GMLDocument.
	/// </summary>
	public class FeatureChangesEventArgs : EventArgs
	{
		/// <summary>
		/// Gets or sets the features that were added.
		/// </summary>
		public IEnumerable<IGmlClassInfo> AddedFeatures { get; set; } = null;

		/// <summary>
		/// Gets or sets the features that were removed.
		/// </summary>
		public IEnumerable<IGmlClassInfo> RemovedFeatures { get; set; } = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="FeatureChangesEventArgs"/> class.
		/// </summary>
		public FeatureChangesEventArgs()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FeatureChangesEventArgs"/> class.
		/// </summary>
		/// <param name="AddedFeatures">The features that were added.</param>
		/// <param name="RemovedFeatures">The features that were removed.</param>
		public FeatureChangesEventArgs(IEnumerable<IGmlClassInfo> AddedFeatures = null, IEnumerable<IGmlClassInfo> RemovedFeatures = null)
		{
			// The parameters share the property names, so this. is required to assign the
			// properties instead of the parameters. Passing null leaves a property null.
			this.AddedFeatures = AddedFeatures;
			this.RemovedFeatures = RemovedFeatures;
		}
	}
}

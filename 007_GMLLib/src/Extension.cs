/*
 * Static helpers for writing GML-style XML and reading it back, plus a few small event,
 * collection, UI-thread and string utilities. On the writing side, AppendXmlElement looks up each
 * element's and attribute's namespace from its prefix through GetNameSpace, writes the value
 * according to its runtime type, and copies XmlElement values into the target document through
 * ImportElement and ImportChildNodes. On the reading side, the Get*FromXml methods follow one
 * pattern: empty text sends them to GetNilReasonAttributeFromXml, and every problem is added to
 * the caller's list of Blad entries instead of being thrown. GetEnumByValueFromXml and
 * GetEnumByNameFromXml build on GetStringFromXml, and the GetXByAttribute methods read the
 * EnumAttribute placed on enum members. The class keeps no state, so the only thing calls share is
 * the XmlDocument and error list the caller passes in.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace GMLLib
{
    public static class Extension
    {
        /// <summary>
        /// Raises the event with EventArgs.Empty. When the delegate is null (no subscribers), the
        /// call does nothing. Because the delegate arrives as a parameter, the null check and the
        /// call see the same invocation list.
        /// </summary>
        public static void Fire(this EventHandler eventHandler, object sender)
        {
            if (eventHandler == null) return;
            eventHandler(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Generic form that passes the caller's own event arguments through unchanged. Like the
        /// plain form, it does nothing when there are no subscribers.
        /// </summary>
        public static void Fire<T>(this EventHandler<T> eventHandler, object sender, T e)
            where T : EventArgs
        {
            if (eventHandler == null) return;
            eventHandler(sender, e);
        }

        /// <summary>
        /// Maps a qualified name to a namespace URI by its prefix, including the colon. For
        /// example, "egb:Dzialka" gives the egb URN and "xlink:href" gives the XLink namespace.
        /// Every tested prefix ends in a colon, so none can shadow another and the order of the
        /// checks does not matter. A name with no listed prefix, such as "uom" or "nilReason",
        /// yields null, which CreateElement and CreateAttribute treat as no namespace.
        /// </summary>
        public static string GetNameSpace(string name)
        {
            if (name.StartsWith("egb:"))
                return "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0";

            if (name.StartsWith("bt:"))
                return "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0";

            if (name.StartsWith("ges:"))
                return "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0";

            if (name.StartsWith("bdz:"))
                return "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0";

            if (name.StartsWith("os:"))
                return "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0";

            if (name.StartsWith("rcw:"))
                return "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0";

            if (name.StartsWith("gml:"))
                return "http://www.opengis.net/gml/3.2";

            if (name.StartsWith("gss:"))
                return "http://www.isotc211.org/2005/gss";

            if (name.StartsWith("gts:"))
                return "http://www.isotc211.org/2005/gts";

            if (name.StartsWith("gsr:"))
                return "http://www.isotc211.org/2005/gsr";

            if (name.StartsWith("xsi:"))
                return "http://www.w3.org/2001/XMLSchema-instance";

            if (name.StartsWith("gco:"))
                return "http://www.isotc211.org/2005/gco";

            if (name.StartsWith("gmd:"))
                return "http://www.isotc211.org/2005/gmd";

            if (name.StartsWith("xlink:"))
                return "http://www.w3.org/1999/xlink";

            return null; //nie nalezy do zadnej przestrzeni nazw
        }

        /// <summary>
        /// Deep-copies the children of xmlElement2 into xmlElement by rebuilding each one in
        /// xmlElement's owner document. This is needed because XmlDocument refuses to append nodes
        /// that belong to another document. Only text and element children are handled, so
        /// comments, CDATA and whitespace nodes are dropped.
        /// </summary>
        public static void ImportChildNodes(this XmlElement xmlElement, XmlElement xmlElement2)
        {
            XmlDocument xmlDocument = xmlElement.OwnerDocument;
            foreach (XmlNode xmlChildNode in xmlElement2.ChildNodes)
            {
                // Setting InnerText replaces whatever children xmlElement already holds with this
                // one text node. If there are several text nodes, the last one is what remains.
                if (xmlChildNode.NodeType == XmlNodeType.Text)
                    xmlElement.InnerText = xmlChildNode.Value;
                if (xmlChildNode.NodeType == XmlNodeType.Element)
                {
                    // Creating the element with its prefix, local name and namespace URI keeps the
                    // qualified name intact in the new document.
                    XmlElement xmlChildElement = xmlDocument.CreateElement(xmlChildNode.Prefix, xmlChildNode.LocalName, xmlChildNode.NamespaceURI);

                    foreach (XmlAttribute xmlChildAttribute in xmlChildNode.Attributes)
                    {
                        // Attributes prefixed "xmlns" are namespace declarations and are not
                        // copied. The namespaces travel with the prefix and URI given to each
                        // created node instead.
                        if (xmlChildAttribute.Prefix != "xmlns")
                        {
                            XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(xmlChildAttribute.Prefix, xmlChildAttribute.LocalName, xmlChildAttribute.NamespaceURI);
                            xmlAttribute.Value = xmlChildAttribute.Value;
                            xmlChildElement.Attributes.Append(xmlAttribute);
                        }
                    }

                    // The copy is filled recursively while it is still detached and is appended
                    // only afterwards, so children keep their original order at every depth.
                    ImportChildNodes(xmlChildElement, (XmlElement)xmlChildNode);
                    xmlElement.AppendChild(xmlChildElement);
                }

            }
        }

        /// <summary>
        /// Unlike ImportChildNodes, this copies xmlElement2 itself (its name, attributes and whole
        /// subtree) and adds the copy as the last child of xmlElement.
        /// </summary>
        public static void ImportElement(this XmlElement xmlElement, XmlElement xmlElement2)
        {
            XmlDocument xmlDocument = xmlElement.OwnerDocument;
            XmlElement xmlElement3 = xmlDocument.CreateElement(xmlElement2.Prefix, xmlElement2.LocalName, xmlElement2.NamespaceURI);

            xmlElement3.Attributes.RemoveNamedItem("xmlns");

            foreach (XmlAttribute xmlAttribute2 in xmlElement2.Attributes)
                if (xmlAttribute2.Prefix != "xmlns")
                {
                    XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(xmlAttribute2.Prefix, xmlAttribute2.LocalName, xmlAttribute2.NamespaceURI);
                    xmlAttribute.Value = xmlAttribute2.Value;
                    xmlElement3.Attributes.Append(xmlAttribute);
                }

            // Passes the new copy as the target and the source element as the origin, so the
            // source's children end up beneath the copy.
            ImportChildNodes(xmlElement3, xmlElement2);
            xmlElement.AppendChild(xmlElement3);
        }

        /// <summary>
        /// Builds one child element under xmlElement and returns it so callers can keep adding to
        /// it. The steps run in a fixed order: resolve the alias parameters, let nilReason clear
        /// the value, create the element in the namespace of its prefix, write the value by type,
        /// add up to two optional attributes, add the nil attributes, then append the element.
        /// </summary>
        public static XmlElement AppendXmlElement(this XmlElement xmlElement, string name, object value = null, string attribute1Name = null, 
            string attribute1Value = null, string attribute2Name = null, string attribute2Value = null, NilReason? nilReason = null, 
            bool migrateMode = false, string href = null, string xlinkHref = null, object xml = null, bool omitMigrateRemark = false, bool migrateExternalRef = false)
        {
            XmlDocument xmlDocument = xmlElement.OwnerDocument;

            // The later parameter names are other spellings used by some callers: href and
            // xlinkHref give the xlink:href attribute, xml the value, and the two migrate flags
            // write the value's own references as read from the file.
            if (attribute1Name == null && (href ?? xlinkHref) != null) { attribute1Name = "xlink:href"; attribute1Value = href ?? xlinkHref; }
            // A value passed under the name xml is used only when value itself is null.
            if (value == null) value = xml;
            // Either flag turns on migrateMode, which is passed on to IToXml.ToXml further down.
            if (omitMigrateRemark || migrateExternalRef) migrateMode = true;

            // A nil reason always wins over any value, so the element stays empty and carries
            // xsi:nil instead.
            if (nilReason != null)
                value = null;

            string ns = GetNameSpace(name);
            // For an unprefixed name, ns is null and the element is created with no namespace.
            XmlElement node = xmlDocument.CreateElement(name, ns);

            if (value != null)
            {
                // The order of these checks decides how the value is written. An IToXml value
                // serializes itself as a child node; every other type becomes text, or a copied
                // subtree for an XmlElement. Anything that matches no case is written with
                // ToString().
                if (value is IToXml)
                    node.AppendChild(((IToXml)value).ToXml(xmlDocument, migrateMode));
                else if (value is Enum)
                    node.InnerText = ((Int32)value).ToString();
                else if (value is DateTime)
                    node.InnerText = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss").Replace(' ', 'T');
                else if (value is bool)
                    node.InnerText = value.ToString().ToLower();
                else if (value is double || value is decimal)
                    node.InnerText = value.ToString().Replace(',', '.');
                else if (value is MeasureType measureType)
                {
                    node.InnerText = value.ToString().Replace(',', '.');

                    // The uom attribute is written only when a unit is set. Its text is the unit
                    // member's EnumAttribute value, or the member name when the member has no
                    // attribute.
                    if (measureType.Uom != null)
                    {
                        // "uom" has no prefix, so GetNameSpace returns null and the attribute is
                        // created with no namespace.
                        string nsUom = GetNameSpace("uom");
                        XmlAttribute xmlAttribute = xmlDocument.CreateAttribute("uom", nsUom);
                        xmlAttribute.InnerText = GetValueByAttribute((Enum)measureType.Uom);
                        node.Attributes.Append(xmlAttribute);
                    }
                }
                else if (value is XmlElement)
                    ImportElement(node, (XmlElement)value);
                else
                    node.InnerText = value.ToString();
            }

            // An attribute is skipped when its name is null or its value is null or empty. This
            // lets callers pass optional values without checking them first. The namespace again
            // comes from the attribute's prefix.
            if (attribute1Name != null && !string.IsNullOrEmpty(attribute1Value))
            {
                string ns1 = GetNameSpace(attribute1Name);

                XmlAttribute xmlAttribute1 = xmlDocument.CreateAttribute(attribute1Name, ns1);
                xmlAttribute1.InnerText = attribute1Value;
                node.Attributes.Append(xmlAttribute1);
            }
            if (attribute2Name != null && !string.IsNullOrEmpty(attribute2Value))
            {
                string ns2 = GetNameSpace(attribute2Name);

                XmlAttribute xmlAttribute2 = xmlDocument.CreateAttribute(attribute2Name, ns2);
                xmlAttribute2.InnerText = attribute2Value;
                node.Attributes.Append(xmlAttribute2);
            }

            // xsi:nil gets the XML Schema instance namespace through its prefix. nilReason is
            // created unqualified and holds the enum member's name, which is the form
            // GetNilReasonAttributeFromXml parses back.
            if (nilReason != null)
            {
                string nsNil = GetNameSpace("xsi:nil");
                XmlAttribute xmlAttribute1 = xmlDocument.CreateAttribute("xsi:nil", nsNil);
                xmlAttribute1.InnerText = "true";
                node.Attributes.Append(xmlAttribute1);

                XmlAttribute xmlAttribute2 = xmlDocument.CreateAttribute("nilReason");
                xmlAttribute2.InnerText = nilReason.ToString();
                node.Attributes.Append(xmlAttribute2);
            }

            // The element is appended only after it is fully built, so the parent never holds a
            // half-filled child.
            xmlElement.AppendChild(node);

            return node;
        }

        /// <summary>
        /// Forms that give the nil reason earlier, in place of an attribute name or value.
        /// </summary>
        public static XmlElement AppendXmlElement(this XmlElement xmlElement, string name, object value, NilReason? nilReason)
        {
            // Positional call into the full overload with both attribute slots set to null.
            return xmlElement.AppendXmlElement(name, value, null, null, null, null, nilReason);
        }

        public static XmlElement AppendXmlElement(this XmlElement xmlElement, string name, object value, string attribute1Name, NilReason? nilReason)
        {
            return xmlElement.AppendXmlElement(name, value, attribute1Name, null, null, null, nilReason);
        }

        public static XmlElement AppendXmlElement(this XmlElement xmlElement, string name, object value, string attribute1Name, string attribute1Value, string attribute2Name, NilReason? nilReason)
        {
            return xmlElement.AppendXmlElement(name, value, attribute1Name, attribute1Value, attribute2Name, null, nilReason);
        }

        /// <summary>
        /// XmlNode names cannot be changed, so this builds a new element with the new name, moves
        /// every attribute and child onto it, and swaps it into the old element's place. The old
        /// element is left empty and detached, so callers must continue with the returned element.
        /// Any node that is not an element is left alone and null is returned.
        /// </summary>
        public static XmlElement RenameNode(this XmlNode node, string strQualifiedName, string strNamespaceURI)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                XmlElement elem = (XmlElement)node;
                XmlElement newElement = node.OwnerDocument.CreateElement(strQualifiedName, strNamespaceURI);

                while (elem.HasAttributes)
                {
                    // Each attribute is removed from the old element before it is set on the new
                    // one, because an attribute can belong to only one element. Index 0 is taken
                    // on every pass because each removal shifts the rest down.
                    newElement.SetAttributeNode(elem.RemoveAttributeNode(elem.Attributes[0]));
                }

                while (elem.HasChildNodes)
                {
                    // AppendChild detaches the node from its current parent first, so FirstChild
                    // moves on each time and the loop ends once the old element is empty.
                    newElement.AppendChild(elem.FirstChild);
                }

                // A detached element has no parent to update and is simply returned in its new
                // form.
                if (elem.ParentNode != null)
                {
                    elem.ParentNode.ReplaceChild(newElement, elem);
                }

                return newElement;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Form that names the node to rename again as its first argument.
        /// </summary>
        public static XmlElement RenameNode(this XmlNode node, XmlNode renamedNode, string strQualifiedName, string strNamespaceURI)
        {
            // The node the method is called on is not used; only renamedNode is renamed, and the
            // result is returned.
            return renamedNode.RenameNode(strQualifiedName, strNamespaceURI);
        }

        /// <summary>
        /// Serializes a copy of the element as an indented standalone string. The element is
        /// imported into a fresh document, and its root gets xmlns declarations for the known
        /// prefixes so that descendants using them rely on the root instead of each carrying its
        /// own declaration. That run of declarations is then cut out of the finished text.
        /// </summary>
        public static string ToXml(this XmlElement xmlElement)
        {
            string xml;
            XmlDocument xmlDocument = new XmlDocument();

            // A deep import copies the whole subtree, so the caller's element and document are not
            // changed.
            XmlNode xmlNode = xmlDocument.ImportNode(xmlElement, true);

            XmlAttribute xmlAttribute1 = xmlDocument.CreateAttribute("xmlns", "gss", "http://www.w3.org/2000/xmlns/");
            xmlAttribute1.Value = "http://www.isotc211.org/2005/gss";

            XmlAttribute xmlAttribute2 = xmlDocument.CreateAttribute("xmlns", "bt", "http://www.w3.org/2000/xmlns/");
            xmlAttribute2.Value = "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0";

            XmlAttribute xmlAttribute3 = xmlDocument.CreateAttribute("xmlns", "gts", "http://www.w3.org/2000/xmlns/");
            xmlAttribute3.Value = "http://www.isotc211.org/2005/gts";

            XmlAttribute xmlAttribute4 = xmlDocument.CreateAttribute("xmlns", "gsr", "http://www.w3.org/2000/xmlns/");
            xmlAttribute4.Value = "http://www.isotc211.org/2005/gsr";

            XmlAttribute xmlAttribute5 = xmlDocument.CreateAttribute("xmlns", "xsi", "http://www.w3.org/2000/xmlns/");
            xmlAttribute5.Value = "http://www.w3.org/2001/XMLSchema-instance";

            XmlAttribute xmlAttribute6 = xmlDocument.CreateAttribute("xmlns", "gco", "http://www.w3.org/2000/xmlns/");
            xmlAttribute6.Value = "http://www.isotc211.org/2005/gco";

            XmlAttribute xmlAttribute7 = xmlDocument.CreateAttribute("xmlns", "gmd", "http://www.w3.org/2000/xmlns/");
            xmlAttribute7.Value = "http://www.isotc211.org/2005/gmd";

            XmlAttribute xmlAttribute8 = xmlDocument.CreateAttribute("xmlns", "xlink", "http://www.w3.org/2000/xmlns/");
            xmlAttribute8.Value = "http://www.w3.org/1999/xlink";

            XmlAttribute xmlAttribute9 = xmlDocument.CreateAttribute("xmlns", "gml", "http://www.w3.org/2000/xmlns/");
            xmlAttribute9.Value = "http://www.opengis.net/gml/3.2";

            XmlAttribute xmlAttribute10 = xmlDocument.CreateAttribute("xmlns", "egb", "http://www.w3.org/2000/xmlns/");
            xmlAttribute10.Value = "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0";

            XmlAttribute xmlAttribute11 = xmlDocument.CreateAttribute("xmlns", "ges", "http://www.w3.org/2000/xmlns/");
            xmlAttribute11.Value = "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0";

            XmlAttribute xmlAttribute12 = xmlDocument.CreateAttribute("xmlns", "bdz", "http://www.w3.org/2000/xmlns/");
            xmlAttribute12.Value = "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0";

            XmlAttribute xmlAttribute13 = xmlDocument.CreateAttribute("xmlns", "os", "http://www.w3.org/2000/xmlns/");
            xmlAttribute13.Value = "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0";

            XmlAttribute xmlAttribute14 = xmlDocument.CreateAttribute("xmlns", "rcw", "http://www.w3.org/2000/xmlns/");
            xmlAttribute14.Value = "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0";

            // The order of these appends fixes the order in which the declarations are written,
            // and the string removed at the end must list them in exactly this order.
            xmlNode.Attributes.Append(xmlAttribute1);
            xmlNode.Attributes.Append(xmlAttribute2);
            xmlNode.Attributes.Append(xmlAttribute3);
            xmlNode.Attributes.Append(xmlAttribute4);
            xmlNode.Attributes.Append(xmlAttribute5);
            xmlNode.Attributes.Append(xmlAttribute6);
            xmlNode.Attributes.Append(xmlAttribute7);
            xmlNode.Attributes.Append(xmlAttribute8);
            xmlNode.Attributes.Append(xmlAttribute9);
            xmlNode.Attributes.Append(xmlAttribute10);
            xmlNode.Attributes.Append(xmlAttribute11);
            xmlNode.Attributes.Append(xmlAttribute12);
            xmlNode.Attributes.Append(xmlAttribute13);

            xmlDocument.AppendChild(xmlNode);

            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
                {
                    // Indented formatting breaks lines between elements but keeps attributes on
                    // the start tag, so the declarations stay as one space-separated run.
                    xmlTextWriter.Formatting = Formatting.Indented;
                    xmlDocument.WriteTo(xmlTextWriter);
                    xml = stringWriter.ToString();
                }
            }

            // Replace only matches when the declarations appear together in this exact order with
            // single spaces between them. The match begins at the space before the first
            // declaration, so the root keeps its name and any other attributes.
            return xml.Replace(" xmlns:gss=\"http://www.isotc211.org/2005/gss\" " +
                "xmlns:bt=\"urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0\" " +
                "xmlns:gts=\"http://www.isotc211.org/2005/gts\" " +
                "xmlns:gsr=\"http://www.isotc211.org/2005/gsr\" " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
                "xmlns:gco=\"http://www.isotc211.org/2005/gco\" " +
                "xmlns:gmd=\"http://www.isotc211.org/2005/gmd\" " +
                "xmlns:xlink=\"http://www.w3.org/1999/xlink\" " +
                "xmlns:gml=\"http://www.opengis.net/gml/3.2\" " +
                "xmlns:egb=\"urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0\" " +
                "xmlns:ges=\"urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0\" " +
                "xmlns:bdz=\"urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0\" " +
                "xmlns:os=\"urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0\"", "");
        }

        /// <summary>
        /// Returns the element's text by this contract: non-empty text is returned as is; empty
        /// text with a valid nilReason attribute returns null and sets nilReason; empty text
        /// without one returns string.Empty and adds error 10006. Callers such as
        /// GetEnumByValueFromXml tell nil from empty by null versus string.Empty.
        /// </summary>
        public static string GetStringFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    // nilReason is written only when the text is empty. For non-empty text, the
                    // caller's value is left as it was.
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        // At this point GetNilReasonAttributeFromXml has already added its own
                        // entries, so a missing attribute leaves two errors in the list.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return string.Empty;
                    }
                    else
                        return null;
                }
                else
                    return val;
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Follows the same empty-text and nil rules as GetStringFromXml but returns null in both
        /// empty cases. The caller tells them apart by nilReason and by the error list.
        /// </summary>
        public static int? GetIntFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return null;
                    }
                    else
                        return null;
                }
                else
                {
                    // NumberStyles.Any with the invariant culture allows surrounding spaces,
                    // thousands separators, a sign, an exponent and a decimal point. A fractional
                    // part must be zero, so "12.0" gives 12 while "12.5" fails and adds error
                    // 10007.
                    if (int.TryParse(val, System.Globalization.NumberStyles.Any,
                                          System.Globalization.CultureInfo.InvariantCulture,
                                          out int result))
                        return result;
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10007), xmlElement, xmlElement.Name, val));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Same pattern as GetIntFromXml. Negative text such as "-5" fails to parse and adds error
        /// 10142.
        /// </summary>
        public static uint? GetUIntFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return null;
                    }
                    else
                        return null;
                }
                else
                {
                    // Uses the same invariant culture and NumberStyles.Any as the signed readers,
                    // so the accepted formats match them apart from the sign.
                    if (uint.TryParse(val, System.Globalization.NumberStyles.Any,
                                          System.Globalization.CultureInfo.InvariantCulture,
                                          out uint result))
                        return result;
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10142), xmlElement, xmlElement.Name, val));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Same pattern as GetIntFromXml with the long range. Text outside that range fails and
        /// adds error 10008.
        /// </summary>
        public static long? GetLongFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return null;
                    }
                    else
                        return null;
                }
                else
                {
                    if (long.TryParse(val, System.Globalization.NumberStyles.Any,
                                          System.Globalization.CultureInfo.InvariantCulture,
                                          out long result))
                        return result;
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10008), xmlElement, xmlElement.Name, val));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Same pattern as GetUIntFromXml with the ulong range. Negative or overflowing text adds
        /// error 10143.
        /// </summary>
        public static ulong? GetULongFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return null;
                    }
                    else
                        return null;
                }
                else
                {
                    if (ulong.TryParse(val, System.Globalization.NumberStyles.Any,
                                          System.Globalization.CultureInfo.InvariantCulture,
                                          out ulong result))
                        return result;
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10143), xmlElement, xmlElement.Name, val));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Same pattern as GetIntFromXml. Because NumberStyles.Any allows exponents, "1.5E3" reads
        /// as 1500. Text that does not parse adds error 10009.
        /// </summary>
        public static double? GetDoubleFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return null;
                    }
                    else
                        return null;
                }
                else
                {
                    if (double.TryParse(val, System.Globalization.NumberStyles.Any,
                                          System.Globalization.CultureInfo.InvariantCulture,
                                          out double result))
                        return result;
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10009), xmlElement, xmlElement.Name, val));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        public static DateTime? GetDateTimeFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return null;
                    }
                    else
                        return null;
                }
                else
                {
                    // Replacing 'T' with a space accepts the format AppendXmlElement writes.
                    // DateTime.TryParse without a provider then parses using the current culture.
                    // Text that does not parse adds error 10010.
                    if (DateTime.TryParse(xmlElement.InnerText.Replace('T', ' '), out DateTime result))
                        return result;
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10010), xmlElement, xmlElement.Name, val));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Reads an enum written as its integer value, the form AppendXmlElement uses for enums. No
        /// enum type is known here, so any integer text is returned as is; non-numeric text adds
        /// error 10011.
        /// </summary>
        public static int? GetEnumFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return null;
                    }
                    else
                        return null;
                }
                else
                {
                    if (int.TryParse(xmlElement.InnerText, System.Globalization.NumberStyles.Any,
                                          System.Globalization.CultureInfo.InvariantCulture,
                                          out int result))
                        return result;
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10011), xmlElement, xmlElement.Name, val));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        public static bool? GetBoolFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.InnerText != null)
            {
                string val = xmlElement.InnerText;

                if (val == string.Empty)
                {
                    nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);

                    if (nilReason == null)
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                        return null;
                    }
                    else
                        return null;
                }
                else
                {
                    // bool.TryParse accepts "true" or "false" in any letter case with surrounding
                    // whitespace, but not "1" or "0". Those fail and add error 10011.
                    if (bool.TryParse(xmlElement.InnerText, out bool result))
                        return result;
                    else
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10011), xmlElement, xmlElement.Name, val));
                        return null;
                    }
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Reads the unqualified nilReason attribute as a NilReason member. A missing attribute
        /// adds error 10000 and returns null. An empty value adds 10002, then also fails the parse
        /// below and adds 10001.
        /// </summary>
        public static NilReason? GetNilReasonAttributeFromXml(this XmlElement xmlElement, ref List<Blad> bledy)
        {
            if (xmlElement.Attributes["nilReason"] != null)
            {
                string val = xmlElement.Attributes["nilReason"].Value;

                if (val == string.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10002), xmlElement, xmlElement.Name, ""));

                // Enum.TryParse here is case-sensitive. It also accepts numeric text and
                // comma-separated member names.
                if (Enum.TryParse(val, out NilReason nilReason))
                    return nilReason;
                else
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10001), xmlElement, xmlElement.Name, val));
                    return null;
                }
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10000), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Returns the xlink:href value, found by its qualified name. An empty value is still
        /// returned, as string.Empty rather than null. A missing attribute adds error 10003 and
        /// returns null.
        /// </summary>
        public static string GetHrefAttributeFromXml(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            if (xmlElement.Attributes["xlink:href"] != null)
            {
                string val = xmlElement.Attributes["xlink:href"].Value;

                if (val == string.Empty)
                {
                    // With an empty href, a nilReason that is still null from the caller adds
                    // error 10004. Otherwise the nilReason attribute is read again and overwrites
                    // the caller's value.
                    if (nilReason == null)
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10004), xmlElement, xmlElement.Name, ""));
                    else
                        nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledy);
                }

                return val;
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10003), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Returns the named attribute's value, using the same error numbers as the element-text
        /// readers: 10005 when the attribute is missing and 10006 when it is empty. An empty value
        /// is still returned, not null.
        /// </summary>
        public static string GetAttributeFromXml(this XmlElement xmlElement, string attributeName, ref List<Blad> bledy)
        {
            if (xmlElement.Attributes[attributeName] != null)
            {
                string val = xmlElement.Attributes[attributeName].Value;

                if (val == string.Empty)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10006), xmlElement, xmlElement.Name, ""));
                }

                return val;
            }
            else
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10005), xmlElement, xmlElement.Name, "null"));
                return null;
            }
        }

        /// <summary>
        /// Reads the element's text through GetStringFromXml, maps it to a member name of T through
        /// Dictionaries.GetNameByAttributeValue, and parses that name into T. Text with no match
        /// adds the caller's nrBledu error against blednyObiekt and blednyAtrybut and returns null.
        /// Nil or empty text also returns null; its errors were already added by GetStringFromXml.
        /// </summary>
        public static T? GetEnumByValueFromXml<T>(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, 
                                                                            int nrBledu, object blednyObiekt, string blednyAtrybut)
            where T : struct
        {
            T? value = null;

            string val = xmlElement.GetStringFromXml(ref nilReason, ref bledy);

            if (!string.IsNullOrEmpty(val))
            {
                if (Dictionaries.GetNameByAttributeValue(typeof(T), val) == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), blednyObiekt, blednyAtrybut, val));
                else
                    value = (T)Enum.Parse(typeof(T), Dictionaries.GetNameByAttributeValue(typeof(T), val));
            }
            else if (val == string.Empty)
                value = null;

            return value;
        }

        /// <summary>
        /// Same flow as GetEnumByValueFromXml, except the text is matched through
        /// Dictionaries.GetNameByAttributeName instead of by attribute value.
        /// </summary>
        public static T? GetEnumByNameFromXml<T>(this XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy,
                                                                            int nrBledu, object blednyObiekt, string blednyAtrybut)
            where T : struct
        {
            T? value = null;

            string val = xmlElement.GetStringFromXml(ref nilReason, ref bledy);

            if (!string.IsNullOrEmpty(val))
            {
                if (Dictionaries.GetNameByAttributeName(typeof(T), val) == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), blednyObiekt, blednyAtrybut, val));
                else
                    value = (T)Enum.Parse(typeof(T), Dictionaries.GetNameByAttributeName(typeof(T), val));
            }
            else if (val == string.Empty)
                value = null;

            return value;
        }

        /// <summary>
        /// Finds the enum member's field by reflection and returns the value of its first
        /// EnumAttribute, or the member name when there is none. A value that is not a single
        /// member, such as an undefined number whose ToString gives digits, has no such field and
        /// returns null.
        /// </summary>
        public static string GetValueByAttribute(this Enum enumerator)
        {
            if (enumerator != null)
            {
                var enumerationMember = enumerator.GetType().GetField(enumerator.ToString());
                if (enumerationMember != null)
                {
                    var attributes = (EnumAttribute[])enumerationMember.GetCustomAttributes(typeof(EnumAttribute), false);
                    return attributes.Length > 0 ? attributes[0].value : enumerator.ToString();
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Same lookup as GetValueByAttribute, returning the attribute's name instead. A value with
        /// no matching field falls through to the final null.
        /// </summary>
        public static string GetNameByAttribute(this Enum enumerator)
        {
            if (enumerator != null)
            {
                var enumerationMember = enumerator.GetType().GetField(enumerator.ToString());
                if (enumerationMember != null)
                {
                    var attributes = (EnumAttribute[])enumerationMember.GetCustomAttributes(typeof(EnumAttribute), false);
                    return attributes.Length > 0 ? attributes[0].name : enumerator.ToString();
                }
            }

            return null;
        }

        /// <summary>
        /// Same lookup, returning the attribute's alias, or the member name when the member has no
        /// EnumAttribute.
        /// </summary>
        public static string GetAliasByAttribute(this Enum enumerator)
        {
            if (enumerator != null)
            {
                var enumerationMember = enumerator.GetType().GetField(enumerator.ToString());
                var attributes = (EnumAttribute[])enumerationMember.GetCustomAttributes(typeof(EnumAttribute), false);
                return attributes.Length > 0 ? attributes[0].alias : enumerator.ToString();
            }
            else
                return null;
        }

        /// <summary>
        /// Same lookup, returning the attribute's description, or the member name when the member
        /// has no EnumAttribute.
        /// </summary>
        public static string GetDescriptionByAttribute(this Enum enumerator)
        {
            if (enumerator != null)
            {
                var enumerationMember = enumerator.GetType().GetField(enumerator.ToString());
                var attributes = (EnumAttribute[])enumerationMember.GetCustomAttributes(typeof(EnumAttribute), false);
                return attributes.Length > 0 ? attributes[0].description : enumerator.ToString();
            }
            else
                return null;
        }

        /// <summary>
        /// Formats only the date part and drops the time. A null input stays null.
        /// </summary>
        public static string Krotka(this DateTime? dateTime)
        {
            return dateTime == null ? null : ((DateTime)dateTime).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// For a non-nullable value type T, the comparison with null is always false, so every item
        /// is added. A Nullable T is added only when it has a value.
        /// </summary>
        public static void AddIfNotNull<T>(this List<T> list, T o)
        {
            if (o != null)
                list.Add(o);
        }

        /// <summary>
        /// Stops at the first null. An empty list returns true, because All is true for an empty
        /// sequence.
        /// </summary>
        public static bool AllNotNull<T>(this List<T> list)
        {
            return list.All(x => x != null);
        }

        /// <summary>
        /// Non-generic lazy projection. converter runs only as the result is enumerated, and it
        /// runs again on every new enumeration.
        /// </summary>
        public static IEnumerable ConvertAll2(this IEnumerable iEnumerable, Converter<object, object> converter)
        {
            foreach(object item in iEnumerable)
            {
                yield return converter(item);
            }
        }

        /// <summary>
        /// Counts by walking the whole sequence, with no shortcut for collections that already know
        /// their size. A sequence that can be read only once is used up by this call.
        /// </summary>
        public static int Count2(this IEnumerable iEnumerable)
        {
            int result = 0;
            foreach (object item in iEnumerable) 
                result++; 
            return result;
        }

        /// <summary>
        /// From a worker thread, Control.Invoke runs the action on the control's UI thread and
        /// blocks until it finishes, passing on any exception it throws. On the UI thread, the
        /// action simply runs in place.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// The single parameter is passed through Invoke's argument array and reaches the action
        /// unchanged.
        /// </summary>
        public static void InvokeIfRequired<T>(this Control control, Action<T> action, T parameter)
        {
            if (control.InvokeRequired)
                control.Invoke(action, parameter);
            else
                action(parameter);
        }

        /// <summary>
        /// Counts lines, treating CRLF, a lone CR and a lone LF each as one break. For example,
        /// "a\r\nb\nc" gives 3, and a trailing break counts an empty last line, so "a\n" gives 2.
        /// Null or empty input gives 0.
        /// </summary>
        public static int GetLinesCount(this string s)
        {
            if (s == null || s == string.Empty)
                return 0;

            int i = 1;

            for (int x = 0; x < s.Length; x++)
            {
                // For a CR directly followed by LF, the CR is skipped so the check below sees only
                // the LF, and the pair counts once.
                if (s[x] == '\r' && x + 1 < s.Length && s[x + 1] == '\n')
                    x++;
                if (s[x] == '\r' || s[x] == '\n')
                    i++;
            }

            return i;
        }
    }
}

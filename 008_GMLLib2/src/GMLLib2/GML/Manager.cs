using System;
using System.Collections.Generic;
using System.Linq;
using App.Geometry;
using System.Reflection;
using System.Xml;

namespace GMLLib2.GML
{
    /// <summary>
    /// Reads a GML file into a FeatureCollection and writes a collection to a GML file. Each
    /// feature is built by the class named like its element through that class's XmlElement
    /// constructor, then the references are resolved; what cannot be read or resolved is listed
    /// in Errors instead of being thrown.
    /// </summary>
    public class Manager
    {
        private string fileName = "";
        private FeatureCollection featureCollection = new FeatureCollection();
        private readonly List<ValidationError> errors = new List<ValidationError>();

        public string FileName { get => fileName; set => fileName = value; }

        public FeatureCollection FeatureCollection { get => featureCollection; set => featureCollection = value; }

        public List<ValidationError> Errors => errors;

        public Manager()
        { }

        public Manager(FeatureCollection featureCollection)
        {
            this.featureCollection = featureCollection;
        }

        public Manager(string fileName)
        {
            Load(fileName);
        }

        private static Dictionary<string, ConstructorInfo> featureClasses;

        /// <summary>
        /// The namespace of the classes of each application schema.
        /// </summary>
        private static readonly Dictionary<string, string> schemaNamespaces = new Dictionary<string, string>
        {
            { NamespaceResolver.Prefixes["egb"], "GMLLib2.EGiB" },
            { NamespaceResolver.Prefixes["ges"], "GMLLib2.GESUT" },
            { NamespaceResolver.Prefixes["ot"], "GMLLib2.BDOT500" },
            { NamespaceResolver.Prefixes["rcn"], "GMLLib2.RCN" },
        };

        /// <summary>
        /// Constructors taking an XmlElement of the concrete feature classes, by full class name,
        /// and by class name alone where only one class has that name.
        /// </summary>
        private static Dictionary<string, ConstructorInfo> FeatureClasses
        {
            get
            {
                if (featureClasses == null)
                {
                    List<ConstructorInfo> constructors = typeof(FeatureMember).Assembly.GetTypes()
                        .Where(t => typeof(FeatureMember).IsAssignableFrom(t) && !t.IsAbstract)
                        .Select(t => t.GetConstructor(new[] { typeof(XmlElement) }))
                        .Where(c => c != null).ToList();
                    featureClasses = constructors.ToDictionary(c => c.DeclaringType.FullName, StringComparer.OrdinalIgnoreCase);
                    foreach (IGrouping<string, ConstructorInfo> name in constructors.GroupBy(c => c.DeclaringType.Name, StringComparer.OrdinalIgnoreCase))
                        if (name.Count() == 1)
                            featureClasses[name.Key] = name.Single();
                }
                return featureClasses;
            }
        }

        /// <summary>
        /// Builds the feature of this element by the class of its name in its schema's namespace
        /// (or the only class of that name), or null when there is none.
        /// </summary>
        public static FeatureMember Create(XmlElement element)
        {
            string name = schemaNamespaces.TryGetValue(element.NamespaceURI, out string ns) ? ns + "." + element.LocalName : element.LocalName;
            return FeatureClasses.TryGetValue(name, out ConstructorInfo constructor) || FeatureClasses.TryGetValue(element.LocalName, out constructor) ? (FeatureMember)constructor.Invoke(new object[] { element }) : null;
        }

        /// <summary>
        /// Replaces the collection with the features of the file and resolves their references.
        /// </summary>
        public void Load(string fileName)
        {
            this.fileName = fileName;
            featureCollection = new FeatureCollection();
            errors.Clear();
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            foreach (XmlElement member in document.DocumentElement.ChildNodes.OfType<XmlElement>())
                if (member.LocalName == GML.FeatureMember || member.LocalName == GML.FeatureMembers)
                    foreach (XmlElement element in member.ChildNodes.OfType<XmlElement>())
                        Add(element);
            errors.AddRange(featureCollection.ResolveReferences());
        }

        private void Add(XmlElement element)
        {
            FeatureMember feature;
            try
            {
                feature = Create(element);
            }
            catch (TargetInvocationException e)
            {
                errors.Add(new ValidationError(1, null, element.LocalName, e.InnerException?.Message, null, element.GetAttribute(GML.Id, GML.xmlns)));
                return;
            }
            if (feature == null)
                errors.Add(new ValidationError(1, null, element.LocalName, "Nieznana klasa obiektu", null, element.GetAttribute(GML.Id, GML.xmlns)));
            else if (string.IsNullOrEmpty(feature.Id) || featureCollection.ContainsKey(feature.Id))
                errors.Add(new ValidationError(1, feature, GML.IDprmztXML, string.IsNullOrEmpty(feature.Id) ? "Brak gml:id" : "Powtórzony gml:id"));
            else
                featureCollection.AddFeature(feature);
        }

        /// <summary>
        /// Writes the collection as a gml:FeatureCollection, one gml:featureMember per feature.
        /// </summary>
        public void ZapiszGml(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = document.CreateElement(GML.GmlPrefix, GML.FeatureCollection, GML.xmlns);
            foreach (KeyValuePair<string, string> ns in NamespaceResolver.Prefixes)
                root.SetAttribute("xmlns:" + ns.Key, ns.Value);
            document.AppendChild(root);
            foreach (FeatureMember feature in featureCollection.Values)
                root.AppendChild(feature.ToXmlElement(document));
            document.Save(fileName);
            this.fileName = fileName;
        }
    }
}

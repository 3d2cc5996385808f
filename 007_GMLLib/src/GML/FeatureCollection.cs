using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;

namespace GMLLib.GML
{
    /// <summary>
    /// The objects of one gml:FeatureCollection keyed by Id, kept in the order they were added so
    /// that Save writes them back in file order. Enumerating it yields DictionaryEntry items.
    /// </summary>
    public class FeatureCollection : IEnumerable, IToXml
    {
        private readonly OrderedDictionary features = new OrderedDictionary();

        /// <summary>
        /// Collection-level errors (reading, envelope, relation counts). A field, so that readers
        /// can take it by ref.
        /// </summary>
        public List<Blad> bledy = new List<Blad>();
        public List<Blad> Bledy => bledy;

        public string GmlId { get; set; }
        public string SchemaLocation { get; set; }
        public Envelope BoundedBy { get; set; }

        public int Count => features.Count;

        /// <summary>
        /// The object with the given Id, or null when there is none.
        /// </summary>
        public object this[string id] => id == null ? null : features[id];

        /// <summary>
        /// A copy taken in insertion order, so the collection may change while it is walked.
        /// </summary>
        public List<FeatureMember> Values => features.Values.Cast<FeatureMember>().ToList();

        /// <summary>
        /// An Id already present is a duplicate: outside import mode the first object stays and a
        /// duplikatObiektu error is recorded; in import mode the new object replaces the old one.
        /// </summary>
        public void Add(FeatureMember featureMember, bool importMode = false)
        {
            string id = featureMember.Id;
            if (!features.Contains(id))
                features.Add(id, featureMember);
            else if (importMode)
                features[id] = featureMember;
            else if (features[id] != featureMember)
                bledy.Add(new Blad(11002, featureMember, "gml:id", id, KategoriaBledu.duplikatObiektu, WagaBledu.krytyczny, "Duplikat obiektu - obiekt już istnieje"));
        }

        public void AddRange(FeatureCollection featureCollection)
        {
            foreach (var featureMember in featureCollection.Values)
                if (!ContainsValue(featureMember))
                    Add(featureMember);
        }

        public bool ContainsKey(string id) => id != null && features.Contains(id);

        public bool Contains(string id) => ContainsKey(id);

        public bool Contains(FeatureMember featureMember) => ContainsValue(featureMember);

        public bool ContainsValue(FeatureMember featureMember) => featureMember != null && ContainsKey(featureMember.Id) && features[featureMember.Id] == featureMember;

        public void Remove(string id)
        {
            if (id != null) features.Remove(id);
        }

        public void Clear()
        {
            features.Clear();
            bledy.Clear();
        }

        public IEnumerator GetEnumerator() => features.GetEnumerator();

        /// <summary>
        /// Counts the objects whose element name, such as "egb:EGB_Budynek", is listed; a null or
        /// empty list counts every object.
        /// </summary>
        public int GetFeatureCount(List<string> featureNames)
        {
            if (featureNames == null || featureNames.Count == 0)
                return Count;
            return Values.Count(x => featureNames.Contains(ElementName(x)));
        }

        public FeatureCollection GetFeatures<T>() where T : FeatureMember
        {
            var featureCollection = new FeatureCollection();
            foreach (var featureMember in Values.OfType<T>())
                featureCollection.Add(featureMember);
            return featureCollection;
        }

        /// <summary>
        /// The first object of type T that matches the predicate; a null predicate matches any.
        /// </summary>
        public T First<T>(Func<T, bool> predicate) where T : FeatureMember
        {
            return Values.OfType<T>().FirstOrDefault(x => predicate == null || predicate(x));
        }

        /// <summary>
        /// The element name written for an object: its class name with the family prefix.
        /// </summary>
        public static string ElementName(FeatureMember featureMember)
        {
            string name = featureMember.GetType().Name;
            if (name.StartsWith("EGB_")) return "egb:" + name;
            if (name.StartsWith("BT_") || name.StartsWith("KR_")) return "bt:" + name;
            if (name.StartsWith("GES_")) return "ges:" + name;
            if (name.StartsWith("BDZ_")) return "bdz:" + name;
            if (name.StartsWith("OS_")) return "os:" + name;
            if (name.StartsWith("RCW_")) return "rcw:" + name;
            return name;
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement root = xmlDocument.CreateElement("gml", "FeatureCollection", "http://www.opengis.net/gml/3.2");
            if (GmlId != null)
            {
                XmlAttribute id = xmlDocument.CreateAttribute("gml", "id", "http://www.opengis.net/gml/3.2");
                id.Value = GmlId;
                root.Attributes.Append(id);
            }
            if (!string.IsNullOrEmpty(SchemaLocation))
            {
                XmlAttribute schemaLocation = xmlDocument.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                schemaLocation.Value = SchemaLocation;
                root.Attributes.Append(schemaLocation);
            }
            if (BoundedBy != null)
                root.AppendXmlElement("gml:boundedBy", BoundedBy);
            foreach (var featureMember in Values)
                root.AppendChild(featureMember.ToXml(xmlDocument, migrateMode));
            return root;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using App.Geometry;
using Temporal;

namespace GMLLib2.GML
{
    /// <summary>
    /// The features of a data set keyed by their Id (gml:id), compared without regard to case.
    /// The indexer and FindById also find a feature by its id without version, so an xlink without
    /// the version reaches the feature; it gives null where nothing matches.
    /// </summary>
    public class FeatureCollection : Dictionary<string, FeatureMember>
    {
        /// <summary>
        /// Code of the error reported for an xlink whose target is missing or of the wrong class.
        /// </summary>
        public const int BrokenXLinkCode = 2;

        public FeatureCollection()
            : base(StringComparer.OrdinalIgnoreCase)
        { }

        public FeatureCollection(IEnumerable<IGmlClassInfo> features)
            : this()
        {
            AddFeatures(features);
        }

        public new FeatureMember this[string id]
        {
            get => FindById(id);
            set => base[id] = value;
        }

        /// <summary>
        /// Adds a feature under its Id. A null feature is skipped; a feature whose Id is already
        /// held replaces the held one only when replace is true. True when the feature was stored.
        /// </summary>
        public bool AddFeature(FeatureMember feature, bool replace = false)
        {
            if (feature?.Id == null || (!replace && ContainsKey(feature.Id)))
                return false;
            base[feature.Id] = feature;
            return true;
        }

        /// <summary>
        /// Adds every feature of the sequence, replacing held ones of the same Id.
        /// </summary>
        public void AddFeatures(IEnumerable<IGmlClassInfo> features)
        {
            if (features != null)
                foreach (IGmlClassInfo feature in features)
                    AddFeature(feature as FeatureMember, true);
        }

        public bool ContainsFeature(string id) => FindById(id) != null;

        public bool RemoveFeature(string id) => id != null && Remove(id);

        /// <summary>
        /// Removes the given features and returns how many were held.
        /// </summary>
        public int RemoveFeatures(IEnumerable<IGmlClassInfo> features)
        {
            int removed = 0;
            foreach (IGmlClassInfo feature in features.ToList())
                if (RemoveFeature(feature?.Id))
                    removed++;
            return removed;
        }

        /// <summary>
        /// The feature with this Id; else a feature whose id without version equals the id (the
        /// current one when several versions are held); else null.
        /// </summary>
        public FeatureMember FindById(string id) => FindById(id, null);

        /// <summary>
        /// FindById through a prepared lookup of the features by their id without version.
        /// </summary>
        private FeatureMember FindById(string id, ILookup<string, FeatureMember> versions)
        {
            if (id == null)
                return null;
            if (TryGetValue(id, out FeatureMember feature))
                return feature;
            string key = id.StripTimeMarker();
            List<FeatureMember> candidates = versions != null ? versions[key].ToList() : Values.Where(f => string.Equals(f.IdBezWersji, key, StringComparison.OrdinalIgnoreCase)).ToList();
            return candidates.FirstOrDefault(f => (f as ITemporalObject)?.Aktualny ?? false) ?? candidates.LastOrDefault();
        }

        /// <summary>
        /// Points every reference held by the features at the feature its xlink names and links
        /// both ends. A reference without href (a nil value) is left alone; one whose target is
        /// missing or of another class is reported, not thrown.
        /// </summary>
        public List<ValidationError> ResolveReferences()
        {
            List<ValidationError> errors = new List<ValidationError>();
            ILookup<string, FeatureMember> versions = Values.Where(f => f.IdBezWersji != null).ToLookup(f => f.IdBezWersji, StringComparer.OrdinalIgnoreCase);
            foreach (FeatureMember feature in Values.ToList())
            {
                IGmlReferenceable source = feature as IGmlReferenceable;
                foreach (KeyValuePair<string, IReference> reference in GetReferences(feature))
                {
                    string href = reference.Value.XLink?.Href;
                    if (source == null || string.IsNullOrEmpty(href))
                        continue;
                    IGmlReferenceable target = FindById(reference.Value.XLink.TargetId(false), versions) as IGmlReferenceable;
                    if (target == null || !reference.Value.Resolve(source, target))
                        errors.Add(new ValidationError(BrokenXLinkCode, feature, reference.Key, href, null, null,
                            target == null ? "xlink:href nie wskazuje obiektu zbioru" : "xlink:href wskazuje obiekt klasy " + target.NazwaKlasy + " zamiast " + reference.Value.TargetType.Name));
                }
            }
            return errors;
        }

        private static readonly Dictionary<Type, List<FieldInfo>> referenceFields = new Dictionary<Type, List<FieldInfo>>();

        /// <summary>
        /// The references a feature holds, single or in lists, with the name of the field holding
        /// each.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, IReference>> GetReferences(object feature)
        {
            foreach (FieldInfo field in GetReferenceFields(feature.GetType()))
            {
                object value = field.GetValue(feature);
                if (value is IReference single)
                    yield return new KeyValuePair<string, IReference>(field.Name, single);
                else if (value is IEnumerable<IReference> list)
                    foreach (IReference reference in list)
                        yield return new KeyValuePair<string, IReference>(field.Name, reference);
            }
        }

        private static List<FieldInfo> GetReferenceFields(Type type)
        {
            lock (referenceFields)
            {
                if (!referenceFields.TryGetValue(type, out List<FieldInfo> fields))
                {
                    fields = new List<FieldInfo>();
                    for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                        foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (typeof(IReference).IsAssignableFrom(field.FieldType) || typeof(IEnumerable<IReference>).IsAssignableFrom(field.FieldType))
                                fields.Add(field);
                    referenceFields[type] = fields;
                }
                return fields;
            }
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using App.Geometry;
using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Read by DiffObjects when it is enumerated: IgnoreDocuments leaves out the document and
        /// operat lists of general objects, IgnoreChanges their creation and deletion changes.
        /// MergeRegistries sets IgnoreChanges.
        /// </summary>
        public static bool IgnoreDocuments;
        public static bool IgnoreChanges;

        /// <summary>
        /// The field comparer of every diff: one record when the two values differ, holding the
        /// text of the first as Reference and of the second as Key. The diff adds the ids and the
        /// label. Two nulls are equal; a null and any value, an empty list included, differ.
        /// </summary>
        internal static IEnumerable<ReferenceRecord> CompareValues(object first, object second)
        {
            if (!AreEqual(first, second))
                yield return new ReferenceRecord { Reference = ValueText(first), Key = ValueText(second), Payload = first, Tag = second };
        }

        internal static bool AreEqual(object first, object second) => ValueText(first) == ValueText(second);

        /// <summary>
        /// The text a value is compared and shown by: a geometry by its coordinates, a reference by
        /// the id without version of the object it points to, a list by the texts of its items one
        /// a line, an area or length by value and unit, anything else by ToString.
        /// </summary>
        static string ValueText(object value)
        {
            switch (value)
            {
                case null: return null;
                case string text: return text;
                case ISridProvider geometry: return geometry.GetKey();
                case IReference reference: return reference.XLink?.TargetId(true) ?? reference.Target?.IdBezWersji;
                case NumericValue number: return (number + " " + number.Uom).Trim();
                case IEnumerable items: return StringListExtensions.JoinNonEmpty(items.Cast<object>().Select(ValueText).ToList()) ?? string.Empty;
                default: return value.ToString();
            }
        }

        /// <summary>
        /// The id a linked object is found by in a collection: namespace and local id, without the
        /// version.
        /// </summary>
        internal static string IdentifierKey(IIdentifiable identifier) => identifier?.ResolveLocalId(false);

        /// <summary>
        /// Pairs each feature of the sequence with the feature of the collection that has its id,
        /// in any version; the partner is null when the collection holds none.
        /// </summary>
        static Dictionary<FeatureMember, FeatureMember> PairWith(this FeatureCollection collection, IEnumerable<Temporal.ITemporalVersion> features)
        {
            var pairs = new Dictionary<FeatureMember, FeatureMember>();
            foreach (FeatureMember feature in features.OfType<FeatureMember>())
                pairs[feature] = collection.FindById(feature.Id);
            return pairs;
        }

        /// <summary>
        /// The first feature of a pair when it is new or differs from the second, else null.
        /// </summary>
        static FeatureMember ChangedFeature(FeatureMember first, FeatureMember second) => HasChanges(first, second) ? first : null;

        // The diffs that run as the iterator classes of RelationQueries.25.cs and opisy_klas.cs.
        static IEnumerable<ReferenceRecord> DiffBuildingUnits(EGB_JednostkaRejestrowaBudynkow first, EGB_JednostkaRejestrowaBudynkow second) => new BuildingUnitRecordEnumerator(-2) { FirstBuilding = first, SecondBuilding = second };

        static IEnumerable<ReferenceRecord> DiffLocalUnits(EGB_JednostkaRejestrowaLokali first, EGB_JednostkaRejestrowaLokali second) => new LocalUnitRelations(-2) { FirstUnit = first, SecondUnit = second };

        static IEnumerable<ReferenceRecord> DiffSewerDevices(GES_UrzadzeniaSiecKanalizacyjna first, GES_UrzadzeniaSiecKanalizacyjna second) => new SewerDeviceEnumerator(-2) { FirstDevice = first, SecondDevice = second };

        static IEnumerable<ReferenceRecord> DiffElectricDevices(GES_UrzadzeniaSiecElektroenergetyczna first, GES_UrzadzeniaSiecElektroenergetyczna second) => new ElectricDeviceEnumerator(-2) { FirstDevice = first, SecondDevice = second };

        static IEnumerable<ReferenceRecord> DiffHeatDevices(GES_UrzadzeniaSiecCieplownicza first, GES_UrzadzeniaSiecCieplownicza second) => new HeatDeviceEnumerator(-2) { FirstDevice = first, SecondDevice = second };

        static IEnumerable<ReferenceRecord> DiffGasDevices(GES_UrzadzeniaSiecGazowa first, GES_UrzadzeniaSiecGazowa second) => new GasDeviceEnumerator(-2) { FirstDevice = first, SecondDevice = second };

        /// <summary>
        /// State, constructor and Dispose of the building registry unit iterator, whose MoveNext is
        /// in opisy_klas.cs; the same shape as LocalUnitRelations.
        /// </summary>
        private sealed partial class BuildingUnitRecordEnumerator
        {
            private int state;
            private ReferenceRecord current;
            private int initialThreadId;
            private EGB_JednostkaRejestrowaBudynkow firstBuilding;
            public EGB_JednostkaRejestrowaBudynkow FirstBuilding;
            private EGB_JednostkaRejestrowaBudynkow secondBuilding;
            public EGB_JednostkaRejestrowaBudynkow SecondBuilding;
            private string recordLabel;
            private string firstLocalId;
            private string secondLocalId;
            private IEnumerator<ReferenceRecord> sharedPartsEnumerator;
            private ReferenceRecord currentUnitRecord;
            private IEnumerator<ReferenceRecord> geometryEnumerator;
            private ReferenceRecord currentGeometryRecord;
            private IEnumerator<ReferenceRecord> groupEnumerator;
            private ReferenceRecord currentGroupRecord;
            private IEnumerator<ReferenceRecord> landEnumerator;
            private ReferenceRecord currentLocationRecord;
            private IEnumerator<ReferenceRecord> extraEnumerator;
            private ReferenceRecord currentExtraRecord;

            [System.Diagnostics.DebuggerHidden]
            public BuildingUnitRecordEnumerator(int ax)
            {
                this.state = ax;
                this.initialThreadId = Environment.CurrentManagedThreadId;
            }

            [System.Diagnostics.DebuggerHidden]
            void IDisposable.Dispose()
            {
                switch (this.state)
                {
                case -3:
                case 1:
                    this.DisposeSharedParts();
                    break;
                case -4:
                case 2:
                    this.DisposeRegistryNumbers();
                    break;
                case -5:
                case 3:
                    this.DisposeGroups();
                    break;
                case -6:
                case 4:
                    this.DisposeLand();
                    break;
                case -7:
                case 5:
                    this.DisposeLocalities();
                    break;
                }
            }
        }
    }
}

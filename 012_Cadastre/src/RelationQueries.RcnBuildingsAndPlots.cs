/*
 * Compares two cadastral objects of the same kind, buildings or plots, attribute by attribute and
 * turns each difference into a ReferenceRecord. DiffBuildings and DiffPlots walk a fixed list of
 * attributes. Each left/right pair goes to CompareValues, or to DiffAreas or DiffPurposes for area
 * and zoning fields, and every item those helpers yield is wrapped again. The wrapper carries both
 * GmlIds, a per-type label, a per-attribute Note and the two source objects, so a consumer can
 * trace each difference back to the objects it came from. Both methods are lazy iterators, so no
 * comparison runs until the result is enumerated.
 */
using App.Strings;
using GMLLib2.RCN;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Yields the differences between two buildings across eight attributes, in a fixed order:
        /// id, geometry, kind, usable area, gross price, VAT amount, extra information, address.
        /// Either argument may be null. The ?. accesses then pass null for that side, and what
        /// comes out for such a pair is decided by the helpers. Because of yield return, the body,
        /// including every StringDecoder call, runs only when the caller enumerates, and it runs
        /// again on each new enumeration.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffBuildings(RCN_Budynek firstBuilding, RCN_Budynek compareBuilding)
        {
            // Label from StringDecoder.Text292, used as the Description of every record this
            // method yields, which lets building records be told apart from plot records that use
            // Text296.
            string firstGmlId = StringDecoder.Text292();
            // The left and right GmlIds go into Name and ShortName, so each record names both
            // buildings; either id is null when its building is null.
            string leftGmlId = firstBuilding?.GmlId;
            string buildingCode = compareBuilding?.GmlId;

            // Only Reference and Key are taken from each helper item. The other fields are
            // replaced with the building context and this attribute's Note, so one helper item
            // becomes exactly one output record.
            foreach (ReferenceRecord idItem in CompareValues(firstBuilding?.IdBudynku, compareBuilding?.IdBudynku))
            {
                // Payload holds the first building and Tag the compared one, so a consumer gets
                // both full objects and not only their ids.
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = buildingCode,
                    Description = firstGmlId,
                    Note = StringDecoder.Text127(),
                    Reference = idItem.Reference,
                    Key = idItem.Key,
                    Payload = firstBuilding,
                    Tag = compareBuilding
                };
            }

            // Geometry uses the same Note (Text68) as plot geometry in DiffPlots, so geometry
            // differences carry one Note for both object types.
            foreach (ReferenceRecord geometryItem in CompareValues(firstBuilding?.Geometria, compareBuilding?.Geometria))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = buildingCode,
                    Description = firstGmlId,
                    Note = StringDecoder.Text68(),
                    Reference = geometryItem.Reference,
                    Key = geometryItem.Key,
                    Payload = firstBuilding,
                    Tag = compareBuilding
                };
            }

            // Building kind is compared through CompareValues with its own Note, Text293, which
            // only this attribute uses.
            foreach (ReferenceRecord sectionItem3 in CompareValues(firstBuilding?.RodzajBudynku, compareBuilding?.RodzajBudynku))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = buildingCode,
                    Description = firstGmlId,
                    Note = StringDecoder.Text293(),
                    Reference = sectionItem3.Reference,
                    Key = sectionItem3.Key,
                    Payload = firstBuilding,
                    Tag = compareBuilding
                };
            }

            // Usable area goes through DiffAreas rather than CompareValues. Area attributes on
            // both object types use that path.
            foreach (ReferenceRecord sectionItem4 in DiffAreas(firstBuilding?.PowierzchniaUzytkowaBudynku, compareBuilding?.PowierzchniaUzytkowaBudynku))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = buildingCode,
                    Description = firstGmlId,
                    Note = StringDecoder.Text294(),
                    Reference = sectionItem4.Reference,
                    Key = sectionItem4.Key,
                    Payload = firstBuilding,
                    Tag = compareBuilding
                };
            }

            // Gross building price is compared as a plain value. It gets Note Text295, separate
            // from the plot's gross value Note, Text300.
            foreach (ReferenceRecord grossPriceItem in CompareValues(firstBuilding?.CenaBudynkuBrutto, compareBuilding?.CenaBudynkuBrutto))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = buildingCode,
                    Description = firstGmlId,
                    Note = StringDecoder.Text295(),
                    Reference = grossPriceItem.Reference,
                    Key = grossPriceItem.Key,
                    Payload = firstBuilding,
                    Tag = compareBuilding
                };
            }

            // The VAT amount shares Note Text290 with the plot's VAT comparison, so VAT
            // differences look alike whichever object type they come from.
            foreach (ReferenceRecord sectionItem6 in CompareValues(firstBuilding?.KwotaPodatkuVAT, compareBuilding?.KwotaPodatkuVAT))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = buildingCode,
                    Description = firstGmlId,
                    Note = StringDecoder.Text290(),
                    Reference = sectionItem6.Reference,
                    Key = sectionItem6.Key,
                    Payload = firstBuilding,
                    Tag = compareBuilding
                };
            }

            // Extra information shares Note Text75 with the plot version, in the same way as
            // geometry and VAT.
            foreach (ReferenceRecord extraInfoItem in CompareValues(firstBuilding?.DodatkoweInformacje, compareBuilding?.DodatkoweInformacje))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = buildingCode,
                    Description = firstGmlId,
                    Note = StringDecoder.Text75(),
                    Reference = extraInfoItem.Reference,
                    Key = extraInfoItem.Key,
                    Payload = firstBuilding,
                    Tag = compareBuilding
                };
            }

            // Address is the last attribute, so its records come after all others. Its Note is
            // Text136, while plot addresses use Text123, so address Notes differ by object type.
            foreach (ReferenceRecord addressItem in CompareValues(firstBuilding?.AdresBudynku, compareBuilding?.AdresBudynku))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = buildingCode,
                    Description = firstGmlId,
                    Note = StringDecoder.Text136(),
                    Reference = addressItem.Reference,
                    Key = addressItem.Key,
                    Payload = firstBuilding,
                    Tag = compareBuilding
                };
            }
        }

        /// <summary>
        /// Yields the differences between two plots across nine attributes, in a fixed order: id,
        /// geometry, zoning purpose, registry area, usage, gross value, VAT amount, extra
        /// information, address. The record layout and null handling match DiffBuildings, with
        /// plotSource in Name and Payload and compareParcel in ShortName and Tag.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffPlots(RCN_Dzialka plotSource, RCN_Dzialka compareParcel)
        {
            // Label from StringDecoder.Text296, set as the Description of every plot record; it is
            // read once per enumeration.
            string sourceLabel = StringDecoder.Text296();
            string leftGmlId = plotSource?.GmlId;
            string rightGmlId = compareParcel?.GmlId;

            // The plot id Note is Text116, distinct from the building id Note, Text127, so ids of
            // the two types are labelled apart.
            foreach (ReferenceRecord idItem in CompareValues(plotSource?.IdDzialki, compareParcel?.IdDzialki))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text116(),
                    Reference = idItem.Reference,
                    Key = idItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }

            foreach (ReferenceRecord geometryItem in CompareValues(plotSource?.Geometria, compareParcel?.Geometria))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text68(),
                    Reference = geometryItem.Reference,
                    Key = geometryItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }

            // The zoning purpose goes through DiffPurposes, the only attribute in this file
            // compared by that helper. Each item it yields is still wrapped with Note Text297 like
            // the others.
            foreach (ReferenceRecord zoningItem in DiffPurposes(plotSource?.PrzeznaczenieWMPZP, compareParcel?.PrzeznaczenieWMPZP))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text297(),
                    Reference = zoningItem.Reference,
                    Key = zoningItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }

            // Registry area uses DiffAreas, matching the building's usable area.
            foreach (ReferenceRecord registryAreaItem in DiffAreas(plotSource?.PolePowierzchniEwidencyjnej, compareParcel?.PolePowierzchniEwidencyjnej))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text298(),
                    Reference = registryAreaItem.Reference,
                    Key = registryAreaItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }

            // The way of use is compared as a plain value under Note Text299, an attribute that
            // has no building counterpart here.
            foreach (ReferenceRecord usageItem in CompareValues(plotSource?.SposobUzytkowania, compareParcel?.SposobUzytkowania))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text299(),
                    Reference = usageItem.Reference,
                    Key = usageItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }

            // The gross registry value gets Note Text300; the building's gross price uses Text295,
            // so price differences stay separable by type.
            foreach (ReferenceRecord grossValueItem in CompareValues(plotSource?.CenaDzialkiEwidencyjnejBrutto, compareParcel?.CenaDzialkiEwidencyjnejBrutto))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text300(),
                    Reference = grossValueItem.Reference,
                    Key = grossValueItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }

            // VAT uses Note Text290, the same as in DiffBuildings.
            foreach (ReferenceRecord vatItem in CompareValues(plotSource?.KwotaPodatkuVAT, compareParcel?.KwotaPodatkuVAT))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text290(),
                    Reference = vatItem.Reference,
                    Key = vatItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }

            // Extra information uses Note Text75, the same as the building version.
            foreach (ReferenceRecord extraInfoItem in CompareValues(plotSource?.DodatkoweInformacje, compareParcel?.DodatkoweInformacje))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text75(),
                    Reference = extraInfoItem.Reference,
                    Key = extraInfoItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }

            // The plot address is the last group yielded. Its Note is Text123, unlike the building
            // address Note, Text136.
            foreach (ReferenceRecord addressItem in CompareValues(plotSource?.AdresDzialki, compareParcel?.AdresDzialki))
            {
                yield return new ReferenceRecord
                {
                    Name = leftGmlId,
                    ShortName = rightGmlId,
                    Description = sourceLabel,
                    Note = StringDecoder.Text123(),
                    Reference = addressItem.Reference,
                    Key = addressItem.Key,
                    Payload = plotSource,
                    Tag = compareParcel
                };
            }
        }
    }
}

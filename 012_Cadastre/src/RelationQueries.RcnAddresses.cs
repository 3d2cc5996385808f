/*
 * Compares two RCN addresses field by field and streams one ReferenceRecord for each difference.
 * The record layout matches the other Diff methods: source and target GmlId, a shared description,
 * a field note, and both address objects.
 */
using App.Strings;
using GMLLib2.RCN;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Only Miejscowosc, Ulica and NumerPorzadkowy are read and compared, in that order. A null
        /// argument passes null for that side to CompareValues.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffAddresses
            (this RCN_Adres sourceAddress,
            RCN_Adres targetAddress)
        {
            // Read once per enumeration and shared as the Description by all three blocks.
            var gmlid = StringDecoder.Text278();
            var sourceGmlId = sourceAddress?.GmlId;
            var targetGmlId = targetAddress?.GmlId;
            // Each block keeps the source GmlId in Name and the target GmlId in ShortName, and
            // passes Reference and Key through from the comparison item.
            foreach (var item in CompareValues(sourceAddress?.Miejscowosc, targetAddress?.Miejscowosc))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text105(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceAddress,
                    Tag = targetAddress
                };
            };
            foreach (var item in CompareValues(sourceAddress?.Ulica, targetAddress?.Ulica))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text107(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceAddress,
                    Tag = targetAddress
                };
            };
            // Last comparison, so its records follow any for Miejscowosc and Ulica.
            foreach (var item in CompareValues(sourceAddress?.NumerPorzadkowy, targetAddress?.NumerPorzadkowy))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text108(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceAddress,
                    Tag = targetAddress
                };
            };
        }
    }
}

/*
 * Compares two transactions field by field and turns each reported difference into a
 * ReferenceRecord. It also holds MergeState, whose resolve methods point references between
 * cadastral features at the instances a resolver holds. DiffTransactions hands a fixed sequence of
 * field pairs to CompareValues and wraps every item that comes back with both transactions' local
 * identifiers and a per-field note. MergeState looks each reference target's identifier key up in
 * Resolver, except for district boundary points, which it looks up in FallbackResolver. Since
 * ApplyIdentifier removes features from Resolver only, the choice of resolver decides whether a
 * removal affects a lookup.
 */
namespace Cadastre {
    public static partial class RelationQueries {
        /// <summary>
        /// This is a lazy iterator: nothing runs until it is enumerated, and each enumeration
        /// repeats every comparison. Either argument may be null, and the null-conditional reads
        /// then pass null for that side. Records come out grouped by field in a fixed order, from
        /// OznaczenieTransakcji through Nieruchomosc. Each record carries both whole transactions
        /// in Payload and Tag, so a consumer can get back to them.
        /// </summary>
        static System.Collections.Generic.IEnumerable<ReferenceRecord> DiffTransactions(GMLLib2.RCN.RCN_Transakcja firstTransaction, GMLLib2.RCN.RCN_Transakcja secondTransaction) {
            // This is decoded once and shared as Description by every record from this call,
            // whereas each Note string is decoded again for every record yielded.
            string entryCode = App.Strings.StringDecoder.Text311();
            // Name gets the first transaction's local id and ShortName the second's; either is
            // null when its transaction, IdIIP or LokalnyId is missing.
            string primaryId = firstTransaction?.IdIIP?.LokalnyId;
            string recordCode = secondTransaction?.IdIIP?.LokalnyId;

            // Only Reference and Key come from the CompareValues item; every other property is
            // fixed per call or per field. One field can therefore yield zero, one or several
            // records, as many as CompareValues produces.
            foreach (ReferenceRecord designationItem in CompareValues(firstTransaction?.OznaczenieTransakcji, secondTransaction?.OznaczenieTransakcji)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text312(),
                    Reference = designationItem.Reference,
                    Key = designationItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }

            // The enum properties are boxed to System.Enum before comparison; when a transaction
            // is null, the lifted nullable becomes a null Enum reference rather than the enum's
            // default value.
            foreach (ReferenceRecord kindItem in CompareValues((System.Enum)firstTransaction?.RodzajTransakcji, (System.Enum)secondTransaction?.RodzajTransakcji)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text313(),
                    Reference = kindItem.Reference,
                    Key = kindItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }

            foreach (ReferenceRecord marketKindItem in CompareValues((System.Enum)firstTransaction?.RodzajRynku, (System.Enum)secondTransaction?.RodzajRynku)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text314(),
                    Reference = marketKindItem.Reference,
                    Key = marketKindItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }

            foreach (ReferenceRecord sellerItem in CompareValues((System.Enum)firstTransaction?.StronaSprzedajaca, (System.Enum)secondTransaction?.StronaSprzedajaca)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text315(),
                    Reference = sellerItem.Reference,
                    Key = sellerItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }

            foreach (ReferenceRecord buyerItem in CompareValues((System.Enum)firstTransaction?.StronaKupujaca, (System.Enum)secondTransaction?.StronaKupujaca)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text316(),
                    Reference = buyerItem.Reference,
                    Key = buyerItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }

            // Monetary values are passed without a cast, so whichever CompareValues overload fits
            // their declared type handles them.
            foreach (ReferenceRecord grossPriceItem in CompareValues(firstTransaction?.CenaTransakcjiBrutto, secondTransaction?.CenaTransakcjiBrutto)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text317(),
                    Reference = grossPriceItem.Reference,
                    Key = grossPriceItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }

            foreach (ReferenceRecord vatAmountItem in CompareValues(firstTransaction?.KwotaPodatkuVAT, secondTransaction?.KwotaPodatkuVAT)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text290(),
                    Reference = vatAmountItem.Reference,
                    Key = vatAmountItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }

            // The legal basis is a single document reference.
            foreach (ReferenceRecord legalBasisItem in CompareValues(firstTransaction?.PodstawaPrawna, secondTransaction?.PodstawaPrawna)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text318(),
                    Reference = legalBasisItem.Reference,
                    Key = legalBasisItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }

            // The whole Nieruchomosc values are handed over, so how deeply the property is
            // compared is decided entirely by CompareValues.
            foreach (ReferenceRecord propertyItem in CompareValues(firstTransaction?.Nieruchomosc, secondTransaction?.Nieruchomosc)) {
                yield return new ReferenceRecord
                {
                    Name = primaryId,
                    ShortName = recordCode,
                    Description = entryCode,
                    Note = App.Strings.StringDecoder.Text319(),
                    Reference = propertyItem.Reference,
                    Key = propertyItem.Key,
                    Payload = firstTransaction,
                    Tag = secondTransaction,
                };
            }
        }

        private sealed partial class MergeState {
            /// <summary>
            /// This has the same shape as IsAllowedDistrict, which can be assigned here.
            /// </summary>
            public System.Func<GMLLib2.EGiB.EGB_ObrebEwidencyjny, bool> DistrictFilter;
            /// <summary>
            /// There is one hook per source/target reference pair. ResolveOperat has exactly this
            /// signature and so can be assigned here, and the next few fields likewise match the
            /// Resolve methods below. Invoking a field that was never assigned throws
            /// NullReferenceException.
            /// </summary>
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OgolnyObiekt, GMLLib2.EGiB.EGB_OperatTechniczny>> FixOperatTechnicalReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OgolnyObiekt, GMLLib2.EGiB.EGB_Dokument>> FixDocumentReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_ObrebEwidencyjny, GMLLib2.EGiB.EGB_PunktGraniczny>> FixBoundaryPointReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_DzialkaEwidencyjna, GMLLib2.EGiB.EGB_AdresNieruchomosci>> FixPropertyAddressReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_DzialkaEwidencyjna, GMLLib2.EGiB.EGB_PunktGraniczny>> FixParcelBoundaryPointReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Budynek, GMLLib2.EGiB.EGB_DzialkaEwidencyjna>> FixBuildingParcelReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Budynek, GMLLib2.EGiB.EGB_AdresNieruchomosci>> FixBuildingAddressReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_LokalSamodzielny, GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu>> FixUnitRoomReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow, GMLLib2.EGiB.EGB_JednostkaRejestrowaGruntow>> FixBuildingRegisterUnitReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali, GMLLib2.EGiB.EGB_Budynek>> FixLocalUnitBuildingReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali, GMLLib2.EGiB.EGB_JednostkaRejestrowaGruntow>> FixUnitLandReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Instytucja, GMLLib2.EGiB.EGB_OsobaFizyczna>> FixInstitutionPersonReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_Instytucja>> FixGroupInstitutionReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_OsobaFizyczna>> FixGroupPersonReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_Malzenstwo>> FixGroupMarriageReference;
            public System.Action<GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_OsobaFizyczna>> FixLandCommunityPersonReference;

            /// <summary>
            /// The test looks only at IdObrebu; a null district throws before DistrictIds is
            /// consulted.
            /// </summary>
            internal bool IsAllowedDistrict(GMLLib2.EGiB.EGB_ObrebEwidencyjny district) => DistrictIds.Contains(district.IdObrebu);

            /// <summary>
            /// Removes the feature with this identifier from Resolver only; FallbackResolver keeps it.
            /// </summary>
            internal void ApplyIdentifier(string identifier) => Resolver.RemoveFeature(identifier);

            /// <summary>
            /// This replaces the referenced operat with the instance Resolver holds under the same
            /// identifier key, so merged references share one object. A reference without a target
            /// is left untouched. If the lookup returns null, the cast passes it through and the
            /// reference loses its target. A found object of another type makes the cast throw
            /// InvalidCastException.
            /// </summary>
            internal void ResolveOperat(GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OgolnyObiekt, GMLLib2.EGiB.EGB_OperatTechniczny> reference) {
                if (reference.TargetObject != null) reference.TargetObject = (GMLLib2.EGiB.EGB_OperatTechniczny)Resolver.FindById(IdentifierKey(reference.TargetObject.IdIIP));
            }

            /// <summary>
            /// This is the same replacement for document targets, looked up in Resolver.
            /// </summary>
            internal void ResolveDocument(GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_OgolnyObiekt, GMLLib2.EGiB.EGB_Dokument> reference) {
                if (reference.TargetObject != null) reference.TargetObject = (GMLLib2.EGiB.EGB_Dokument)Resolver.FindById(IdentifierKey(reference.TargetObject.IdIIP));
            }

            /// <summary>
            /// The lookup goes to FallbackResolver rather than Resolver, so a boundary point
            /// already removed from Resolver by ApplyIdentifier can still be attached to a
            /// district.
            /// </summary>
            internal void ResolveDistrictBoundaryPoint(GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_ObrebEwidencyjny, GMLLib2.EGiB.EGB_PunktGraniczny> reference) {
                if (reference.TargetObject != null) reference.TargetObject = (GMLLib2.EGiB.EGB_PunktGraniczny)FallbackResolver.FindById(IdentifierKey(reference.TargetObject.IdIIP));
            }

            /// <summary>
            /// This replaces a parcel's address target with Resolver's instance; the null and cast
            /// behaviour is the same as in ResolveOperat.
            /// </summary>
            internal void ResolvePropertyAddress(GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_DzialkaEwidencyjna, GMLLib2.EGiB.EGB_AdresNieruchomosci> reference) {
                if (reference.TargetObject != null) reference.TargetObject = (GMLLib2.EGiB.EGB_AdresNieruchomosci)Resolver.FindById(IdentifierKey(reference.TargetObject.IdIIP));
            }

            /// <summary>
            /// Unlike the district variant, this looks in Resolver, so it sees Resolver as it
            /// stands after any ApplyIdentifier removals.
            /// </summary>
            internal void ResolveParcelBoundaryPoint(GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_DzialkaEwidencyjna, GMLLib2.EGiB.EGB_PunktGraniczny> reference) {
                if (reference.TargetObject != null) reference.TargetObject = (GMLLib2.EGiB.EGB_PunktGraniczny)Resolver.FindById(IdentifierKey(reference.TargetObject.IdIIP));
            }

            /// <summary>
            /// This points a building's parcel reference at the parcel instance Resolver holds
            /// under the same identifier key.
            /// </summary>
            internal void ResolveBuildingParcel(GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_Budynek, GMLLib2.EGiB.EGB_DzialkaEwidencyjna> reference) {
                if (reference.TargetObject != null) reference.TargetObject = (GMLLib2.EGiB.EGB_DzialkaEwidencyjna)Resolver.FindById(IdentifierKey(reference.TargetObject.IdIIP));
            }
        }
    }
}

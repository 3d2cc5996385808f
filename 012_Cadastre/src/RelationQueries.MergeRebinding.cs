/*
 * Swaps the target of each typed Reference for the object that Resolver holds under the same
 * identifier. Each overload handles one source/target type pair: it reads IdIIP from the current
 * target through EGB_ObiektReferencyjnyIIP, turns it into a key with
 * RelationQueries.IdentifierKey, and assigns the FindById result back. Null targets are skipped,
 * so empty references stay empty. ReferenceRecord is a plain holder of public string fields and
 * two object slots, with no behaviour.
 */
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        private sealed partial class MergeState
        {
            /// <summary>
            /// The old target is used only to read its IdIIP. The lookup runs when this method is
            /// called, so the result depends on what Resolver holds at that moment.
            /// </summary>
            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_Budynek, EGB_AdresNieruchomosci> ax)
            {
                // The (object) cast makes this a plain reference comparison with null, which
                // avoids any == overload on the target type.
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_AdresNieruchomosci)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            /// <summary>
            /// If the current target does not derive from EGB_ObiektReferencyjnyIIP, the cast on
            /// the next line throws before any lookup.
            /// </summary>
            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_LokalSamodzielny, EGB_PomieszczeniePrzynalezneDoLokalu> ax)
            {
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_PomieszczeniePrzynalezneDoLokalu)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_JednostkaRejestrowaBudynkow, EGB_JednostkaRejestrowaGruntow> ax)
            {
                // Whatever Resolver.FindById returns is cast to the declared target type, so an object of
                // another type found under the same identifier throws InvalidCastException.
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_JednostkaRejestrowaGruntow)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            /// <summary>
            /// EGB_JednostkaRejestrowaLokali has two overloads, and the compiler picks one by the
            /// reference's target type argument.
            /// </summary>
            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_JednostkaRejestrowaLokali, EGB_Budynek> ax)
            {
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_Budynek)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            /// <summary>
            /// If FindById yields null, the cast to EGB_JednostkaRejestrowaGruntow succeeds and the
            /// reference is left empty rather than keeping its old target.
            /// </summary>
            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow> ax)
            {
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_JednostkaRejestrowaGruntow)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            /// <summary>
            /// The overload is chosen from the static Reference type, so a Reference typed with
            /// other type arguments needs its own overload.
            /// </summary>
            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_Instytucja, EGB_OsobaFizyczna> ax)
            {
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_OsobaFizyczna)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_PodmiotGrupowy, EGB_Instytucja> ax)
            {
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_Instytucja)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_PodmiotGrupowy, EGB_OsobaFizyczna> ax)
            {
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_OsobaFizyczna)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            /// <summary>
            /// Same steps as the overloads above: the non-null check, the IdIIP key, the FindById
            /// lookup, then the cast to the target type.
            /// </summary>
            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_PodmiotGrupowy, EGB_Malzenstwo> ax)
            {
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_Malzenstwo)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }

            internal void RebindBuildingRegisterToLandRegister(Reference<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna> ax)
            {
                if ((object)ax.TargetObject != null)
                    ax.TargetObject = (EGB_OsobaFizyczna)(object)Resolver.FindById(RelationQueries.IdentifierKey(((EGB_ObiektReferencyjnyIIP)ax.TargetObject).IdIIP));
            }
        }
    }

    /// <summary>
    /// All fields are public and uninitialised, so the strings start as null until a caller sets
    /// them.
    /// </summary>
    public class ReferenceRecord
    {
        public string Name;
        public string ShortName;
        public string Description;
        public string Note;
        public string Reference;
        public string Key;
        /// <summary>
        /// Payload and Tag are typed object, so readers must cast them back to whatever was stored.
        /// </summary>
        public object Payload;
        public object Tag;
    }
}

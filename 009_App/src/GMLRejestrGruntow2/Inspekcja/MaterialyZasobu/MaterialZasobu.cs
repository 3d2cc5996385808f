/*
 * Represents one resource material and the data gathered for it. Setting the metadata object
 * derives the extent and the registration identifier. Setting the AMZ object overwrites that
 * identifier, so whichever object is assigned last determines IdMaterialu.
 */
using GMLRejestrGruntow2.Inspekcja.MaterialyZasobu;
using System.Text.RegularExpressions;

namespace GMLRejestrGruntow2.Inspekcja.MaterialyZasobu
{
    /// <summary>
    /// Klasa reprezentująca metadane materiału zasobu
    /// </summary>
    public partial class MaterialZasobu
    {
        private readonly string id;

        private MetadaneMaterialZasobu metadaneMaterialZasobu;
        private AmzMaterialZasobu amzMaterialZasobu;

        /// <summary>
        /// With single-line input, the match starts at index 0, drops one optional leading slash
        /// and captures the rest; for example, "/a/b" yields id "a/b".
        /// </summary>
        internal static Regex IdMaterialuRegex = new Regex("\\/?(?<id>.*?)$", RegexOptions.None);
        /// <summary>
        /// Matches only names ending in a fixed pattern, such as "12.34.56.GS-I.ABC.0001.MZ": three
        /// two-digit groups, GS-I or GS-R, three capital letters, four digits, then ".MZ".
        /// </summary>
        internal static Regex IdMaterialuFolderRegex = new Regex("(?<id>[0-9]{2}\\.[0-9]{2}\\.[0-9]{2}\\.GS-[IR]\\.[A-Z]{3}\\.[0-9]{4}\\.MZ$)", RegexOptions.None);

        private string idMaterialu;
        private AreaExtent zakres;
        private string skan;
        private string metadane;
        private string amz;
        private string idProbki;

        /// <summary>
        /// Identyfikator
        /// </summary>
        public string Id { get => id; }
        /// <summary>
        /// Ewidencyjny identyfikator materiau zasobu
        /// </summary>
        public string IdMaterialu { get => idMaterialu; set => idMaterialu = value; }
        /// <summary>
        /// Metadane materiału zasobu
        /// </summary>
        public MetadaneMaterialZasobu MetadaneMaterialZasobu
        {
            get => metadaneMaterialZasobu;
            set
            {
                metadaneMaterialZasobu = value;
                // A null value resets the extent to its default; otherwise the extent is rebuilt
                // from PolozenieObszaru.
                zakres = value != null ? obszarDoZakresu(value.PolozenieObszaru) : default(AreaExtent);
                // Null metadata clears the identifier, which undoes any value set earlier through
                // AmzMaterialZasobu.
                idMaterialu = metadaneMaterialZasobu?.IdentyfikatorEwidencyjny;
            }
        }
        /// <summary>
        /// Metadane AMZ
        /// </summary>
        public AmzMaterialZasobu AmzMaterialZasobu
        {
            get => amzMaterialZasobu;
            set
            {
                amzMaterialZasobu = value;
                // The value must be non-null, unlike in the metadata setter.
                idMaterialu = amzMaterialZasobu.IdentyfikatorEwidencyjnyMaterialuZasobu;
            }
        }
        /// <summary>
        /// Zakres
        /// </summary>
        public AreaExtent Zakres { get => zakres; }
        /// <summary>
        /// Skan
        /// </summary>
        public string Skan { get => skan; set => skan = value; }
        /// <summary>
        /// Metadane
        /// </summary>
        public string Metadane { get => metadane; set => metadane = value; }
        /// <summary>
        /// AMZ
        /// </summary>
        public string Amz { get => amz; set => amz = value; }
        /// <summary>
        /// Identyfikator próbki
        /// </summary>
        public string IdProbki { get => idProbki; set => idProbki = value; }
    }
}

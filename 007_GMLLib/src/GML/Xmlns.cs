namespace GMLLib.GML
{
    /// <summary>
    /// Fields are static and writable, so a value assigned anywhere applies to every later reader
    /// in the process.
    /// </summary>
    public static class Xmlns
    {
        /// <summary>
        /// Model Podstawowy
        /// </summary>
        public static string bt = "";

        /// <summary>
        /// Ewidencja Gruntów i Budynków
        /// </summary>
        public static string egb = "";

        /// <summary>
        /// Geodezyjna Ewidencja Sieci Uzbrojenia Terenu
        /// </summary>
        public static string ges = "";

        /// <summary>
        /// Baza Danych Zbiorczych
        /// </summary>
        public static string bdz = "";

        /// <summary>
        /// Rejestr Cen i Wartości Nieruchomości 
        /// </summary>
        public static string rcw = "";

        /// <summary>
        /// Obiekty Symboliczne
        /// </summary>
        public static string os = "";

    }
}

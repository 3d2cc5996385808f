using System;
using System.ComponentModel;
using System.Linq;

namespace ExControls
{
    /// <summary>
    /// Lista plików powiązana z siatką BatchFile.
    /// </summary>
    public class ListaPlikow : BindingList<Plik>
    {
        /// <summary>
        /// Dodaje plik, jeśli na liście nie ma pliku o tej samej ścieżce.
        /// </summary>
        public bool AddIfNotExists(Plik plik)
        {
            if (this.Any(p => string.Equals(p.FileName, plik.FileName, StringComparison.Ordinal)))
                return false;
            Add(plik);
            return true;
        }
    }
}

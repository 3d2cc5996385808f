using System;

namespace GMLLib
{
    /// <summary>
    /// Klasa reprezentujące zdarzenie zapisu postępu
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private object currentFeature;
        private int counter;
        private string message;
        private int count;


        /// <summary>
        /// Licznik przeczytanych obiektów
        /// </summary>
        public int Counter
        {
            get => counter;
            set => counter = value;
        }

        /// <summary>
        /// Wartość procentowa realizowanego polecenia (wartość liczba całkowita &lt;= 100)
        /// </summary>
        public int Percentage
        {
            get
            {
                // A zero total would make the division throw, so an unset Count reports 0 percent.
                if (count == 0) return 0;
                else
                {
                    // Reading the percentage clamps the stored counter to Count, so Counter also
                    // reads no more than Count afterwards. This keeps the result at or below 100.
                    if (counter > count) counter = count;
                    // Integer division truncates: 1 of 3 objects gives 33, and 2 of 3 gives 66.
                    return (counter * 100) / count;
                }
            }

        }
        /// <summary>
        /// Pobiera bieżący przetwarzany obiekt
        /// </summary>
        public object CurrentFeature
        {
            get => currentFeature;
            set => currentFeature = value;
        }
        /// <summary>
        /// Pobiera lub ustawia tekst komunikatu o postępie
        /// </summary>
        public string Message
        {
            get => message;
            set => message = value;
        }

        /// <summary>
        /// Całkowita liczba obiektów do przetworzenia
        /// </summary>
        public int Count { get => count; set => count = value; }



        /// <summary>
        /// Domyślny konstruktor instancji klasy ProgressEventArgs
        /// </summary>
        public ProgressEventArgs()
        {

        }

        /// <summary>
        /// Konstruktor do inicjalizacji instancji klasy ProgressEventArgs
        /// </summary>
        /// <param name="currentFeature">Bieżący obiekt</param>
        /// <param name="count">Całkowita liczba obiektów do przetworzenia</param>
        /// <param name="counter">Licznik przetworzonych obiektów</param>
        /// <param name="message">Dodatkowy tekst komunikatu</param>
        public ProgressEventArgs(object currentFeature, int count, int counter, string message = null)
        {
            // The total comes before the done counter in the parameter list, so callers passing
            // both positionally must keep that order.
            this.currentFeature = currentFeature;
            this.count = count;
            this.counter = counter;
            this.message = message;
        }
    }
}

/*
 * Pairs a decade range with a total material count and a sampled count, derives the sampled share
 * as a percentage, and formats range, share and counts as text.
 */
using System;
using App.Resources;

namespace GMLRejestrGruntow2.Inspekcja.MaterialyZasobu
{
  public class DekadaStatystyka
  {
    private Dekada dekada;

    private int liczbaMatZas;

    private int liczbaMatZasProbka;

    public Dekada Dekada
    {
      get => this.dekada;
      set => this.dekada = value;
    }

    public int LiczbaMatZas
    {
      get => this.liczbaMatZas;
      set => this.liczbaMatZas = value;
    }

    public int LiczbaMatZasProbka
    {
      get => this.liczbaMatZasProbka;
      set => this.liczbaMatZasProbka = value;
    }

    public double Procent
    {
      // Sample over total times 100, e.g. 3 of 40 gives 7.5; a zero or negative total yields 0
      // instead of dividing.
      get => this.liczbaMatZas > 0
        ? (double) this.liczbaMatZasProbka / (double) this.liczbaMatZas * 100.0
        : 0.0;
    }

    public DekadaStatystyka(Dekada dekada, int liczbaMatZas, int liczbaMatZasProbka)
    {
      this.dekada = dekada;
      this.liczbaMatZas = liczbaMatZas;
      this.liczbaMatZasProbka = liczbaMatZasProbka;
    }

    public override string ToString()
    {
      // Reads the years from Dekada, so Dekada must be set.
      return string.Format(StringTable.DekadaStatystykaFormat(), (object) this.dekada.MinRok, (object) this.dekada.MaxRok, (object) Math.Round(this.Procent, 1), (object) this.LiczbaMatZasProbka, (object) this.LiczbaMatZas);
    }
  }
}

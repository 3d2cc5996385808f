/*
 * Holds a year range with a percentage, keeping the percentage at one decimal place when set
 * through Procent, and can format itself as text or copy itself.
 */
using System;
using App.Resources;

namespace GMLRejestrGruntow2.Inspekcja.MaterialyZasobu
{
  public class Dekada : ICloneable
  {
    private int minRok;

    private int maxRok;

    private double procent;

    public int MinRok
    {
      get => this.minRok;
      set => this.minRok = value;
    }

    public int MaxRok
    {
      get => this.maxRok;
      set => this.maxRok = value;
    }

    public virtual double Procent
    {
      get => this.procent;
      set => this.procent = Math.Round(value, 1);
    }

    public string id => StringTable.DekadaId();

    public Dekada(int minRok, int maxRok, double procent)
    {
      this.minRok = minRok;
      this.maxRok = maxRok;
      // Stored directly, so a constructor value like 12.34 keeps its digits until Procent is set;
      // ToString still shows 12.3.
      this.procent = procent;
    }

    public override string ToString()
    {
      return string.Format(StringTable.DekadaFormat(), (object) this.minRok, (object) this.maxRok, (object) Math.Round(this.procent, 1));
    }

    public object Clone() => (object) new Dekada(this.minRok, this.maxRok, this.procent);
  }
}

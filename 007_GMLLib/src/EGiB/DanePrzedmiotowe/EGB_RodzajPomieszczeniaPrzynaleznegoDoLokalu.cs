/*
 * Lists rooms belonging to a unit of premises, coded 1 to 6: a cellar, a garage, a parking space
 * in a multi-space garage, an attic or a storeroom, with inne (6) for the rest.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Rodzaj pomieszczenia przynależnego do lokalu
    /// </summary>
    public enum EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu
    {
        [Enum("piwnica", "1", "piwnica")]
        piwnica=1,
        [Enum("garaz", "2", "garaż")]
        garaz=2,
        [Enum("miejscePostojoweWGarazuWielostanowiskowym", "3", "miejsce postojowe w garażu wielostanowiskowym")]
        miejscePostojoweWGarazuWielostanowiskowym=3,
        [Enum("strych", "4", "strych")]
        strych=4,
        [Enum("komorka", "5", "komórka")]
        komorka=5,
        [Enum("inne", "6", "inne")]
        inne=6,
  }
}

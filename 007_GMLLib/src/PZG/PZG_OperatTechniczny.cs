/*
 * Empty internal class deriving from PZG_MaterialZasobu, adding no members.
 */
namespace GMLLib.PZG
{
    class PZG_OperatTechniczny : PZG_MaterialZasobu
    {
    }
}

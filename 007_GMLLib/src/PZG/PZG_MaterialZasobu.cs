/*
 * Empty internal base class with no members, extended by several material classes.
 */
namespace GMLLib.PZG
{
    class PZG_MaterialZasobu
    {
    }
}

/*
 * Declares an empty internal class with no members yet.
 */
namespace GMLLib.PZG
{
    class PZG_DataOkres
    {
    }
}

/*
 * Declares a settable License and a settable string, Licencja_lokalizacja, for implementers.
 */
namespace Licensing
{
    public interface ILicenseHolder
    {
        License Licencja { get; set; }

        string Licencja_lokalizacja { get; set; }

    } 

}

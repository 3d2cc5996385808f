namespace Raporty
{
    /// <summary>
    /// Members take the implicit values 0, 1, 2, 3. Reordering them changes any stored numeric value.
    /// </summary>
    public enum FormatRaportu
    {
        DOCX,
        PDF,
        TXT,
        RTF
    }
}

namespace SelnoVel.Stars
{
    /// <summary>
    /// The format a template's merged documents are filed in (TEMPLATES.AutoSaveFormat); a null
    /// or unknown value files a PDF.
    /// </summary>
    public enum AutoSaveFormat : short
    {
        PDF = 0,
        Word = 1
    }
}

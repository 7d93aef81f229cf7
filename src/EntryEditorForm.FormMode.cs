public sealed partial class EntryEditorForm
{
    /// <summary>
    /// Cj_Verkauf adds a line to the sale's item table, Aenderung_Lager edits one of its lines;
    /// Nj_Verkauf and Aenderung_Verkauf create and edit a stored item.
    /// </summary>
    public enum FormMode
    {
        Cj_Verkauf,
        Nj_Verkauf,
        Aenderung_Verkauf,
        Aenderung_Lager
    }
}

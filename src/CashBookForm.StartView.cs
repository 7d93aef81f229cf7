public sealed partial class CashBookForm
{
    /// <summary>
    /// The view the window opens on; each shows its own panel of view buttons.
    /// </summary>
    public enum StartView
    {
        informationen,
        kostenuebersicht,
        EinnahmenLang,
        EinnahmenKurz,
        kontrolleingabe,
        abschlussliste,
        kontrolleachtung
    }
}

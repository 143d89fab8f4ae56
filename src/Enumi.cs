namespace Briraria.Modeli
{
    /// <summary>
    /// How an asset left the register: sold (Kupac, DokumentProdaje, ProdajnaCena) or written off.
    /// </summary>
    public enum TipLikvidacije
    {
        Prodaja,
        Rashodovanje
    }

    public enum Vrsta
    {
        OsnovnoSredstvo,
        SitanInventar
    }

    public enum LogAkcija
    {
        Unos,
        Izmena,
        Brisanje
    }
}

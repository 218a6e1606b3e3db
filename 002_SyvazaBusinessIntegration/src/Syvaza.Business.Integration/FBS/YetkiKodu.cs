namespace Syvaza.Business.Integration.FBS
{
    /// <summary>
    /// FBS rolünden gelen kullanıcı teşkilat kodu
    /// </summary>
    public enum YetkiKodu
    {
        Merkez = 1,
        Tasra = 2,
        Laboratuvar = 3,
        LaboratuvarAdmin = 4
    }
}

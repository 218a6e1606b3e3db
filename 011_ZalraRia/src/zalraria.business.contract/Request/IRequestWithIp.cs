namespace zalraria.business.contract.Request
{
    /// <summary>
    /// Client Ip Adresini bulundurur.
    /// </summary>
    public interface IRequestWithIp
    {
        /// <summary>
        /// This is a plain string, and the contract enforces no address format.
        /// </summary>
        string Ip { get; set; }
    }
}

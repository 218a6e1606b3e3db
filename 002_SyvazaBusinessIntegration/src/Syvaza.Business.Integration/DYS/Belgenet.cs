/*
 * Provides a static factory that returns a new BelgenetEvrakServisService; the inherited WebClient
 * members go unused here.
 */
using Syvaza.Business.Integration.EvrakServis;
using System.Net;

namespace Syvaza.Business.Integration.DYS
{
    /// <summary>
    /// Belgenet erişim 
    /// </summary>
    public class Belgenet:WebClient
    {
        /// <summary>
        /// Servis bağlantısı
        /// </summary>
        /// <returns>Servis</returns>
        public static BelgenetEvrakServisService Servis()
        {
            // Each call builds a separate instance, so callers never share service state.
            var service = new BelgenetEvrakServisService();            
            return service;
        }
    }
}

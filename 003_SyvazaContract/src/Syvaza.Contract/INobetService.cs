/*
 * Contract for Nobet records: add, update, delete and get one or many, plus a count returned as
 * BildirimResponse.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;

namespace Syvaza.Contract
{
  public interface INobetService
  {
    NobetResponse AddNobet(NobetRequest request);
    NobetResponse UpdateNobet(NobetRequest request);
    NobetResponse DeleteNobet(NobetRequest request);
    NobetResponse GetNobet(NobetRequest request);
    NobetResponse GetNobetler(NobetRequest request);
    BildirimResponse getNobetAdet(NobetRequest request);
  }
}

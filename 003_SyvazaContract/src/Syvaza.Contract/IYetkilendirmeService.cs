/*
 * Authorization contract with two forms of the same check: a bare bool and a full YetkiResponse.
 */
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;

namespace Syvaza.Contract
{
  public interface IYetkilendirmeService
  {
    bool YetkiKontrol(YetkiKontrolRequest request);
    YetkiResponse YetkiKontrolView(YetkiRequest request);
  }
}

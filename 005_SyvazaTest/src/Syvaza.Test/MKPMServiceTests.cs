using NUnit.Framework;
using Syvaza.Business;
using Syvaza.Test.Helpers;

namespace Syvaza.Test
{
    [TestFixture]
    public class MKPMServiceTests
    {
        [Test]
        public void M1_AddMevzuat_ThenReadItBack()
        {
            var service = TestDatabase.Service<MKPMService>();
            var request = MevzuatHelper.GetMevzuatRequest();

            var added = service.AddMevzuat(request);

            Assert.IsTrue(added.Status.IsSuccess);
            MevzuatHelper.AssertMevzuatDto(service.GetMevzuat(request), request);
        }
    }
}

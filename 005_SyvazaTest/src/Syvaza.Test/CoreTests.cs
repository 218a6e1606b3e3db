/*
 * NUnit tests that pin down core helper behaviour: Enumeration lookup by value, ResponseStatus
 * instances, uid string checks and PagedList paging arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Test
{
    [TestFixture]
    public class CoreTests
    {
        [Test]
        public void Enumeration_FromValue_FindsKnownValue_AndRejectsUnknown()
        {
            Assert.AreEqual(RaporSonucu.Olumsuz.DisplayName, Enumeration.FromValue<RaporSonucu>(2).DisplayName);
            Assert.AreEqual("Sonuç Başarılı", Enumeration.FromValue<ZorunluYeterlikStatusu>(1).Result);
            // An unknown value must throw ArgumentOutOfRangeException instead of returning null or
            // a default.
            Assert.Throws<ArgumentOutOfRangeException>(() => Enumeration.FromValue<RaporSonucu>(99));
        }

        [Test]
        public void ResponseStatus_IsFreshPerUse_AndOnlySuccessIsSuccess()
        {
            var first = ResponseStatus.NotFound;
            first.InnerDescription = "Başvuru bulunamadı";
            // Each read of NotFound must give a new instance: setting InnerDescription on one must
            // not reach the next read, yet the two still compare equal.
            Assert.IsNull(ResponseStatus.NotFound.InnerDescription);
            Assert.AreEqual(ResponseStatus.NotFound, first);
            Assert.IsTrue(ResponseStatus.Success.IsSuccess);
            Assert.IsFalse(ResponseStatus.InvalidRequest.IsSuccess);
        }

        [Test]
        public void Uid_IsThirtyTwoUpperCaseHex()
        {
            var uid = Guid.NewGuid().ToNoDashString();
            Assert.IsTrue(uid.IsUid());
            // The uid check is case-sensitive, so lowercase hex and dashed Guid text both fail;
            // null counts as not a uid and whitespace counts as empty.
            Assert.IsTrue(uid.ToLower().IsNotUid());
            Assert.IsTrue(Guid.NewGuid().ToString().ToUpper().IsNotUid());
            Assert.IsTrue(StringHelper.IsNotUid(null));
            Assert.IsTrue(StringHelper.IsEmpty(" "));
        }

        [Test]
        public void PagedList_CountsPages()
        {
            var items = Enumerable.Range(1, 10).Select(i => new Mevzuat { Id = i }).ToList();
            var page = new PagedList<Mevzuat>(0, 10, 25, items);
            // 25 items at page size 10 gives 3 pages (10, 10, 5).
            Assert.AreEqual(3, page.TotalPageCount);
            Assert.IsFalse(page.HasPreviousPage);
            Assert.IsTrue(page.HasNextPage);
            Assert.AreEqual(10, page.Items.Count);
            // callers number pages from 1
            Assert.IsFalse(new PagedList<Mevzuat>(1, 10, 25, items).HasPreviousPage);
            // Page 3 of 3 is the last page, so it has no next page.
            Assert.IsFalse(new PagedList<Mevzuat>(3, 10, 25, items).HasNextPage);
        }
    }
}

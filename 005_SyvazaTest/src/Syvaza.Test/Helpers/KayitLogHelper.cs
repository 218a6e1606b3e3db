/*
 * Prepares KayitLogRequest data for record-log tests and compares a KayitLogResponse item field by
 * field with the request. GetKayitLogRequest takes no arguments and generates Uid and KayitUid
 * itself. UpdateKayitLogRequest changes the log and operation types in place, and
 * AssertKayitLogDto checks Uid, KayitUid, Aktif, LogTuruId and IslemTuruId.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using NUnit.Framework;
using System;

namespace Syvaza.Test.Helpers
{
    public static class KayitLogHelper
    {
        #region KayitLog Methods

        public static KayitLogRequest GetKayitLogRequest()
        {
            var KayitLogRequest = new KayitLogRequest()
            {
                Uid = Guid.NewGuid().ToNoDashString(),
                Guncelleyen = 1,
                Aktif = true,

                KayitUid = Guid.NewGuid().ToNoDashString(),
                LogTuruId = LogTuru.BasvuruBelgeParametresi.Value,
                IslemTuruId = IslemTuru.Insert.Value
            };

            return KayitLogRequest;
        }

        /// <summary>
        /// Carries only Guncelleyen = 1, and unlike GetKayitLogRequest it generates no identifiers.
        /// </summary>
        public static KayitLogRequest GetKayitLoglarRequest()
        {
            var request = new KayitLogRequest()
            {
                Guncelleyen = 1
            };

            return request;
        }

        public static void AssertKayitLogDto(KayitLogResponse response, KayitLogRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<Contract.Models.Dto.KayitLogDto>(response.Item);
            Assert.AreEqual(request.Uid, response.Item.Uid);
            Assert.AreEqual(request.KayitUid, response.Item.KayitUid);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.LogTuruId, response.Item.LogTuruId);
            Assert.AreEqual(request.IslemTuruId, response.Item.IslemTuruId);
        }

        /// <summary>
        /// Moves LogTuruId to CezaBasvurusu and IslemTuruId from Insert to Delete. Uid and KayitUid
        /// are kept, so AssertKayitLogDto still matches on them after the update.
        /// </summary>
        public static void UpdateKayitLogRequest(KayitLogRequest request)
        {
            request.Guncelleyen = 1;

            request.LogTuruId = LogTuru.CezaBasvurusu.Value;
            request.IslemTuruId = IslemTuru.Delete.Value;
        }
        #endregion
    }
}

/*
 * Converts messages between YazismaMesajlari and YazismaMesajlariDto, copying fourteen fields in
 * each direction. DosyaId, KullaniciId and KullaniciUid are not part of that copy. MapRequest
 * applies a request onto a new or existing entity and links an attached file and a user when they
 * are given.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class YazismaMesajiMapper
    {
        public static YazismaMesajlariDto Map(YazismaMesajlari item)
        {
            return new YazismaMesajlariDto()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                YazismaKanaliUid = item.YazismaKanaliUid,
                LaboratuvarAdi = item.LaboratuvarAdi,
                LaboratuvarPersoneliAdi = item.LaboratuvarPersoneliAdi,
                KullaniciAdi = item.KullaniciAdi,
                Dosya = item.Dosya,
                DosyaUid = item.DosyaUid,
                Mesaj = item.Mesaj,
                YazismaTuru = item.YazismaTuru
            };
        }

        public static YazismaMesajlari Map(YazismaMesajlariDto item)
        {
            return new YazismaMesajlari()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                YazismaKanaliUid = item.YazismaKanaliUid,
                LaboratuvarAdi = item.LaboratuvarAdi,
                LaboratuvarPersoneliAdi = item.LaboratuvarPersoneliAdi,
                KullaniciAdi = item.KullaniciAdi,
                Dosya = item.Dosya,
                DosyaUid = item.DosyaUid,
                Mesaj = item.Mesaj,
                YazismaTuru = item.YazismaTuru
            };
        }
        /// <summary>
        /// Updates the passed entity in place and returns it, or builds a new one from the
        /// request's Uid. Ad, Aciklama, LaboratuvarAdi and the update fields are never written
        /// here.
        /// </summary>
        public static YazismaMesajlari MapRequest(YazismaMesajlariRequest request, YazismaMesajlari entity = null, Dosya dosya = null, Kullanici kullanici = null)
        {
            if (entity == null)
                entity = new YazismaMesajlari { Uid = request.Uid };

            entity.Aktif = request.Aktif;
            entity.YazismaKanaliUid = request.YazismaKanaliUid;
            entity.LaboratuvarPersoneliAdi = request.LaboratuvarPersoneliAdi;
            entity.YazismaTuru = request.YazismaTuru;
            // An attached file supplies the Id, Uid and name stored on the message.
            if (dosya != null)
            {
                entity.DosyaId = dosya.Id;
                entity.DosyaUid = dosya.Uid;
                entity.Dosya = dosya.Ad;
            }
            else
            {
                // Without a file, DosyaId is reset to 0 on every call. DosyaUid and Dosya are not
                // touched, so an existing entity keeps its earlier file Uid and name next to a
                // zero Id.
                entity.DosyaId = 0;
            }

            // Without a user, the user Id, Uid and name keep their current values instead of being
            // cleared.
            if (kullanici != null)
            {
                entity.KullaniciId = kullanici.Id;
                entity.KullaniciUid = kullanici.Uid;
                entity.KullaniciAdi = kullanici.Ad;
            }
            // The message text always comes from the request, including when it is null.
            entity.Mesaj = request.Mesaj;
            return entity;
        }
    }
}

/*
 * Applies the result of a document in the Belgenet evrak service to a stored application
 * (basvuru). It reads the document whose id is taslakId, and when the document's belge flag is
 * true it writes the application's data into the laboratory tables in a way chosen by the
 * application type, then marks the application approved. When the flag is not true, the
 * application is instead moved back to the certificate-approval stage. Each type branch queues
 * inserts, updates and deletes on its repositories and ends with SaveChanges calls on every
 * repository it touched, and the application record is saved last. Any exception is logged with
 * id, updater and draft id and turns into false.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Syvaza.Business.Integration.EvrakServis;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Integration.DYS
{
	public partial class DYSIntegrationService
		: IDYSIntegrationService
	{
		/// <summary>
		/// Returns false when the application is missing, the document is missing, a type branch
		/// finds required rows missing, or any step throws; otherwise true. id is the application
		/// Uid, taslakId is the document id sent to evrakOku, and guncelleyen is the user id passed
		/// to every Insert and Update.
		/// </summary>
		public bool SonucGetir(string id, int taslakId, int guncelleyen)
		{
			Logger.Log(NLog.LogLevel.Info, $"{id}-{guncelleyen}-{taslakId}");

			try
			{
				// The application is looked up before any remote call, so an unknown id returns
				// false without contacting the document service.
				var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == id);

				if (basvuru == null) return false;

				BelgenetEvrakServisService service = Belgenet.Servis();

				// Generated SOAP proxies leave a value-type field out of the request unless its
				// paired ...Specified flag is true, so evrakIdSpecified must be set together with
				// evrakId.
				var evrakOkuParametre = new evrakOkuParametre
				{
					evrakId = taslakId,
					evrakIdSpecified = true
				};

				evrakOkuSonuc ss = service.evrakOku(evrakOkuParametre);

				// A response without an evrak goes to the final else and returns false, leaving
				// the application untouched.
				if (ss.evrak != null)
				{
					// Only a document whose belge flag is true leads to the approval path; any
					// other value takes the else branch, which sets the certificate-approval
					// status and result 1.
					if (ss.evrak.belge == true)
					{
						var _tip = basvuru.TipId;

						// Yeterlik builds a laboratory from scratch out of the application's own
						// rows, either as a new lab or by wiping and rewriting an existing one.
						if (_tip == BasvuruTipi.Yeterlik.Value)
						{
							// The Uid-form check runs only in this branch; it returns false when
							// StringHelper.IsNotUid reports the id as not a Uid.
							if (StringHelper.IsNotUid(id))
								return false;

							// Four active collections are required: files, non-deleted certificate
							// parameters, personnel and devices. The first empty one returns false
							// before anything is written, so a partly filled application changes
							// no lab data.
							var _basvuruLabDosyalari = _basvuruLaboratuvarDosyasiRepository
								.SelectAll(x => x.BasvuruUid == id && x.Aktif)
								.ToList();

							if (!_basvuruLabDosyalari.Any())
								return false;

							var _basvuruBelgeParametreleri = _basvuruBelgeParametresiRepository
								.SelectAll(x => x.BasvuruUid == id && x.IsDeleted == false && x.Aktif)
								.ToList();

							if (!_basvuruBelgeParametreleri.Any())
								return false;

							var _basvuruLabPersonelleri = _basvuruLaboratuvarPersoneliRepository
								.SelectAll(x => x.BasvuruUid == id && x.Aktif)
								.ToList();

							if (!_basvuruLabPersonelleri.Any())
								return false;

							var _basvuruLabCihazlari = _basvuruLaboratuvarCihaziRepository
								.SelectAll(x => x.BasvuruUid == id && x.Aktif)
								.ToList();

							// Yeterlik kontrolü.
							if (!_basvuruLabCihazlari.Any())
								return false;

							// Laboratuvar
							Data.Entity.Laboratuvar laboratuvar = LaboratuvarMapper.Map(basvuru);

							// Collects every certificate-parameter row inserted below, in either
							// sub-branch.
							var yeniEklenenBelgeParametreleri = new List<LaboratuvarBelgeParametresi>();

							// The existing lab decides the sub-branch: no lab means only inserts;
							// a lab means its child rows and the lab row are deleted first and
							// then rebuilt from the application.
							var eskiLab = _laboratuvarRepository.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);

							if (eskiLab == null)
							{
								#region Yeni Laboratuvar

								#region Dosyalar

								// Each mapper receives the new laboratuvar entity, so every copied
								// row is built against the lab that is inserted at the end of the
								// branch.
								foreach (var dosya in _basvuruLabDosyalari)
								{
									// Lab dosyaları.
									var labDosya = LaboratuvarDosyasiMapper.Map(dosya, laboratuvar);
									_laboratuvarDosyasiRepository.Insert(labDosya, guncelleyen);
								}

								#endregion

								#region Belge Parametreleri

								// For each parameter, the mapped row's MKPM validity dates are
								// overwritten with the application's operation start and end
								// dates, and then the parameter's own device rows are copied.
								// Example: 3 parameters with 2 device rows each give 3 parameter
								// inserts and 6 parameter-device inserts.
								foreach (BasvuruBelgeParametresi belgeParametre in _basvuruBelgeParametreleri)
								{
									var labBelgeParametresi = LaboratuvarBelgeParametresiMapper
										.Map(belgeParametre, laboratuvar);

									labBelgeParametresi.MKPMGecerlilikBaslangicTarihi = basvuru.IslemBaslangicTarihi;
									labBelgeParametresi.MKPMGecerlilikBitisTarihi = basvuru.IslemBitisTarihi;

									_laboratuvarBelgeParametresiRepository
										.Insert(labBelgeParametresi, guncelleyen);

									yeniEklenenBelgeParametreleri.Add(labBelgeParametresi);

									// MKPM & Cihaz
									var cihazi = _basvuruParametreCihaziRepository.SelectAll(x =>
										x.BasvuruUid == id && x.BelgeParametresiUid == belgeParametre.Uid);

									foreach (BasvuruParametreCihazi bpc in cihazi)
									{
										LaboratuvarParametreCihazi lpc = LaboratuvarParametreCihaziMapper.Map(bpc,
											laboratuvar);

										_laboratuvarParametreCihaziRepository.Insert(lpc, guncelleyen);
									}
								}

								#endregion

								#region Personeller

								// Each person's task (Gorevi) and title (Unvani) rows are queried
								// by both the application Uid and that person's Uid, so only that
								// person's rows are copied with them.
								foreach (var laboratuvarPersonel in _basvuruLabPersonelleri)
								{
									// Lab Personeli
									LaboratuvarPersoneli labPersonel = LaboratuvarPersoneliMapper
										.Map(laboratuvarPersonel, laboratuvar);

									_laboratuvarPersoneliRepository.Insert(labPersonel, guncelleyen);

									// Görevi
									var olcum = _basvuruLaboratuvarPersoneliGoreviRepository
										.SelectAll(x => x.BasvuruUid == id &&
										                x.PersonelUid == laboratuvarPersonel.Uid);

									foreach (var personelGoreviItem in olcum)
									{
										LaboratuvarPersoneliGorevi labPersonelGorevi =
											LaboratuvarPersoneliGoreviMapper.Map(personelGoreviItem, laboratuvar);

										_laboratuvarPersoneliGoreviRepository.Insert(labPersonelGorevi, guncelleyen);
									}

									// Ünvanı
									var unvani = _basvuruLaboratuvarPersoneliUnvaniRepository
										.SelectAll(x => x.BasvuruUid == id &&
										                x.PersonelUid == laboratuvarPersonel.Uid);

									foreach (var personelUnvaniItem in unvani)
									{
										LaboratuvarPersoneliUnvani labPersonelUnvani =
											LaboratuvarPersoneliUnvaniMapper.Map(
												personelUnvaniItem, laboratuvar);

										_laboratuvarPersoneliUnvaniRepository
											.Insert(labPersonelUnvani, guncelleyen);
									}
								}

								#endregion

								#region Cihazlar

								foreach (var bCihaz in _basvuruLabCihazlari)
								{
									LaboratuvarCihazi laboratuvarCihazi = LaboratuvarCihaziMapper.Map(bCihaz, laboratuvar);

									_laboratuvarCihaziRepository.Insert(laboratuvarCihazi, guncelleyen);
								}

								#endregion

								#endregion
							}
							else
							{
								#region Mevcut Laboratuvar

								// The delete predicates use the Uid of the freshly mapped
								// laboratuvar entity. Child tables are cleared before the lab row
								// itself at the end of this block.
								_laboratuvarDosyasiRepository.Delete(x => x.LaboratuvarUid == laboratuvar.Uid);

								_laboratuvarBelgeParametresiRepository.Delete(x => x.LaboratuvarUid == laboratuvar.Uid);

								_laboratuvarParametreCihaziRepository.Delete(x => x.LaboratuvarUid == laboratuvar.Uid);

								_laboratuvarPersoneliRepository.Delete(x => x.LaboratuvarUid == laboratuvar.Uid);
								_laboratuvarPersoneliGoreviRepository.Delete(x => x.LaboratuvarUid == laboratuvar.Uid);
								_laboratuvarPersoneliUnvaniRepository.Delete(x => x.LaboratuvarUid == laboratuvar.Uid);

								_laboratuvarCihaziRepository.Delete(x => x.LaboratuvarUid == laboratuvar.Uid);

								// The lab row is deleted here and the mapped entity is inserted
								// again after the region, once the child inserts have been queued.
								_laboratuvarRepository.Delete(x => x.Uid == laboratuvar.Uid);

								#region Dosyalar

								foreach (var dosya in _basvuruLabDosyalari)
								{
									// Lab dosyaları.
									var labDosya = LaboratuvarDosyasiMapper.Map(dosya, laboratuvar);
									_laboratuvarDosyasiRepository.Insert(labDosya, guncelleyen);
								}

								#endregion

								#region Belge Parametreleri

								foreach (BasvuruBelgeParametresi belgeParametre in _basvuruBelgeParametreleri)
								{
									var labBelgeParametresi = LaboratuvarBelgeParametresiMapper
										.Map(belgeParametre, laboratuvar);

									labBelgeParametresi.MKPMGecerlilikBaslangicTarihi = basvuru.IslemBaslangicTarihi;
									labBelgeParametresi.MKPMGecerlilikBitisTarihi = basvuru.IslemBitisTarihi;

									_laboratuvarBelgeParametresiRepository
										.Insert(labBelgeParametresi, guncelleyen);

									yeniEklenenBelgeParametreleri.Add(labBelgeParametresi);

									// MKPM & Cihaz
									var cihazi = _basvuruParametreCihaziRepository.SelectAll(x =>
										x.BasvuruUid == id && x.BelgeParametresiUid == belgeParametre.Uid);

									foreach (BasvuruParametreCihazi bpc in cihazi)
									{
										LaboratuvarParametreCihazi lpc = LaboratuvarParametreCihaziMapper.Map(bpc,
											laboratuvar);

										_laboratuvarParametreCihaziRepository.Insert(lpc, guncelleyen);
									}
								}

								#endregion

								#region Personeller

								foreach (var laboratuvarPersonel in _basvuruLabPersonelleri)
								{
									// Lab Personeli
									LaboratuvarPersoneli labPersonel = LaboratuvarPersoneliMapper
										.Map(laboratuvarPersonel, laboratuvar);

									_laboratuvarPersoneliRepository.Insert(labPersonel, guncelleyen);

									// Görevi
									var olcum = _basvuruLaboratuvarPersoneliGoreviRepository
										.SelectAll(x => x.BasvuruUid == id &&
										                x.PersonelUid == laboratuvarPersonel.Uid);

									foreach (var personelGoreviItem in olcum)
									{
										LaboratuvarPersoneliGorevi labPersonelGorevi =
											LaboratuvarPersoneliGoreviMapper.Map(personelGoreviItem, laboratuvar);

										_laboratuvarPersoneliGoreviRepository.Insert(labPersonelGorevi, guncelleyen);
									}

									// Ünvanı
									var unvani = _basvuruLaboratuvarPersoneliUnvaniRepository
										.SelectAll(x => x.BasvuruUid == id &&
										                x.PersonelUid == laboratuvarPersonel.Uid);

									foreach (var personelUnvaniItem in unvani)
									{
										LaboratuvarPersoneliUnvani labPersonelUnvani =
											LaboratuvarPersoneliUnvaniMapper.Map(
												personelUnvaniItem, laboratuvar);

										_laboratuvarPersoneliUnvaniRepository
											.Insert(labPersonelUnvani, guncelleyen);
									}
								}

								#endregion

								#region Cihazlar

								foreach (var bCihaz in _basvuruLabCihazlari)
								{
									LaboratuvarCihazi laboratuvarCihazi = LaboratuvarCihaziMapper.Map(bCihaz, laboratuvar);

									_laboratuvarCihaziRepository.Insert(laboratuvarCihazi, guncelleyen);
								}

								#endregion

								#endregion
							}

							// The lab is inserted only after all child rows in both sub-branches.
							// The eight SaveChanges calls then run lab first, and their return
							// values are not checked.
							_laboratuvarRepository.Insert(laboratuvar, guncelleyen);

							_laboratuvarRepository.SaveChanges();
							_laboratuvarDosyasiRepository.SaveChanges();
							_laboratuvarBelgeParametresiRepository.SaveChanges();
							_laboratuvarParametreCihaziRepository.SaveChanges();
							_laboratuvarPersoneliRepository.SaveChanges();
							_laboratuvarPersoneliGoreviRepository.SaveChanges();
							_laboratuvarPersoneliUnvaniRepository.SaveChanges();
							_laboratuvarCihaziRepository.SaveChanges();
						}
						else if (_tip == BasvuruTipi.UnvanDegisikligi.Value)
						{
							var lab = _laboratuvarRepository
								.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);

							if (lab == null)
								return false;

							// A title change only replaces the lab's Ad with the application's
							// Unvan; no child rows are touched.
							lab.Ad = basvuru.Unvan;
							_laboratuvarRepository
								.Update(lab, guncelleyen);

							_laboratuvarRepository.SaveChanges();
						}
						else if (_tip == BasvuruTipi.AdresDegisikligi.Value)
						{
							var lab = _laboratuvarRepository
								.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);

							if (lab == null)
								return false;

							// An address change only replaces Adres; a missing lab returns false
							// before the update.
							lab.Adres = basvuru.Adres;
							_laboratuvarRepository
								.Update(lab, guncelleyen);

							_laboratuvarRepository.SaveChanges();
						}
						else if (_tip == BasvuruTipi.KapsamGenisletmeDaraltma.Value)
						{
							// Existing
							Data.Entity.Laboratuvar eskiLab = _laboratuvarRepository
								.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid);

							// Scope change keeps history: the current lab row and its active
							// children are archived under fresh Uids, and detached copies of them
							// are re-added under the original Uids, to which the parameter changes
							// of the application are applied.
							if (eskiLab == null)
								return false;

							// The original Uid is captured here because eskiLab.Uid is overwritten
							// below, and every query and the re-added copies depend on the
							// original value.
							var eskiLabUid = eskiLab.Uid;

							var eskiDosyalar = _laboratuvarDosyasiRepository
								.SelectAll(x => x.LaboratuvarUid == eskiLabUid && x.Aktif);

							if (eskiDosyalar == null)
								return false;

							// AsNoTracking().ToList() runs the query now and returns separate,
							// untracked instances. They keep the original Uid and LaboratuvarUid
							// even after the tracked rows are changed below, which lets AddRange
							// recreate them as the current lab's rows.
							var yeniDosyalar = eskiDosyalar.AsNoTracking().ToList();

							var eskiBelgeParametreleri = _laboratuvarBelgeParametresiRepository
								.SelectAll(x => x.LaboratuvarUid == eskiLabUid && x.Aktif);

							if (eskiBelgeParametreleri == null)
								return false;

							var yeniBelgeParametreleri = eskiBelgeParametreleri.AsNoTracking().ToList();

							var eskiCihazlar = _laboratuvarParametreCihaziRepository
								.SelectAll(x => x.LaboratuvarUid == eskiLabUid && x.Aktif);

							if (eskiCihazlar == null)
								return false;

							var yeniCihazlar = eskiCihazlar.AsNoTracking().ToList();

							var eskiPersoneller = _laboratuvarPersoneliRepository
								.SelectAll(x => x.LaboratuvarUid == eskiLabUid && x.Aktif);

							if (eskiPersoneller == null)
								return false;

							var yeniPersoneller = eskiPersoneller.AsNoTracking().ToList();

							var eskiCihazlar2 = _laboratuvarCihaziRepository
								.SelectAll(x => x.LaboratuvarUid == eskiLabUid && x.Aktif);

							if (eskiCihazlar2 == null)
								return false;

							var yeniCihazlar2 = eskiCihazlar2.AsNoTracking().ToList();


							// Hide existing.
							eskiLab.Aktif = false;
							// Eski lab shouldn't be referenced by other labs.
							eskiLab.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
							// Set ref to old lab.
							eskiLab.RefLabUid = eskiLabUid;

							// Set to new uid.
							_laboratuvarRepository.Update(eskiLab, guncelleyen);

							// Eski dosyalar eski yeterlik id sine yollandi.
							foreach (var dosya in eskiDosyalar)
							{
								// Each archived child gets the archive lab's new Uid and a fresh
								// Uid of its own, so its original Uid is free for the untracked
								// copy added later.
								dosya.LaboratuvarUid = eskiLab.Uid;
								dosya.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
								_laboratuvarDosyasiRepository.Update(dosya, guncelleyen);
							}

							// Eski belge parametreleri eski yeterlik id sine yollandi.
							foreach (var param in eskiBelgeParametreleri)
							{
								param.LaboratuvarUid = eskiLab.Uid;
								param.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
								_laboratuvarBelgeParametresiRepository.Update(param, guncelleyen);
							}

							// Eski cihazlar eski yeterlik id sine yollandi.
							foreach (var param in eskiCihazlar)
							{
								param.LaboratuvarUid = eskiLab.Uid;
								param.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
								_laboratuvarParametreCihaziRepository.Update(param, guncelleyen);
							}

							// Eski personeller eski yeterlik id sine yollandi.
							foreach (var param in eskiPersoneller)
							{
								param.LaboratuvarUid = eskiLab.Uid;
								param.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
								_laboratuvarPersoneliRepository.Update(param, guncelleyen);
							}

							// Eski cihazlar eski yeterlik id sine yollandi.
							foreach (var param in eskiCihazlar2)
							{
								param.LaboratuvarUid = eskiLab.Uid;
								param.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
								_laboratuvarCihaziRepository.Update(param, guncelleyen);
							}

							// Mevcut laboratuvar.
							var mevcutLab = _laboratuvarRepository
								.SelectFirst(x => x.Uid == basvuru.LaboratuvarUid, true);
							// The lab is read again by the original Uid with the extra true
							// argument, and its Uid is set back to that value before it is
							// inserted as the current lab.
							mevcutLab.Uid = eskiLabUid;

							// Yeni laboratuvar eski yeterliğin Id'sini aldı.
							_laboratuvarRepository.Insert(mevcutLab, guncelleyen);
							// The untracked copies still carry the original Uids and the original
							// LaboratuvarUid, so after saving, the current lab again owns a copy
							// of every active file, parameter, parameter-device, personnel and
							// device row.
							_laboratuvarDosyasiRepository.AddRange(yeniDosyalar);
							_laboratuvarBelgeParametresiRepository.AddRange(yeniBelgeParametreleri);
							_laboratuvarParametreCihaziRepository.AddRange(yeniCihazlar);
							_laboratuvarPersoneliRepository.AddRange(yeniPersoneller);
							_laboratuvarCihaziRepository.AddRange(yeniCihazlar2);

							#region Çıkarılacak Belgeler

							// The application's parameters are read before the removal step, but
							// they are inserted only after it.
							var _basvuruBelgeParametreleri = _basvuruBelgeParametresiRepository
								.SelectAll(x => x.BasvuruUid == id && x.IsDeleted == false && x.Aktif)
								.ToList();

							var cikarilacakBelgeParametreleri = _basvuruCikarilacakBelgeParametresiRepository
								.SelectAll(x => x.BasvuruUid == id && x.Aktif)
								.ToList();

							// Only copies whose MKPMUid is in the removal list are removed.
							// Example: if the copies have MKPM A, B and C and the list holds B,
							// only the B copy is dropped. mkpmUids and the Where are evaluated
							// lazily inside RemoveRange.
							if (cikarilacakBelgeParametreleri.Any())
							{
								var mkpmUids = cikarilacakBelgeParametreleri.Select(x => x.MKPMUid);
								var silinecekBelgeParametreleri = yeniBelgeParametreleri
									.Where(x => mkpmUids.Contains(x.MKPMUid));

								_laboratuvarBelgeParametresiRepository.RemoveRange(silinecekBelgeParametreleri);
							}

							#endregion

							#region Eklenecek Belgeler

							if (_basvuruBelgeParametreleri.Any())
							{
								// New parameters from the application are mapped against mevcutLab
								// and get the application's operation dates, the same as in the
								// Yeterlik branch.
								foreach (var belgeParametre in _basvuruBelgeParametreleri)
								{
									var labBelgeParametresi = LaboratuvarBelgeParametresiMapper
										.Map(belgeParametre, mevcutLab);

									labBelgeParametresi.MKPMGecerlilikBaslangicTarihi = basvuru.IslemBaslangicTarihi;
									labBelgeParametresi.MKPMGecerlilikBitisTarihi = basvuru.IslemBitisTarihi;

									_laboratuvarBelgeParametresiRepository.Insert(labBelgeParametresi, guncelleyen);
								}
							}

							#endregion

							_laboratuvarRepository.SaveChanges();
							_laboratuvarDosyasiRepository.SaveChanges();
							// Only the parameter save result is turned into a status, held in a
							// local DYSResponse; the other saves' results are not checked.
							DYSResponse laboratuvarResponse = new DYSResponse();
							laboratuvarResponse.Status =
								_laboratuvarBelgeParametresiRepository.SaveChanges()
									? ResponseStatus.Success
									: ResponseStatus.InvalidDatabase;
							_laboratuvarParametreCihaziRepository.SaveChanges();
							_laboratuvarPersoneliRepository.SaveChanges();
							_laboratuvarCihaziRepository.SaveChanges();
						}
						else if (_tip == BasvuruTipi.BelgeYenileme.Value)
						{
							// Renewal has two modes, chosen by whether the application carries a
							// LaboratuvarPersoneliUid.
							var lab = _laboratuvarRepository.SelectFirst(
								x => x.Uid == basvuru.LaboratuvarUid);

							// With a LaboratuvarPersoneliUid, the certificate is only extended:
							// the lab's dates and the MKPM dates of its active parameters are
							// moved to the application's operation dates, and nothing is archived
							// or copied.
							if (!string.IsNullOrEmpty(basvuru.LaboratuvarPersoneliUid))
							{
								// Belge uzatma
								lab.BelgeBaslangicTarihi = basvuru.IslemBaslangicTarihi;
								lab.BelgeBitisTarihi = basvuru.IslemBitisTarihi;

								var belgeParametreleri = _laboratuvarBelgeParametresiRepository.SelectAll(
									x => x.LaboratuvarUid == lab.Uid && x.Aktif);

								foreach (var belgeParametresi in belgeParametreleri)
								{
									belgeParametresi.MKPMGecerlilikBaslangicTarihi = basvuru.IslemBaslangicTarihi;
									belgeParametresi.MKPMGecerlilikBitisTarihi = basvuru.IslemBitisTarihi;

									_laboratuvarBelgeParametresiRepository.Update(
										belgeParametresi, guncelleyen);
								}

								_laboratuvarRepository.SaveChanges();
								_laboratuvarBelgeParametresiRepository.SaveChanges();
							}
							else
							{
								#region Belge Yenileme

								// Basvuru

								// Dosyalar
								var _basvuruLabDosyalari = _basvuruLaboratuvarDosyasiRepository
									.SelectAll(x => x.BasvuruUid == id && x.Aktif)
									.ToList();

								// Full renewal requires the same four non-empty collections as
								// Yeterlik; any empty one returns false before writing.
								if (!_basvuruLabDosyalari.Any())
									return false;

								// Belgeler
								var _basvuruBelgeParametreleri = _basvuruBelgeParametresiRepository
									.SelectAll(x => x.BasvuruUid == id && x.IsDeleted == false && x.Aktif)
									.ToList();

								if (!_basvuruBelgeParametreleri.Any())
									return false;

								// Personeller
								var _basvuruLabPersonelleri = _basvuruLaboratuvarPersoneliRepository
									.SelectAll(x => x.BasvuruUid == id && x.Aktif)
									.ToList();

								if (!_basvuruLabPersonelleri.Any())
									return false;

								// Cihazlar
								var _basvuruLabCihazlari = _basvuruLaboratuvarCihaziRepository
									.SelectAll(x => x.BasvuruUid == id && x.Aktif)
									.ToList();

								// Yeterlik kontrolü.
								if (!_basvuruLabCihazlari.Any())
									return false;

								// Laboratuvar
								Data.Entity.Laboratuvar laboratuvar = LaboratuvarMapper.Map(basvuru);

								var yeniEklenenBelgeParametreleri = new List<LaboratuvarBelgeParametresi>();

								// The newly mapped lab takes the existing lab's Uid, so it
								// replaces the old lab under the same identifier once the old row
								// is moved to a fresh Uid.
								var labUid = lab.Uid;
								laboratuvar.Uid = labUid;

								// Existing
								var dosyalar = _laboratuvarDosyasiRepository
									.SelectAll(x => x.LaboratuvarUid == labUid && x.Aktif);

								if (dosyalar == null)
									return false;

								var eskiBelgeParametreleri = _laboratuvarBelgeParametresiRepository
									.SelectAll(x => x.LaboratuvarUid == labUid && x.Aktif);

								if (eskiBelgeParametreleri == null)
									return false;

								var cihazlar = _laboratuvarParametreCihaziRepository
									.SelectAll(x => x.LaboratuvarUid == labUid && x.Aktif);

								if (cihazlar == null)
									return false;

								var personeller = _laboratuvarPersoneliRepository
									.SelectAll(x => x.LaboratuvarUid == labUid && x.Aktif);

								if (personeller == null)
									return false;

								var cihazlar2 = _laboratuvarCihaziRepository
									.SelectAll(x => x.LaboratuvarUid == labUid && x.Aktif);

								if (cihazlar2 == null)
									return false;

								// Hide existing.
								lab.Aktif = false;
								// Eski lab shouldn't be referenced by other labs.
								lab.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
								// Set ref to old lab.
								lab.RefLabUid = labUid;
								// Set to new uid.
								_laboratuvarRepository.Update(lab, guncelleyen);

								// Belge yenilemede eklenen parametreler yeni lab uid ile yediriliyor
								// ileride update edilebilmesi için.
								// Yeni dosyalar eski lab uid ile eklendi.
								foreach (var dosya in dosyalar)
								{
									// Unlike the scope-change branch, the existing child rows keep
									// their own Uids here; they are only re-pointed to the
									// archived lab's new Uid.
									dosya.LaboratuvarUid = lab.Uid;
									_laboratuvarDosyasiRepository.Update(dosya, guncelleyen);
								}

								// Yeni belge parametreleri eski lab uid ile eklendi.
								foreach (var eskiBelgeParametresi in eskiBelgeParametreleri)
								{
									eskiBelgeParametresi.LaboratuvarUid = lab.Uid;
									_laboratuvarBelgeParametresiRepository.Update(eskiBelgeParametresi,
										guncelleyen);
								}

								// Yeni cihazlar eski lab uid ile eklendi.
								foreach (var cihaz in cihazlar)
								{
									cihaz.LaboratuvarUid = lab.Uid;
									_laboratuvarParametreCihaziRepository.Update(cihaz, guncelleyen);
								}

								// Yeni personeller eski lab uid ile eklendi.
								foreach (var personel in personeller)
								{
									personel.LaboratuvarUid = lab.Uid;
									_laboratuvarPersoneliRepository.Update(personel, guncelleyen);
								}

								// Yeni cihazlar2 eski lab uid ile eklendi.
								foreach (var cihaz in cihazlar2)
								{
									cihaz.LaboratuvarUid = lab.Uid;
									_laboratuvarCihaziRepository.Update(cihaz, guncelleyen);
								}

								// Yeni
								foreach (var dosya in _basvuruLabDosyalari)
								{
									// Lab dosyaları.
									var labDosya = LaboratuvarDosyasiMapper.Map(dosya, laboratuvar);
									// The application's files, parameters, personnel with tasks
									// and titles, and devices are then inserted against the new
									// laboratuvar, the same as when a new lab is created.
									_laboratuvarDosyasiRepository.Insert(labDosya, guncelleyen);
								}

								foreach (var belgeParametre in _basvuruBelgeParametreleri)
								{
									var labBelgeParametresi = LaboratuvarBelgeParametresiMapper
										.Map(belgeParametre, laboratuvar);

									labBelgeParametresi.MKPMGecerlilikBaslangicTarihi = basvuru.IslemBaslangicTarihi;
									labBelgeParametresi.MKPMGecerlilikBitisTarihi = basvuru.IslemBitisTarihi;

									_laboratuvarBelgeParametresiRepository.Insert(labBelgeParametresi, guncelleyen);

									yeniEklenenBelgeParametreleri.Add(labBelgeParametresi);

									// MKPM & Cihaz
									var cihazi = _basvuruParametreCihaziRepository.SelectAll(x =>
										x.BasvuruUid == id && x.BelgeParametresiUid == belgeParametre.Uid);

									foreach (BasvuruParametreCihazi bpc in cihazi)
									{
										LaboratuvarParametreCihazi lpc = LaboratuvarParametreCihaziMapper.Map(bpc,
											laboratuvar);

										_laboratuvarParametreCihaziRepository.Insert(lpc, guncelleyen);
									}
								}

								#region Personeller

								foreach (var laboratuvarPersonel in _basvuruLabPersonelleri)
								{
									// Lab Personeli
									LaboratuvarPersoneli labPersonel = LaboratuvarPersoneliMapper
										.Map(laboratuvarPersonel, laboratuvar);

									_laboratuvarPersoneliRepository.Insert(labPersonel, guncelleyen);

									// Görevi
									var olcum = _basvuruLaboratuvarPersoneliGoreviRepository
										.SelectAll(x => x.BasvuruUid == id &&
										                x.PersonelUid == laboratuvarPersonel.Uid);

									foreach (var personelGoreviItem in olcum)
									{
										LaboratuvarPersoneliGorevi labPersonelGorevi =
											LaboratuvarPersoneliGoreviMapper.Map(personelGoreviItem, laboratuvar);

										_laboratuvarPersoneliGoreviRepository.Insert(labPersonelGorevi, guncelleyen);
									}

									// Ünvanı
									var unvani = _basvuruLaboratuvarPersoneliUnvaniRepository
										.SelectAll(x => x.BasvuruUid == id &&
										                x.PersonelUid == laboratuvarPersonel.Uid);

									foreach (var personelUnvaniItem in unvani)
									{
										LaboratuvarPersoneliUnvani labPersonelUnvani =
											LaboratuvarPersoneliUnvaniMapper.Map(
												personelUnvaniItem, laboratuvar);

										_laboratuvarPersoneliUnvaniRepository.Insert(
											labPersonelUnvani, guncelleyen);
									}
								}

								#endregion

								#region Cihazlar

								foreach (var bCihaz in _basvuruLabCihazlari)
								{
									LaboratuvarCihazi laboratuvarCihazi = LaboratuvarCihaziMapper.Map(bCihaz, laboratuvar);

									_laboratuvarCihaziRepository.Insert(laboratuvarCihazi, guncelleyen);
								}

								#endregion

								// As in the Yeterlik branch, the lab row is inserted after its
								// children and the saves run in the same order.
								_laboratuvarRepository.Insert(laboratuvar, guncelleyen);

								_laboratuvarRepository.SaveChanges();
								_laboratuvarDosyasiRepository.SaveChanges();
								_laboratuvarBelgeParametresiRepository.SaveChanges();
								_laboratuvarParametreCihaziRepository.SaveChanges();
								_laboratuvarPersoneliRepository.SaveChanges();
								_laboratuvarPersoneliGoreviRepository.SaveChanges();
								_laboratuvarPersoneliUnvaniRepository.SaveChanges();
								_laboratuvarCihaziRepository.SaveChanges();

								#endregion
							}
						}

						// Every path that reaches this line has passed the belge check, including
						// a type that matches no branch. The application becomes approved, and
						// DYSSonuc takes its display name from the DYSSonuc enumeration for the
						// same value 4, so the id and the text stay consistent.
						basvuru.Statu = BasvuruStatusu.Onaylandi.DisplayName;
						basvuru.StatuId = BasvuruStatusu.Onaylandi.Value;

						basvuru.DYSSonucId = 4;
						basvuru.DYSSonuc = Enumeration.FromValue<DYSSonuc>(4).DisplayName;
					}
					else
					{
						// A document that is not a belge puts the application back into
						// BelgeOnaySureci, the status TaslakGonder sets after creating the draft,
						// with result 1.
						basvuru.Statu = BasvuruStatusu.BelgeOnaySureci.DisplayName;
						basvuru.StatuId = BasvuruStatusu.BelgeOnaySureci.Value;

						basvuru.DYSSonucId = 1;
						basvuru.DYSSonuc = Enumeration.FromValue<DYSSonuc>(1).DisplayName;
					}

					// The application is saved after the lab saves of whichever branch ran. An
					// exception in those saves skips this update and returns false.
					_basvuruRepository.Update(basvuru, guncelleyen);
					_basvuruRepository.SaveChanges();
				}
				else
				{
					// Dönüş belge değilse
					return false;
				}
			}
			catch (Exception ex)
			{
				// The interpolated exception includes its full ToString text, stack trace
				// included.
				Logger.Log(NLog.LogLevel.Error, $"{id}-{guncelleyen}-{taslakId}-SonucGetir: {ex}");
				return false;
			}

			return true;
		}
	}
}

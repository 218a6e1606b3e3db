/*
 * Part of EmisyonService: it deletes emission measurement entries, builds a Word table of an
 * emission's sources and measured values, and runs measurement record cancellation applications
 * through creation, rejection and approval. The public methods check the request first and return
 * InvalidRequest on failure, then work through the repositories, and most map the SaveChanges
 * result to Success or InvalidDatabase. An application is created with a laboratory, a province
 * name read straight from Oracle, and the emission, imission or noise/vibration record chosen by
 * measurement type. Approving it rewrites the emission date rows and marks that record as
 * cancelled.
 */
using System;
using System.Collections.Generic;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Oracle.ManagedDataAccess.Client;

namespace Syvaza.Business
{
	/// <summary>
	/// Emisyon Service
	/// </summary>
	public partial class EmisyonService : IEmisyonService
	{
		/// <summary>
		/// Emisyon olcum bilgisi sil
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public EmisyonResponse DeleteEmisyonOlcumBilgisi(EmisyonOlcumBilgisiRequest request)
		{
			var response = new EmisyonResponse();
			if (request.IsNotValid())
			{
				response.Status = ResponseStatus.InvalidRequest;
				return response;
			}

			// Deletes by Uid; the delete reaches the database only when SaveChanges below
			// succeeds.
			_emisyonOlcumBilgisiRepository.Delete(x => x.Uid == request.Uid);

			response.Status = _emisyonOlcumBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

			if (!response.Status.IsSuccess)
			{
				return response;
			}

			// On success the caller gets the reloaded emission for EmisyonUid rather than a bare
			// status, so the view shows the list after the delete.
			return GetEmisyonResponse(GetEmisyonRequest(request.EmisyonUid, request.Guncelleyen));
		}

		/// <summary>
		/// Get Emisyon Kaynak Bilgileri Word
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public EmisyonResponse GetEmisyonKaynakBilgileriWord(EmisyonRequest request)
		{
			var response = new EmisyonResponse();

			if (request.IsBaseNotValidToManipulate())
			{
				response.Status = ResponseStatus.InvalidRequest;
				return response;
			}
			
			// Sources and measurement values are both filtered by the same emission Uid; the Word
			// builder then pairs values to sources through KaynakUid.
			var emisyonKaynakBilgileriList = new List<EmisyonKaynakBilgisi>(
				_emisyonKaynakBilgisiRepository.SelectAll(x => x.EmisyonUid == request.Uid));
			
			var emisyonOlcumDegeriList = new List<EmisyonOlcumDegeri>(
				_emisyonOlcumDegeriRepository.SelectAll(x => x.EmisyonUid == request.Uid));
			
			byte[] fileByte = null;
			fileByte = EmisyonKaynakBilgisiWord(emisyonKaynakBilgileriList, emisyonOlcumDegeriList);

			response.Data = fileByte;

			return response;
		}
		
		/// <summary>
		/// Emisyon kaynak bilgileri ve ölçüm değerleri Word dosyası
		/// </summary>
		private static byte[] EmisyonKaynakBilgisiWord(List<EmisyonKaynakBilgisi> emisyonKaynakBilgileri, List<EmisyonOlcumDegeri> emisyonOlcumDegerleri)
		{
			// Missing.Value is passed by ref for each optional COM parameter the Word interop
			// calls take.
			object missing = System.Reflection.Missing.Value;
			// Starts a Word application through COM interop; the finally block quits it on both
			// success and exception.
			var word = new Microsoft.Office.Interop.Word.Application();
			try
			{
				var document = word.Documents.Add(ref missing, ref missing, ref missing, ref missing);
				var satirlar = new List<string[]>();
				foreach (var kaynak in emisyonKaynakBilgileri)
				{
					// Each source adds one row with its six description columns filled and the two
					// measurement columns empty.
					satirlar.Add(new[] { kaynak.KaynakNumarasi + " " + kaynak.Kaynak, kaynak.CografiKoordinatX + " / " + kaynak.CografiKoordinatY, kaynak.IsilGucu, kaynak.YakitTuru + " " + kaynak.YakitMiktari, kaynak.BacaCapi, kaynak.BacaYuksekligiYerden + " / " + kaynak.BacaYuksekligiCatidan, "", "" });
					// Each value of that source then adds a row with only the last two columns
					// filled. Example: two sources, the first with three values and the second
					// with none, give 1+3+1 = 5 data rows. Values whose KaynakUid matches no
					// source are not written.
					foreach (var deger in emisyonOlcumDegerleri.FindAll(x => x.KaynakUid == kaynak.KaynakUid))
						satirlar.Add(new[] { "", "", "", "", "", "", deger.Parametre + " (" + deger.Birim + ")", deger.OrtalamaDeger });
				}

				// The table is placed at the first paragraph of the blank document, with one extra
				// row for the header and eight columns to match the header array.
				var table = document.Tables.Add(document.Paragraphs[1].Range, satirlar.Count + 1, 8, ref missing, ref missing);
				var basliklar = new[] { "KAYNAK", "KOORDİNAT (X / Y)", "ISIL GÜÇ", "YAKIT TÜRÜ / MİKTARI", "BACA ÇAPI", "BACA YÜKSEKLİĞİ (YERDEN / ÇATIDAN)", "PARAMETRE", "ORTALAMA DEĞER" };
				// Word table cells are 1-based, so the header fills row 1 and column indexes run
				// from 1 to 8.
				for (int column = 1; column <= basliklar.Length; column++)
					table.Cell(1, column).Range.Text = basliklar[column - 1];
				// Data row i goes to Word row i+2, one step for the 1-based index and one for the
				// header; null fields are written as empty strings.
				for (int row = 0; row < satirlar.Count; row++)
					for (int column = 1; column <= basliklar.Length; column++)
						table.Cell(row + 2, column).Range.Text = satirlar[row][column - 1] ?? "";

				// A GUID file name in the temp folder keeps concurrent exports from using the same
				// file.
				object fileSaveAs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToNoDashString() + ".docx");
				document.SaveAs(ref fileSaveAs, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
				// The document is read back as bytes and the temp file is deleted, so only the
				// byte array leaves this method.
				var bytes = System.IO.File.ReadAllBytes(fileSaveAs.ToString());
				System.IO.File.Delete(fileSaveAs.ToString());
				return bytes;
			}
			finally
			{
				word.Quit(ref missing, ref missing, ref missing);
			}
		}

		#region OlcumKaydiIptalBasvurusu

		/// <summary>
		/// Ölçüm kaydı iptal başvurusu giriş
		/// </summary>
		/// <param name="request"> </param>
		/// <returns> </returns>
		public OlcumKaydiIptalBasvurusuResponse AddOlcumKaydiIptalBasvurusu(OlcumKaydiIptalBasvurusuRequest request)
		{
			var response = new OlcumKaydiIptalBasvurusuResponse();
			if (request.IsNotValid())
			{
				response.Status = ResponseStatus.InvalidRequest;
				return response;
			}

			// The laboratory must exist before anything else is checked; its Uid is put in the
			// NotFound description.
			var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
			if (laboratuvar == null)
			{
				response.Status = ResponseStatus.NotFound;
				response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
				return response;
			}

			object il;
			// The province name is read with a plain Oracle query, with IlMudurluguId bound to
			// :ilId. The using block closes the connection, including on the early return inside
			// it.
			using (var connection = new OracleConnection(_connectionString))
			{
				var command = new OracleCommand("SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId", connection);
				command.Parameters.Add(new OracleParameter("ilId", request.IlMudurluguId));

				connection.Open();

				// ExecuteScalar returns the first column of the first row, or null when no
				// province row has that Id.
				il = command.ExecuteScalar();

				if (il == null)
				{
					response.Status = ResponseStatus.InvalidRelatedEntity;
					response.Status.InnerDescription = "il tanımlı değil";
					return response;
				}

			}



			OlcumKaydiIptalBasvurusu entity = null;
			// The measurement type decides which repository KayitNumarasiUid is looked up in and
			// which mapper argument receives the record. The other two record arguments are passed
			// as null.
			if (request.OlcumTuruId == OlcumTuru.Emisyon.Value)
			{
				var emisyon = _emisyonRepository.SelectFirst(x => x.Uid == request.KayitNumarasiUid);
				if (emisyon == null)
				{
					response.Status = ResponseStatus.NotFound;
					response.Status.InnerDescription = "Kayit Numarasi Bulunamadı > " + request.LaboratuvarUid;
					return response;
				}

				entity = OlcumKaydiIptalBasvurusuMapper.MapRequest(request, null, laboratuvar, emisyon, null, null);
				entity.IlMudurluguId = request.IlMudurluguId;
				entity.IlMudurlugu = il.ToString();
			}
			else if (request.OlcumTuruId == OlcumTuru.Imisyon.Value)
			{
				var imisyon = _imisyonRepository.SelectFirst(x => x.Uid == request.KayitNumarasiUid);
				if (imisyon == null)
				{
					response.Status = ResponseStatus.NotFound;
					response.Status.InnerDescription = "Kayit Numarasi Bulunamadı > " + request.LaboratuvarUid;
					return response;
				}

				entity = OlcumKaydiIptalBasvurusuMapper.MapRequest(request, null, laboratuvar, null, imisyon, null);
				entity.IlMudurluguId = request.IlMudurluguId;
				entity.IlMudurlugu = il.ToString();
			}
			else if(request.OlcumTuruId == OlcumTuru.BinaTitresim.Value || request.OlcumTuruId == OlcumTuru.AkustikGurultu.Value
				|| request.OlcumTuruId == OlcumTuru.CevreselGurultu.Value || request.OlcumTuruId == OlcumTuru.PatlamaTitresim.Value)
			{
				var gurultu = _gurultuTitresimRepository.SelectFirst(x => x.Uid == request.KayitNumarasiUid);
				if (gurultu == null)
				{
					response.Status = ResponseStatus.NotFound;
					response.Status.InnerDescription = "Kayit Numarasi Bulunamadı > " + request.LaboratuvarUid;
					return response;
				}

				entity = OlcumKaydiIptalBasvurusuMapper.MapRequest(request, null, laboratuvar, null, null, gurultu);
				entity.IlMudurluguId = request.IlMudurluguId;
				entity.IlMudurlugu = il.ToString();
			}
			else
			{
				// Any other measurement type throws rather than returning a status.
				throw new Exception("Tanımsız Ölçüm Türü " + Enumeration.FromValue<OlcumTuru>(request.OlcumTuruId));
			}

			// Guncelleyen is recorded as the user for the insert. Item is filled only when the
			// save succeeds.
			_olcumKaydiIptalBasvurusuRepository.Insert(entity, request.Guncelleyen);

			response.Status = _olcumKaydiIptalBasvurusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

			if (response.Status.IsSuccess)
			{
				response.Item = OlcumKaydiIptalBasvurusuMapper.Map(entity);
			}

			return response;
		}

		/// <summary>
		/// Ölçüm Kaydı İptal Başvurusu Red
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public OlcumKaydiIptalBasvurusuResponse OlcumKaydiIptalBasvurusuRed(OlcumKaydiIptalBasvurusuRequest request)
		{
			var response = new OlcumKaydiIptalBasvurusuResponse();

			if (request.IsNotValid())
			{
				response.Status = ResponseStatus.InvalidRequest;
				return response;
			}

			var entity = _olcumKaydiIptalBasvurusuRepository.SelectFirst(x => x.Uid == request.Uid);

			if (entity == null)
			{
				response.Status = ResponseStatus.NotFound;
				return response;
			}

			// The status Id and its display name are set together so the two fields stay
			// consistent.
			entity.IptalStatusuId = IptalStatusu.RedEdildi.Value;
			entity.IptalStatusu = IptalStatusu.RedEdildi.DisplayName;

			_olcumKaydiIptalBasvurusuRepository.Update(entity, request.Guncelleyen);
			response.Status = _olcumKaydiIptalBasvurusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

			if (response.Status.IsSuccess)
			{
				response.Item = OlcumKaydiIptalBasvurusuMapper.Map(entity);
			}

			return response;
		}

		/// <summary>
		/// Ölçüm kaydı iptal başvurusu onay
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public OlcumKaydiIptalBasvurusuResponse OlcumKaydiIptalBasvurusuOnay(OlcumKaydiIptalBasvurusuRequest request)
		{
			var response = new OlcumKaydiIptalBasvurusuResponse();

			if (request.IsNotValid())
			{
				response.Status = ResponseStatus.InvalidRequest;
				return response;
			}

			var entity = _olcumKaydiIptalBasvurusuRepository.SelectFirst(x => x.Uid == request.Uid);

			if (entity == null)
			{
				response.Status = ResponseStatus.NotFound;
				return response;
			}

			// The application update is staged here and saved with the SaveChanges call further
			// down, after the date rows are handled.
			entity.IptalStatusuId = IptalStatusu.Onaylandi.Value;
			entity.IptalStatusu = IptalStatusu.Onaylandi.DisplayName;

			_olcumKaydiIptalBasvurusuRepository.Update(entity, request.Guncelleyen);

			// The date row is looked up by treating KayitNumarasiUid as an emission Uid, whatever
			// the measurement type.
			var emisyonTarih = _emisyonTarihRepository.SelectFirst(x => x.EmisyonUid == entity.KayitNumarasiUid);

			if (emisyonTarih != null)
			{
				// When the application stored an earlier end date, it is written back to the
				// existing date row. This update is saved at once, apart from the application's
				// own save.
				if(entity.EskiOlcumBitisTarihi != null)
					emisyonTarih.OlcumBitisTarihi = entity.EskiOlcumBitisTarihi.Value; 
				
				_emisyonTarihRepository.Update(emisyonTarih, request.Guncelleyen);
				_emisyonTarihRepository.SaveChanges();

				// When the application has both a start and an end date, a new date row with a
				// dash-less GUID Uid is added for the same record.
				if (entity.OlcumBaslangicTarihi != null)
				{
					if (entity.OlcumBitisTarihi != null)
					{
						
						var etRequest = new EmisyonTarihRequest
						{
							Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
							EmisyonUid = entity.KayitNumarasiUid,
							OlcumBaslangicTarihi = entity.OlcumBaslangicTarihi.Value,
							OlcumBitisTarihi = entity.OlcumBitisTarihi.Value
						};

						var newEmisyonTarih = EmisyonTarihMapper.MapRequest(etRequest, null);

						_emisyonTarihRepository.Insert(newEmisyonTarih, request.Guncelleyen);
						_emisyonTarihRepository.SaveChanges();
					}
				}
			}

			// The response status comes only from this save; the record status changes below are
			// saved separately and do not change it.
			response.Status = _olcumKaydiIptalBasvurusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

			// The referenced record is marked IptalEdildi through its mapper; the imission and
			// noise/vibration requests use the same EmisyonStatusu values.
			if (entity.OlcumTuruId == OlcumTuru.Emisyon.Value)
			{
				var emisyon = _emisyonRepository.SelectFirst(x => x.Uid == entity.KayitNumarasiUid);
				var r = new EmisyonRequest
						{
							Uid = emisyon.Uid,
							EmisyonStatusuId = EmisyonStatusu.IptalEdildi.Value,
							EmisyonStatusu = EmisyonStatusu.IptalEdildi.DisplayName
						};
				var newEmisyon = EmisyonMapper.UpdateMapRequest(r,emisyon);
				_emisyonRepository.Update(newEmisyon, request.Guncelleyen);
				_emisyonRepository.SaveChanges();
			}
			else if (entity.OlcumTuruId == OlcumTuru.Imisyon.Value)
			{
				var imisyon = _imisyonRepository.SelectFirst(x => x.Uid == entity.KayitNumarasiUid);
				var r = new ImisyonRequest
						{
							Uid = imisyon.Uid,
							EmisyonStatusuId = EmisyonStatusu.IptalEdildi.Value,
							EmisyonStatusu = EmisyonStatusu.IptalEdildi.DisplayName
						};
				var newImisyon = ImisyonMapper.UpdateMapRequest(r, imisyon);
				_imisyonRepository.Update(newImisyon, request.Guncelleyen);
				_imisyonRepository.SaveChanges();
			}
			else
			{
				// This branch covers every measurement type other than emission and imission.
				var gurultu = _gurultuTitresimRepository.SelectFirst(x => x.Uid == entity.KayitNumarasiUid);
				var r = new GurultuTitresimRequest
						{
							Uid = gurultu.Uid,
							EmisyonStatusuId = EmisyonStatusu.IptalEdildi.Value,
							EmisyonStatusu = EmisyonStatusu.IptalEdildi.DisplayName
						};
				var newGurultu = GurultuTitresimMapper.UpdateMapRequest(r, gurultu);
				_gurultuTitresimRepository.Update(newGurultu, request.Guncelleyen);
				_gurultuTitresimRepository.SaveChanges();
			}


			if (response.Status.IsSuccess)
			{
				response.Item = OlcumKaydiIptalBasvurusuMapper.Map(entity);
			}
			return response;
		}

		/// <summary>
		/// Iptal Basvurusu Il Mudurlugu
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public EmisyonResponse IptalBasvurusuIlMudurlugu(EmisyonRequest request)
		{
			// A read-only lookup that returns the mapped emission for the given Uid, or NotFound;
			// nothing is saved.
			var response = new EmisyonResponse();

			if (request.IsBaseNotValidToManipulate())
			{
				response.Status = ResponseStatus.InvalidRequest;
				return response;
			}

			var entity = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);

			if (entity == null)
			{
				response.Status = ResponseStatus.NotFound;
				return response;
			}

			response.Item = EmisyonMapper.Map(entity);

			response.Status = ResponseStatus.Success;

			return response;
		}
		#endregion
   

	}
}

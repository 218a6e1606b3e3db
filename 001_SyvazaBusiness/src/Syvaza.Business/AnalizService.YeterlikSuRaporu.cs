/*
 * Serves analysis sufficiency records and builds laboratory analysis reports as Word documents.
 * The get methods validate the request, look records up through the repository fields and map them
 * into response objects. AnalizOlcumNumarasiOlustur either adds or raises a revision suffix on an
 * existing measurement number, or gives out the next yearly sequence number. Raporlama saves the
 * lab analysis record and loads its sample, sample details and report parameters. It then sends
 * them to a builder chosen by sample kind, and that builder returns the finished report file as
 * bytes. SuNumunesi is the builder shown here: it fills a Word template's merge fields, adds a
 * parameter table, saves the file under App_Data and reads it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Hosting;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Microsoft.Office.Interop.Word;
using System.IO;
using Task = System.Threading.Tasks.Task;
using Syvaza.Core.Enumerations;
using Syvaza.Business.Mappers;
using Syvaza.Core.Helpers;
using Font = Microsoft.Office.Interop.Word.Font;

namespace Syvaza.Business
{
    public partial class AnalizService : IAnalizService
    {
        /// <summary>
        /// Uses the stricter IsBaseNotValidToManipulate check. It returns NotFound when no record
        /// has the requested Uid, and otherwise returns the mapped record with Success.
        /// </summary>
        public AnalizYeterlikResponse GetAnalizYeterlik(AnalizYeterlikRequest request)
        {
            var response = new AnalizYeterlikResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Matches on Uid only and takes the first hit.
            var analizYeterlik = _analizYeterlikRepository.SelectFirst(x => x.Uid == request.Uid);
            if (analizYeterlik == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = AnalizYeterlikMapper.Map(analizYeterlik);
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Uses the lighter IsBaseNotValid check and maps every stored record into Items.
        /// </summary>
        public AnalizYeterlikResponse GetAnalizYeterlikler(AnalizYeterlikRequest request)
        {
            var response = new AnalizYeterlikResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var analizYeterlikt = _analizYeterlikRepository.SelectAll();
            // Only a null result gives NotFound; an empty set still ends in Success with no items.
            if (analizYeterlikt == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var u in analizYeterlikt)
            {
                response.Items.Add(AnalizYeterlikMapper.Map(u));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Counts every lab analysis record, not sufficiency records, and returns that count as the
        /// Adet of a single BildirimDto.
        /// </summary>
        public BildirimResponse getAnalizAdet(AnalizYeterlikRequest request)
        {
            var response = new BildirimResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var adet = _analizLaboratuvarRepository.SelectAll().Count();
            response.Items.Add(new BildirimDto { Adet = adet, });
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Sets entity.Numara in place and has two paths: revise an existing number, or give out a
        /// new one.
        /// </summary>
        private void AnalizOlcumNumarasiOlustur(AnalizOlcum entity)
        {
            if (entity.Numara != null)
            {
                // The revision digits are read after the first "R" in the number. For example,
                // "AN-06/00012/2024-R2" splits into "AN-06/00012/2024-" and "2", and becomes
                // "AN-06/00012/2024-R3".
                if (entity.Numara.Contains("-R"))
                {
                    var numara = entity.Numara;
                    var pos = numara.IndexOf("R", StringComparison.Ordinal);
                    var revNo = numara.Substring(pos + 1);
                    var rev = int.Parse(revNo) + 1;
                    var newNumber = numara.Substring(0, pos);
                    entity.Numara = newNumber + "R" + rev;
                }
                else
                {
                    // An existing number with no revision suffix gets its first revision, "-R1".
                    entity.Numara = entity.Numara + "-R1";
                }
            }
            else
            {
                // Seeds from the last stored measurement's number. When none exists, it uses a
                // sequence of 00000 in the current year, so the first number becomes 00001.
                var before = _analizOlcumRepository.SelectLast()?.Numara ?? $"AN-06/00000/{DateTime.Today.Year}";
                var beforeNumara = before.Split('/')[1];
                var lastYear = before.Split('/')[2];
                // Keeps only the first four characters of the year part, which drops any revision
                // suffix. For example, "2024-R1" becomes "2024".
                lastYear = lastYear.Substring(0, 4);
                var thisYear = DateTime.Today.Year;
                string number;
                // When the calendar year is later than the last number's year, the sequence
                // restarts at 00001 under the new year.
                if (thisYear > Convert.ToInt64(lastYear))
                {
                    number = "00001";
                    lastYear = thisYear.ToString();
                }
                else
                {
                    var next = Convert.ToInt64(beforeNumara);
                    next++;
                    const string tmp = "0";
                    number = next.ToString();
                    // Left-pads the sequence with zeros to five digits. For example, 42 becomes
                    // "00042". Values with five or more digits, such as 100000, are kept as they
                    // are.
                    if (number.Length < 5)
                        for (var i = number.Length; i < 5; i++)
                            number = tmp + number;
                }
                // Example: a last number of "AN-06/00041/2024-R2" in the same year gives
                // "AN-06/00042/2024".
                entity.Numara = $"AN-{"06"}/{number}/{lastYear}";
            }
        }

        /// <summary>
        /// The record is updated and saved before the report is built. Report generation runs
        /// whether the save gives Success or InvalidDatabase, so Status and Data are set
        /// independently.
        /// </summary>
        public AnalizLaboratuvarResponse Raporlama(AnalizLaboratuvarRequest request)
        {
            var response = new AnalizLaboratuvarResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var analizLaboratuvar = _analizLaboratuvarRepository.SelectFirst(x => x.Uid == request.Uid);
            if (analizLaboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // Passes request.Guncelleyen as the updating user to the repository's Update.
            _analizLaboratuvarRepository.Update(analizLaboratuvar, request.Guncelleyen);
            response.Status = _analizLaboratuvarRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            // Takes the first sample and first sample-detail rows linked to this analysis; each
            // can be null when none exists.
            var numune = _numuneRepository.SelectFirst(x => x.AnalizLaboratuvarUid == analizLaboratuvar.Uid);
            var numuneBilgisi = _numuneBilgisiRepository.SelectFirst(x => x.AnalizLaboratuvarUid == analizLaboratuvar.Uid);
            // Holds every report parameter for this analysis; its order becomes the row order of
            // the report table.
            var analizLaboratuvarBelgeParametresi = new List<AnalizLaboratuvarBelgeParametresi>(_analizLaboratuvarBelgeParametresiRepository.SelectAll(x => x.AnalizLaboratuvarUid == analizLaboratuvar.Uid));
            // Stays null when the sample kind matches none of the branches below, so Data comes
            // back null in that case.
            byte[] byteArray = null;
            //1-HAVUZ SUYU, 2-ATIK SU, 3-KULLANMA SUYU, 4-LAĞIM SUYU, 5-DENİZ SUYU
            if (analizLaboratuvar.NumuneCinsiId == NumuneCinsi.SuAtikSu.Value || analizLaboratuvar.NumuneCinsiId == NumuneCinsi.ArıtmaCamuru.Value || analizLaboratuvar.NumuneCinsiId == NumuneCinsi.Toprak.Value || analizLaboratuvar.NumuneCinsiId ==NumuneCinsi.KatiAtik.Value || analizLaboratuvar.NumuneCinsiId == NumuneCinsi.DenizSuyu.Value)
            {
                // All five sample kinds tested in the first condition share the water sample
                // report builder.
                byteArray = SuNumunesi(analizLaboratuvar, numune, numuneBilgisi, analizLaboratuvarBelgeParametresi);

            }
            //KÖMÜR
            else if (analizLaboratuvar.NumuneCinsiId == NumuneCinsi.Komur.Value)
            {
                byteArray = Komur(analizLaboratuvar, numune, numuneBilgisi, analizLaboratuvarBelgeParametresi);


            }
            //SIVI YAKIT
            else if (analizLaboratuvar.NumuneCinsiId == NumuneCinsi.SiviYakit.Value)
            {
                byteArray = SiviYakit(analizLaboratuvar, numune, numuneBilgisi, analizLaboratuvarBelgeParametresi);


            }
            //PRİNA(YAĞ)
            else if (analizLaboratuvar.NumuneCinsiId == NumuneCinsi.Prina.Value)
            {
                byteArray = Prina(analizLaboratuvar, numune, numuneBilgisi, analizLaboratuvarBelgeParametresi);


            }
            //EMİSYON ÖLÇÜMÜ VE İMİSYON ÖLÇÜMÜ
            else if (analizLaboratuvar.NumuneCinsiId == NumuneCinsi.EmisyonImisyon.Value)
            {
                byteArray = EmisyonImisyon(analizLaboratuvar, numune, numuneBilgisi, analizLaboratuvarBelgeParametresi);
            }
            //İÇ HAVA
            else if (analizLaboratuvar.NumuneCinsiId == NumuneCinsi.IcHava.Value)
            {
                byteArray = IcHava(analizLaboratuvar, numune, numuneBilgisi, analizLaboratuvarBelgeParametresi);
            }
            //DIŞ HAVA
            else if (analizLaboratuvar.NumuneCinsiId == NumuneCinsi.DisHava.Value)
            {
                byteArray = DisHava(analizLaboratuvar, numune, numuneBilgisi, analizLaboratuvarBelgeParametresi);
            }
            //YAĞMUR SUYU
            else if (analizLaboratuvar.NumuneCinsiId == NumuneCinsi.YagmurSuyu.Value)
            {
                byteArray = YagmurSuyu(analizLaboratuvar, numune, numuneBilgisi, analizLaboratuvarBelgeParametresi);
            }

            // Data carries the raw bytes of the saved Word file.
            response.Data = byteArray;
            return response;
        }


        /// <summary>
        /// Runs a separate Word application instance for each call. It builds a document from the
        /// template, replaces known merge fields with record values, inserts the parameter table,
        /// and saves the result. It then reads the saved file back as bytes.
        /// </summary>
        public static byte[] SuNumunesi(AnalizLaboratuvar analizLaboratuvar, Numune numune, NumuneBilgisi numuneBilgisi, List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            // Missing.Value fills the optional COM arguments, which Word interop takes by ref.
            object m = Missing.Value;
            // The water template is found by this fixed Uid; its DosyaYolu is resolved under
            // App_Data/Files.
            var sablon = _sablonRepository.SelectFirst(x => x.Uid == "B05E9EEF53C74FAC91D7C2F820C16290"); // SU NUMUNESİ ŞABLONU
            SablonResponse response = new SablonResponse();
            response.Item = SablonMapper.Map(sablon);
            object file = Path.Combine(HostingEnvironment.MapPath("/App_Data/Files/"), response.Item.DosyaYolu);
            Application wordApp = new Application();
            Microsoft.Office.Interop.Word.Document aDoc = null;
            try
            {
                // Documents.Add with a template path creates a new unsaved document based on that
                // file, leaving the template itself unchanged.
                aDoc = wordApp.Documents.Add(ref file, ref m, ref m, ref m);


                foreach (Microsoft.Office.Interop.Word.Field myMergeField in aDoc.Fields)
                {
                    var myRange = myMergeField.Code;
                    var fieldText = myRange.Text;
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        // Finds the first backslash, which marks the start of a field switch such
                        // as \* MERGEFORMAT. A field code without a backslash gives -1 here, and
                        // the Substring below then throws.
                        var endMerge = fieldText.IndexOf("\\", StringComparison.Ordinal);

                        // Skips the 11 characters of " MERGEFIELD". For example, " MERGEFIELD
                        // NumuneNo \* MERGEFORMAT" yields " NumuneNo ", which trims to "NumuneNo".
                        var fieldName = fieldText.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();
                        if (fieldName == "NumuneNo")
                        {
                            // Selecting the field and typing over the selection swaps the field
                            // for plain text. Field names are compared exactly, so they must match
                            // the template's spelling.
                            myMergeField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.Numara);
                        }
                        if (fieldName == "RaporTarih")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }
                        if (fieldName == "NumuneyiAlanKurumKisi")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }
                        if (fieldName == "NumuneCinsi")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }
                        if (fieldName == "NumuneAlınanYerAdres")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }
                        if (fieldName == "NumuneAlınanNokta")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.AlindigiNokta);
                        }
                        if (fieldName == "NumuneAlimYontem")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.NumuneAlinmaSekli);
                        }
                        if (fieldName == "NumaneAlinisTar")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(numune.NumuneAlinisTarihi.ToString());
                        }
                        if (fieldName == "NumuneMiktarKabulDurumu")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(numune.UlasmaSekli);
                        }
                        if (fieldName == "LabUlasmaTarihi")
                        {
                            myMergeField.Select();
                            wordApp.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }
                        if (fieldName == "AnalizTarihleri")
                        {
                            myMergeField.Select();
                            // Writes the creation and update timestamps joined by " - " as the
                            // analysis date range.
                            wordApp.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }


                    }
                }
                var paragraphs = aDoc.Paragraphs;
                // Word collections are 1-based, so this is the template's 48th paragraph. The
                // table is placed at that paragraph, so the template must have at least 48
                // paragraphs laid out for it.
                Paragraph para2 = paragraphs[48];
                Range range = para2.Range;
                // The two extra rows hold the heading and the column titles. For example, 4
                // parameters give 6 rows, with data in rows 3 to 6.
                Microsoft.Office.Interop.Word.Table tableParam = aDoc.Tables.Add(range, analizLaboratuvarBelgeParametresi.Count + 2, 6);
                tableParam.Range.ParagraphFormat.SpaceAfter = 7;

                string tableHeading = "S.K.K.Y. TABLO.... SINIR DEĞER";
                tableParam.Rows[1].Range.Text = tableHeading;
                tableParam.Rows[1].Range.Font.Bold = 1;
                tableParam.Rows[1].Range.Font.Size = 12;
                tableParam.Rows[1].Range.Font.Position = 1;
                tableParam.Rows[1].Range.Font.Name = "Times New Roman";
                // Merges the first row's six cells into one cell holding the centred heading.
                tableParam.Rows[1].Cells[1].Merge(tableParam.Rows[1].Cells[6]);
                tableParam.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                tableParam.Rows[2].Range.Font.Italic = 1;
                tableParam.Rows[2].Range.Font.Size = 10;
                tableParam.Cell(2, 1).Range.Text = "PARAMETRE";
                tableParam.Cell(2, 2).Range.Text = "BİRİM";
                tableParam.Cell(2, 3).Range.Text = "2 SAATLİK KOMPOZİT";
                tableParam.Cell(2, 4).Range.Text = "24 SAATLİK KOMPOZİT";
                tableParam.Cell(2, 5).Range.Text = "ÖLÇÜLEN DEĞER";
                tableParam.Cell(2, 6).Range.Text = "KULLANILAN METOT";
                tableParam.Cell(2, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                tableParam.Cell(2, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                tableParam.Cell(2, 3).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                tableParam.Cell(2, 4).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                tableParam.Cell(2, 5).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                tableParam.Cell(2, 6).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                var startRow = 0;
                startRow = 3;
                // Row 3 maps to parameter index 0 through row - 3. With an empty parameter list
                // the loop body never runs, and only the two header rows remain.
                for (var row = startRow; row <= analizLaboratuvarBelgeParametresi.Count+2; row++)
                {
                    tableParam.Rows[row].Range.Font.Bold = 0;
                    tableParam.Rows[row].Range.Font.Italic = 0;
                    tableParam.Rows[row].Range.Font.Size = 9;
                    for (var col = 1; col <= 6; col++)
                    {
                        if (col == 1)
                            tableParam.Cell(row, col).Range.Text = analizLaboratuvarBelgeParametresi[row - 3].Parametre;
                        else if (col == 2)
                            tableParam.Cell(row, col).Range.Text = analizLaboratuvarBelgeParametresi[row - 3].LimitBirimi;
                        else if (col == 3)
                            tableParam.Cell(row, col).Range.Text = analizLaboratuvarBelgeParametresi[row - 3].Bilgi2;
                        else if (col == 4)
                            tableParam.Cell(row, col).Range.Text = analizLaboratuvarBelgeParametresi[row - 3].Bilgi3;
                        else if (col == 5)
                            tableParam.Cell(row, col).Range.Text = analizLaboratuvarBelgeParametresi[row - 3].Deger;
                        else if (col == 6)
                            tableParam.Cell(row, col).Range.Text = analizLaboratuvarBelgeParametresi[row - 3].LaboratuvarVarsayilanMetodu;
                    }
                }

                // Exceptions from setting the border shadow are swallowed, so a failure there does
                // not stop the document from being saved.
                try
                {
                    tableParam.Borders.Shadow = true;
                    tableParam.Borders.Shadow = true;
                }
                catch { }




                // Slashes in the sample kind are replaced because they would act as path
                // separators. Reports of the same sample kind use the same file name, so each save
                // overwrites the previous file.
                var numuneCinsi = analizLaboratuvar.NumuneCinsi.Replace("/", "-");
                var dosyaYolu = Path.Combine(HostingEnvironment.MapPath("/App_Data/Files/"), numuneCinsi + "_Lab.doc");
                object kayitYolu = dosyaYolu;
                aDoc.SaveAs(ref kayitYolu);
                // Word is closed and the reference is set to null before the file is read, so the
                // finally block does not quit a second time.
                wordApp.Quit(ref m, ref m, ref m);
                wordApp = null;
                return File.ReadAllBytes(dosyaYolu);
            }
            finally
            {
                // Reached with a live instance only when an exception occurred before the normal
                // Quit. It closes Word and discards unsaved changes, so no Word process is left
                // running.
                if (wordApp != null)
                {
                    object kaydetme = WdSaveOptions.wdDoNotSaveChanges;
                    wordApp.Quit(ref kaydetme, ref m, ref m);
                }



            }
        }
    }
}

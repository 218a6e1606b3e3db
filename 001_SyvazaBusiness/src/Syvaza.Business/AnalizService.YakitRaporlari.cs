/*
 * Builds laboratory analysis reports as Word documents for three sample kinds by filling a stored
 * template through Word automation and returning the saved file's bytes. Each public method looks
 * up its template record by a fixed Uid through the shared _sablonRepository and maps it with
 * SablonMapper to get the template file name under App_Data/Files. It then opens a new document
 * from that template in its own Word instance and replaces the MERGEFIELD fields it recognizes
 * with values from the AnalizLaboratuvar, Numune and NumuneBilgisi arguments. Next it inserts a
 * parameter table at a fixed paragraph, saves to a path that RaporDosyaYolu builds from
 * NumuneCinsi, quits Word and reads the file back. The three methods differ in template, filled
 * fields, table position and columns, and each quits Word in its finally block if a step fails
 * before the normal Quit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Microsoft.Office.Interop.Word;

namespace Syvaza.Business
{
    public partial class AnalizService : IAnalizService
    {
        #region Komur

        /// <summary>
        /// Yakıt Belgesi
        /// </summary>
        /// <param name="analizLaboratuvar"></param>
        /// <param name="numune"></param>
        /// <param name="numuneBilgisi"></param>
        /// <param name="analizLaboratuvarBelgeParametresi"></param>
        public static byte[] Komur(AnalizLaboratuvar analizLaboratuvar,
                          Numune numune, NumuneBilgisi numuneBilgisi,
                          List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            // Missing.Value fills the optional COM parameters of Documents.Add and Tables.Add,
            // which are passed by reference and so need a variable rather than a literal.
            object oMissing = System.Reflection.Missing.Value;

            // Loads the template record for coal reports by its fixed Uid and maps it into a
            // SablonResponse, whose Item.DosyaYolu is the template file name relative to
            // App_Data/Files.
            var xx = _sablonRepository.SelectFirst(x => x.Uid == "1E94E2F158D642088A13FBF3991CF727");
            var sablon = new SablonResponse();
            sablon.Item = SablonMapper.Map(xx);

            // The path is held in an object because Documents.Add takes its template argument by
            // reference.
            object templatePathObj = System.IO.Path.Combine(HostingEnvironment.MapPath("/App_Data/Files/"),sablon.Item.DosyaYolu);
            // Each call starts its own Word instance, so Word must be quit on every path: normally
            // just before the return, otherwise in the finally block.
            var wordApp = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document wordDoc = null;
            try
            {
                // Documents.Add creates a new document based on the template, so the field edits
                // below change only this copy and the template file on disk is left as it is.
                wordDoc = wordApp.Documents.Add(ref templatePathObj, ref oMissing, ref oMissing, ref oMissing);
                foreach (Microsoft.Office.Interop.Word.Field wordField in wordDoc.Fields)
                {
                    var code = wordField.Code;
                    var text = code.Text;
                    // Only fields whose code starts with a space followed by MERGEFIELD are
                    // handled; every other field in the document is left unchanged.
                    if (text.StartsWith(" MERGEFIELD"))
                    {
                        // If the field code has no backslash, IndexOf returns -1, the Substring
                        // length below becomes negative and ArgumentOutOfRangeException ends the
                        // report, with Word then closed in the finally block.
                        var endMerge = text.IndexOf("\\", StringComparison.Ordinal);
                        // The name lies between the 11-character " MERGEFIELD" prefix and the
                        // first backslash; for " MERGEFIELD NUMUNE_NO \* MERGEFORMAT " the
                        // backslash is at index 22, so Substring(11, 11) gives " NUMUNE_NO ",
                        // which Trim turns into "NUMUNE_NO".
                        var fieldName = text.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();

                        // Each recognized name selects its field and types the value over the
                        // selection; the names are distinct, so at most one branch runs per field,
                        // and a name matching none of them leaves the field in place.
                        if (fieldName == "NUMUNE_NO")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.Numara);
                        }
                        if (fieldName == "RAPOR_TARIHI")
                        {
                            wordField.Select();
                            // The report date is the server's current date in the current
                            // culture's short date format at the moment the report is built.
                            wordApp.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }
                        if (fieldName == "NUMUNEYI_ALAN_KURUM")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }
                        if (fieldName == "FIRMA_ADI_ADRESI")
                        {
                            wordField.Select();
                            // The firm field combines the facility name and its address as "Tesis
                            // - TesisAdresi".
                            wordApp.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }
                        if (fieldName == "NUMUNE_CINSI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }
                        if (fieldName == "NUMUNE_ALINIS_TARIHI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.NumuneAlinisTarihi.ToString());
                        }
                        if (fieldName == "MUHUR_NUMARASI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.MuhurNumarasi);
                        }
                        if (fieldName == "NUMUNENIN_MENSEI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.NumuneninMensei);
                        }
                        if (fieldName == "NUMUNENIN_KULLANIM_AMACI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.NumuneninKullanimAmaci);
                        }
                        if (fieldName == "GTIP_NO")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.GTIPNumarasi);
                        }
                        if (fieldName == "GEMI_ADI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.GemiAdi);
                        }
                        if (fieldName == "MIKTAR")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.NumuneninTemsilEttigiMiktar);
                        }
                        if (fieldName == "EBAT")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.Ebat);
                        }
                        if (fieldName == "MIKTAR_KABUL_DURUMU")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.NumuneninMiktariveKabulDurumu);
                        }
                        if (fieldName == "LAB_ULASMA_TARIHI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }
                        if (fieldName == "ANALIZ_TARIHLERI")
                        {
                            wordField.Select();
                            // Both analysis dates are joined as "OlusturmaTarihi -
                            // GuncellemeTarihi", each in its default string form.
                            wordApp.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }
                    }
                }
                Paragraphs wordParagraphs = wordDoc.Paragraphs;
                // Word's Paragraphs collection is 1-based and the table is placed at the 64th
                // paragraph, so this index is tied to the layout of this particular template;
                // adding or removing paragraphs above that point moves the table.
                Paragraph wordParagraph = wordParagraphs[64];
                Range wordRange = wordParagraph.Range;

                // One header row plus one row per parameter, five columns; for example 3
                // parameters give a 4 by 5 table with data in rows 2 to 4.
                Microsoft.Office.Interop.Word.Table analizTablosu = wordDoc.Tables.Add(wordRange, analizLaboratuvarBelgeParametresi.Count + 1, 5,
                                     ref oMissing, ref oMissing);

                analizTablosu.Range.ParagraphFormat.SpaceAfter = 7.0f;
                // Row 2 is the first data row; with an empty parameter list the table has only the
                // header row, so Word raises an error here and the report is not produced.
                analizTablosu.Rows[2].Range.Font.Italic = 1;
                analizTablosu.Rows[2].Range.Font.Size = 10;
                // The first header names parameter and unit together because column 1 of each data
                // row holds both.
                analizTablosu.Cell(1, 1).Range.Text = "PARAMETRE (BİRİM)";
                analizTablosu.Cell(1, 2).Range.Text = "METOT"; // Laboratuvar metodu dinamik.
                analizTablosu.Cell(1, 3).Range.Text = "Orjinal";
                analizTablosu.Cell(1, 4).Range.Text = "Havada Kuru";
                analizTablosu.Cell(1, 5).Range.Text = "Kuru";

                // Only the five header cells are centered; data cells keep their default
                // alignment.
                analizTablosu.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 3).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 4).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 5).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                int r = 0;
                // Row r shows list item r - 2, so row 2 holds item 0 and row Count + 1 holds the
                // last item.
                for (r = 2; r <= analizLaboratuvarBelgeParametresi.Count + 1; r++)
                {
                    // Each data row is set to plain, non-bold, non-italic 9-point text.
                    analizTablosu.Rows[r].Range.Font.Bold = 0;
                    analizTablosu.Rows[r].Range.Font.Italic = 0;
                    analizTablosu.Rows[r].Range.Font.Size = 9;
                    int c = 0;
                    for (c = 1; c <= 5; c++)
                    {
                        // Column 1 joins parameter and unit, e.g. Parametre "X" with LimitBirimi
                        // "%" gives "X - %"; columns 3 to 5 take the Orjinal, HavadaKuru and Kuru
                        // values as given.
                        if (c == 1)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].Parametre + " - " + analizLaboratuvarBelgeParametresi[r - 2].LimitBirimi;
                        else if (c == 2)
                            // Laboratuvar metodu dinamik.
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].LaboratuvarVarsayilanMetodu;
                        else if (c == 3)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].Orjinal;
                        else if (c == 4)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].HavadaKuru;
                        else if (c == 5)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].Kuru;
                    }
                }
                // Any exception from setting the border shadow is caught and ignored, so the
                // report is still saved without it.
                try
                {
                    analizTablosu.Borders.Shadow = true;
                    analizTablosu.Borders.Shadow = true;
                }
                catch (Exception)
                { }

                // The file name comes from NumuneCinsi, so two reports with the same sample kind
                // write to and read from the same file, and a later call overwrites an earlier
                // one.
                var rprRaporAdi = analizLaboratuvar.NumuneCinsi;
                // RaporDosyaYolu throws ArgumentException if the name would lead outside
                // App_Data/Files; that happens before anything is saved, and the finally block
                // then closes Word.
                var rprPath = RaporDosyaYolu(rprRaporAdi);
                // SaveAs writes the filled document to rprPath, with Word's defaults for every
                // other option.
                wordDoc.SaveAs(rprPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Word is quit before the file is read back, and wordApp is set to null so the
                // finally block does not try to quit it again.
                wordApp.Application.Quit(Type.Missing, Type.Missing,Type.Missing);
                wordApp = null;
                // The saved file stays on disk after its bytes are returned.
                return System.IO.File.ReadAllBytes(rprPath);
            }
            finally
            {
                // wordApp is still set here only when an exception occurred before the normal
                // Quit; Word is closed without saving and the exception goes on to the caller.
                if (wordApp != null)
                    wordApp.Quit(WdSaveOptions.wdDoNotSaveChanges, Type.Missing, Type.Missing);
            }
        }

        /// <summary>
        /// Builds App_Data/Files/&lt;raporAdi&gt;_Lab.doc and rejects names that resolve outside
        /// that folder; for example "Kömür" gives ".../Files/Kömür_Lab.doc", while "..\x" resolves
        /// to ".../App_Data/x_Lab.doc" and throws ArgumentException.
        /// </summary>
        private static string RaporDosyaYolu(string raporAdi)
        {
            var klasor = HostingEnvironment.MapPath("/App_Data/Files/");
            var yol = System.IO.Path.Combine(klasor, raporAdi + "_Lab.doc");
            // A single separator is appended after trimming, so the prefix check cannot match a
            // sibling folder whose name merely starts with "Files", such as "Files2".
            var tamKlasor = System.IO.Path.GetFullPath((klasor ?? String.Empty).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar);
            var tamYol = System.IO.Path.GetFullPath(yol);
            // GetFullPath removes "." and ".." segments before the comparison, and it ignores case
            // because Windows paths are case-insensitive.
            if (!tamYol.StartsWith(tamKlasor, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Rapor adı geçersiz.", "raporAdi");
            return yol;
        }

        #endregion

        #region SıvıYakıt

        /// <summary>
        /// Sıvı Yakıt Belgesi
        /// </summary>
        /// <param name="analizLaboratuvar"></param>
        /// <param name="numune"></param>
        /// <param name="numuneBilgisi"></param>
        /// <param name="analizLaboratuvarBelgeParametresi"></param>
        public static byte[] SiviYakit(AnalizLaboratuvar analizLaboratuvar,
                          Numune numune, NumuneBilgisi numuneBilgisi,
                          List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            // Same flow as Komur, here for liquid fuel reports with their own template, fields and
            // a four-column table.
            object oMissing = System.Reflection.Missing.Value;
            // Loads the liquid fuel template record by its own fixed Uid.
            var xx = _sablonRepository.SelectFirst(x => x.Uid == "18CA4692EC9E43BB9CA399AA0B7425F0");
            var sablon = new SablonResponse();
            sablon.Item = SablonMapper.Map(xx);

            object templatePathObj = System.IO.Path.Combine(HostingEnvironment.MapPath("/App_Data/Files/"),sablon.Item.DosyaYolu);
            // As in Komur, this Word instance is quit either before the return or in the finally
            // block.
            var wordApp = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document wordDoc = null;
            try
            {
                wordDoc = wordApp.Documents.Add(ref templatePathObj, ref oMissing, ref oMissing, ref oMissing);
                foreach (Microsoft.Office.Interop.Word.Field wordField in wordDoc.Fields)
                {
                    var code = wordField.Code;
                    var text = code.Text;
                    // Only MERGEFIELD fields are filled; the name is parsed the same way as in
                    // Komur and fails the same way when the code has no backslash.
                    if (text.StartsWith(" MERGEFIELD"))
                    {
                        var endMerge = text.IndexOf("\\", StringComparison.Ordinal);
                        // " MERGEFIELD NumuneNo  \\* MERGEFORMAT "
                        var fieldName = text.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();

                        if (fieldName == "NUMUNE_NO")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.Numara);
                        }
                        if (fieldName == "RAPOR_TARIHI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }
                        if (fieldName == "NUMUNEYI_ALAN_KURUM")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }
                        if (fieldName == "NUMUNE_CINSI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }
                        if (fieldName == "FIRMA_ADI_ADRESI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }
                        // The sampling-point field gets the same facility name and address text as
                        // FIRMA_ADI_ADRESI.
                        if (fieldName == "NUMUNENIN_ALINDIGI_NOKTA")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }
                        if (fieldName == "NUMUNE_ALINIS_TARIHI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.NumuneAlinisTarihi.ToString());
                        }
                        if (fieldName == "MIKTAR_KABUL_DURUMU")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.NumuneninMiktariveKabulDurumu);
                        }
                        if (fieldName == "LAB_ULASMA_TARIHI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }
                        if (fieldName == "ANALIZ_TARIHLERI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }
                    }
                }
                Paragraphs wordParagraphs = wordDoc.Paragraphs;
                // The table is placed at the 54th paragraph of this template, so the index follows
                // this template's layout.
                Paragraph wordParagraph = wordParagraphs[54];
                Range wordRange = wordParagraph.Range;

                // Header row plus one row per parameter, four columns; an empty parameter list
                // leaves only the header row, and the Rows[2] access below then raises a Word
                // error.
                Microsoft.Office.Interop.Word.Table analizTablosu = wordDoc.Tables.Add(wordRange, analizLaboratuvarBelgeParametresi.Count + 1, 4,ref oMissing, ref oMissing);

                analizTablosu.Range.ParagraphFormat.SpaceAfter = 7.0f;
                analizTablosu.Rows[2].Range.Font.Italic = 1;
                analizTablosu.Rows[2].Range.Font.Size = 10;
                // Unlike the coal report, the unit has its own column and a single measured value
                // replaces the three basis columns.
                analizTablosu.Cell(1, 1).Range.Text = "PARAMETRE";
                analizTablosu.Cell(1, 2).Range.Text = "Metot";
                analizTablosu.Cell(1, 3).Range.Text = "Birim";
                analizTablosu.Cell(1, 4).Range.Text = "Ölçülen Değer";

                analizTablosu.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 3).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 4).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                int r = 0;
                // Row r again shows list item r - 2, set in plain 9-point text.
                for (r = 2; r <= analizLaboratuvarBelgeParametresi.Count + 1; r++)
                {
                    analizTablosu.Rows[r].Range.Font.Bold = 0;
                    analizTablosu.Rows[r].Range.Font.Italic = 0;
                    analizTablosu.Rows[r].Range.Font.Size = 9;
                    int c = 0;
                    for (c = 1; c <= 4; c++)
                    {
                        // Columns map to Parametre, LaboratuvarVarsayilanMetodu, LimitBirimi and
                        // Deger in that order.
                        if (c == 1)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].Parametre;
                        else if (c == 2)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].LaboratuvarVarsayilanMetodu;
                        else if (c == 3)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].LimitBirimi;
                        else if (c == 4)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].Deger;
                    }
                }
                // A failure while setting the border shadow is ignored so the document is still
                // saved.
                try
                {
                    analizTablosu.Borders.Shadow = true;
                    analizTablosu.Borders.Shadow = true;
                }
                catch (Exception)
                { }
                // As in Komur, the file name comes from NumuneCinsi and is checked by
                // RaporDosyaYolu before saving.
                var rprRaporAdi = analizLaboratuvar.NumuneCinsi;
                var rprPath = RaporDosyaYolu(rprRaporAdi);
                wordDoc.SaveAs(rprPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Quitting here and clearing wordApp keeps the finally block from quitting a
                // second time.
                wordApp.Application.Quit(Type.Missing, Type.Missing,Type.Missing);
                wordApp = null;
                return System.IO.File.ReadAllBytes(rprPath);
            }
            finally
            {
                // Runs Quit only after an earlier failure, discarding the unsaved document.
                if (wordApp != null)
                    wordApp.Quit(WdSaveOptions.wdDoNotSaveChanges, Type.Missing, Type.Missing);
            }
        }

        #endregion

        #region Prina

        /// <summary>
        /// Prina Tespit Belgesi
        /// </summary>
        /// <param name="analizLaboratuvar"></param>
        /// <param name="numune"></param>
        /// <param name="numuneBilgisi"></param>
        /// <param name="analizLaboratuvarBelgeParametresi"></param>
        public static byte[] Prina(AnalizLaboratuvar analizLaboratuvar,
                          Numune numune, NumuneBilgisi numuneBilgisi,
                          List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            // Same flow as the other two reports, with a four-column table like SiviYakit.
            object oMissing = System.Reflection.Missing.Value;

            // Loads the Prina template record by its own fixed Uid.
            var xx = _sablonRepository.SelectFirst(x => x.Uid == "96BADB3951784302988D5AF25B9F9A28");
            var sablon = new SablonResponse();
            sablon.Item = SablonMapper.Map(xx);

            object templatePathObj = System.IO.Path.Combine(HostingEnvironment.MapPath("/App_Data/Files/"),sablon.Item.DosyaYolu);
            // This Word instance is quit before the return or, after a failure, in the finally
            // block.
            var wordApp = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document wordDoc = null;
            try
            {
                wordDoc = wordApp.Documents.Add(ref templatePathObj, ref oMissing, ref oMissing,
                                                ref oMissing);
                foreach (Microsoft.Office.Interop.Word.Field wordField in wordDoc.Fields)
                {
                    var code = wordField.Code;
                    var text = code.Text;

                    // Non-MERGEFIELD fields are skipped; names are parsed as in Komur.
                    if (text.StartsWith(" MERGEFIELD"))
                    {
                        var endMerge = text.IndexOf("\\", StringComparison.Ordinal);
                        // " MERGEFIELD NumuneNo  \\* MERGEFORMAT "
                        var fieldName = text.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();

                        if (fieldName == "NUMUNE_NO")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.Numara);
                        }
                        if (fieldName == "RAPOR_TARIHI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }
                        if (fieldName == "NUMUNEYI_ALAN_KURUM")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }
                        // Only this report fills a customer name field, taken from
                        // NumuneBilgisi.MusteriAdi.
                        if (fieldName == "MUSTERI_ADI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.MusteriAdi);
                        }
                        if (fieldName == "NUMUNE_CINSI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }
                        if (fieldName == "MUHUR_NUMARASI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.MuhurNumarasi);
                        }
                        // The sampling-place field uses NumuneBilgisi.AlindigiYer rather than the
                        // facility data used by the other reports.
                        if (fieldName == "NUMUNENIN_ALINDIGI_YER")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.AlindigiYer);
                        }
                        if (fieldName == "MIKTAR_KABUL_DURUMU")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numuneBilgisi.NumuneninMiktariveKabulDurumu);
                        }
                        if (fieldName == "LAB_ULASMA_TARIHI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }
                        if (fieldName == "ANALIZ_TARIHLERI")
                        {
                            wordField.Select();
                            wordApp.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }
                    }
                }
                Paragraphs wordParagraphs = wordDoc.Paragraphs;
                // The table is placed at the 15th paragraph, tied to this template's layout.
                Paragraph wordParagraph = wordParagraphs[15];
                Range wordRange = wordParagraph.Range;
                // Header row plus one row per parameter, four columns; with no parameters only the
                // header exists and Rows[2] raises a Word error.
                Microsoft.Office.Interop.Word.Table analizTablosu = wordDoc.Tables.Add(wordRange, analizLaboratuvarBelgeParametresi.Count + 1, 4,ref oMissing, ref oMissing);

                analizTablosu.Range.ParagraphFormat.SpaceAfter = 7.0f;

                //Analiz Sonuçları Satırın Fontu.
                analizTablosu.Rows[2].Range.Font.Italic = 1;
                analizTablosu.Rows[2].Range.Font.Size = 10;

                // Headers match SiviYakit: parameter, method, unit and measured value.
                analizTablosu.Cell(1, 1).Range.Text = "PARAMETRE";
                analizTablosu.Cell(1, 2).Range.Text = "Metot";
                analizTablosu.Cell(1, 3).Range.Text = "Birim";
                analizTablosu.Cell(1, 4).Range.Text = "Ölçülen Değer";

                analizTablosu.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 3).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                analizTablosu.Cell(1, 4).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                int r = 0;
                // Each data row r takes list item r - 2 and is set in plain 9-point text.
                for (r = 2; r <= analizLaboratuvarBelgeParametresi.Count + 1; r++)
                {
                    analizTablosu.Rows[r].Range.Font.Bold = 0;
                    analizTablosu.Rows[r].Range.Font.Italic = 0;
                    analizTablosu.Rows[r].Range.Font.Size = 9;

                    int c = 0;
                    for (c = 1; c <= 4; c++)
                    {
                        // Columns map to Parametre, LaboratuvarVarsayilanMetodu, LimitBirimi and
                        // Deger.
                        if (c == 1)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].Parametre;
                        else if (c == 2)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].LaboratuvarVarsayilanMetodu;
                        else if (c == 3)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].LimitBirimi;
                        else if (c == 4)
                            analizTablosu.Cell(r, c).Range.Text = analizLaboratuvarBelgeParametresi[r - 2].Deger;
                    }
                }
                // The shadow setting may fail without stopping the report, since its exception is
                // caught and ignored.
                try
                {
                    analizTablosu.Borders.Shadow = true;
                    analizTablosu.Borders.Shadow = true;
                }
                catch (Exception)
                { }
                // Reports with the same NumuneCinsi share one file path, so each save overwrites
                // the previous file.
                var rprRaporAdi = analizLaboratuvar.NumuneCinsi;
                var rprPath = RaporDosyaYolu(rprRaporAdi);
                wordDoc.SaveAs(rprPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Word is closed before the saved file is read, and the null assignment that
                // follows keeps the finally block from closing it again.
                wordApp.Application.Quit(Type.Missing, Type.Missing, Type.Missing);
                wordApp = null;
                return System.IO.File.ReadAllBytes(rprPath);
            }
            finally
            {
                // Reached with a live instance only after an exception, in which case Word quits
                // without saving.
                if (wordApp != null)
                    wordApp.Quit(WdSaveOptions.wdDoNotSaveChanges, Type.Missing, Type.Missing);
            }
        }
        #endregion
    }
}

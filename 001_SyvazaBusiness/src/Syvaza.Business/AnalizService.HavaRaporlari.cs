/*
 * Produces lab report files as Word documents for four sample kinds by driving Word through COM
 * automation. Each public method loads a template record by its own fixed Uid and starts a private
 * Word instance. It creates a document from the template file under App_Data/Files, types sample
 * and analysis values over the known merge fields, and saves the result through KayitYolu. Then it
 * closes the document, returns the saved file's bytes and quits Word in a finally block. DisHava
 * and IcHava also insert a parameter table at a fixed paragraph position. All four share the
 * static template repository and use the App_Data/Files folder both for templates and for outputs.
 */
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using Syvaza.Contract.Models.Dto;

namespace Syvaza.Business
{
    public partial class AnalizService : IAnalizService
    {
        /// <summary>
        /// Fills the template picked by its Uid with values from the analysis, sample and
        /// sample-info records and returns the saved .doc content as a byte array.
        /// </summary>
        public static byte[] EmisyonImisyon(AnalizLaboratuvar analizLaboratuvar, Numune numune, NumuneBilgisi numuneBilgisi, List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            // Missing.Value is passed by ref for every optional COM argument, so Word applies its
            // own default for each one.
            object missing = System.Reflection.Missing.Value;
            // The template row is found by a fixed Uid, and each report method has a different
            // one, so the template table must hold a row with exactly this value.
            var sablon = _sablonRepository.SelectFirst(x => x.Uid == "0DCEED29D7384FEE83F737FD228F3155");
            var sablonResponse = new SablonResponse
            {
                Item = Mappers.SablonMapper.Map(sablon)
            };
            // The template path is the App_Data/Files folder of the running web application
            // combined with the mapped DosyaYolu, so DosyaYolu is read as a path relative to that
            // folder.
            object templatePath = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.MapPath("/App_Data/Files/"), sablonResponse.Item.DosyaYolu);
            // Each call starts its own Word process. It is created before the try so that the
            // finally block can always reach it and quit it.
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.Application();
            Document document = null;
            try
            {
                // Documents.Add creates a new unsaved document based on the template. Filling and
                // saving act on this copy, and the template file on disk keeps its merge fields.
                document = word.Documents.Add(ref templatePath, ref missing, ref missing, ref missing);

                // Only fields whose code text begins with " MERGEFIELD" are handled. Other field
                // types in the template are left as they are.
                foreach (Microsoft.Office.Interop.Word.Field mergeField in document.Fields)
                {
                    Range range = mergeField.Code;
                    string fieldText = range.Text;
                    // The leading space in the match is part of how Word returns field code text,
                    // and the prefix length of 11 below depends on it.
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        // The field name is the text between the 11-character prefix and the first
                        // backslash switch. For example, " MERGEFIELD  NUMUNE_NO \* MERGEFORMAT "
                        // gives endMerge 23, Substring(11, 12) is "  NUMUNE_NO ", and Trim leaves
                        // "NUMUNE_NO". With no backslash, IndexOf returns -1 and Substring throws,
                        // so each merge field in the template needs a switch.
                        int endMerge = fieldText.IndexOf("\\", StringComparison.Ordinal);
                        string fieldName = fieldText.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();
                        // Each known key is tested in its own if, and a field whose name matches
                        // none of them keeps its merge field. Select moves Word's selection onto
                        // the field, and TypeText writes the value over it.
                        if (fieldName == "NUMUNE_NO")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.Numara);
                        }
                        if (fieldName == "RAPOR_TARIHI")
                        {
                            mergeField.Select();
                            // The report date is the server's current date in the current
                            // culture's short date format, not a stored value.
                            word.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }
                        if (fieldName == "NUMUNEYI_ALAN_KURUM")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }
                        if (fieldName == "EMISYON_SISTEMI_KAYIT_NO")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numuneBilgisi.EmisyonSistemiKayitNo);
                        }
                        if (fieldName == "NUMUNE_CINSI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }
                        if (fieldName == "NUMUNE_ALINAN_YER_ADRES")
                        {
                            mergeField.Select();
                            // The facility name and its address are joined with " - " into one
                            // line.
                            word.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }
                        if (fieldName == "NUMUNE_ALMA_STANDARTI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numuneBilgisi.NumuneAlmaStandarti);
                        }
                        if (fieldName == "NUMUNE_ALINIS_TARIHI")
                        {
                            mergeField.Select();
                            // The date is written with its default ToString form, so its layout
                            // follows the server culture.
                            word.Selection.TypeText(numune.NumuneAlinisTarihi.ToString());
                        }

                        if (fieldName == "LAB_ULASMA_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }
                        if (fieldName == "ANALIZ_TARIHLERI")
                        {
                            mergeField.Select();
                            // Both values are converted to strings by the concatenation, giving
                            // "created - updated" in one field.
                            word.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }
                    }
                }

                // Slashes in the sample type become dashes, so they are not read as folder
                // separators when the output path is built. For example, "A/B" is saved as
                // "A-B_Lab.doc". The name depends only on the sample type, so any report for the
                // same sample type writes to the same path.
                var hazirlanacakDosyaNumGor = analizLaboratuvar.NumuneCinsi.Replace("/", "-");
                // KayitYolu throws ArgumentException if the name resolves outside App_Data/Files.
                // The exception leaves this method after the finally block has quit Word.
                object fileSaveAs = KayitYolu(hazirlanacakDosyaNumGor + "_Lab.doc");
                // SaveAs writes the filled copy to the checked path, and every other save option
                // stays at Word's default.
                document.SaveAs(ref fileSaveAs, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                // The document is closed before the file is read back, so Word no longer has it
                // open when ReadAllBytes runs.
                document.Close(ref missing, ref missing, ref missing);
                // The bytes come from the saved file on disk, so the returned content is exactly
                // what SaveAs wrote.
                return System.IO.File.ReadAllBytes(fileSaveAs.ToString());
            }
            finally
            {
                // This runs after a normal return and after any exception. wdDoNotSaveChanges
                // discards an unsaved document, for example one left open by a failure during
                // filling, so Quit does not stop to prompt.
                object kaydetme = WdSaveOptions.wdDoNotSaveChanges;
                word.Quit(ref kaydetme, ref missing, ref missing);
            }
        }

        /// <summary>
        /// Follows the same flow as EmisyonImisyon with its own template Uid, and additionally
        /// fills MIKTAR_KABUL_DURUMU.
        /// </summary>
        public static byte[] Bacagaz(AnalizLaboratuvar analizLaboratuvar, Numune numune, NumuneBilgisi numuneBilgisi, List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            object missing = System.Reflection.Missing.Value;
            // This Uid selects a separate template row, whose merge field names must match the
            // keys tested below.
            var sablon = _sablonRepository.SelectFirst(x => x.Uid == "62BEA90A3291442B842A2E01E96719DA");
            var sablonResponse = new SablonResponse
            {
                Item = Mappers.SablonMapper.Map(sablon)
            };
            object templatePath = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.MapPath("/App_Data/Files/"), sablonResponse.Item.DosyaYolu);
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.Application();
            Document document = null;
            try
            {
                document = word.Documents.Add(ref templatePath, ref missing, ref missing, ref missing);

                foreach (Microsoft.Office.Interop.Word.Field mergeField in document.Fields)
                {
                    Range range = mergeField.Code;
                    string fieldText = range.Text;
                    // Field names are taken out of the code text in the same way as in
                    // EmisyonImisyon, so this template's fields need the same form: prefix, name,
                    // then a backslash switch.
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        int endMerge = fieldText.IndexOf("\\", StringComparison.Ordinal);
                        string fieldName = fieldText.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();
                        if (fieldName == "NUMUNE_NO")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.Numara);
                        }
                        if (fieldName == "RAPOR_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }
                        if (fieldName == "NUMUNEYI_ALAN_KURUM")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }
                        if (fieldName == "EMISYON_SISTEMI_KAYIT_NO")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numuneBilgisi.EmisyonSistemiKayitNo);
                        }
                        if (fieldName == "NUMUNE_CINSI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }
                        if (fieldName == "NUMUNE_ALINAN_YER_ADRES")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }
                        if (fieldName == "NUMUNE_ALMA_STANDARTI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numuneBilgisi.NumuneAlmaStandarti);
                        }
                        if (fieldName == "NUMUNE_ALINIS_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.NumuneAlinisTarihi.ToString());
                        }
                        // This key is handled only in this method and is filled from the
                        // sample-info record's amount and acceptance text.
                        if (fieldName == "MIKTAR_KABUL_DURUMU")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numuneBilgisi.NumuneninMiktariveKabulDurumu);
                        }
                        if (fieldName == "LAB_ULASMA_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }
                        if (fieldName == "ANALIZ_TARIHLERI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }
                    }
                }

                // The output name uses the same _Lab.doc pattern as the other methods, so reports
                // of different kinds with the same sample type share one path.
                var hazirlanacakDosyaNumGor = analizLaboratuvar.NumuneCinsi.Replace("/", "-");
                object fileSaveAs = KayitYolu(hazirlanacakDosyaNumGor + "_Lab.doc");
                document.SaveAs(ref fileSaveAs, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                document.Close(ref missing, ref missing, ref missing);
                return System.IO.File.ReadAllBytes(fileSaveAs.ToString());
            }
            finally
            {
                object kaydetme = WdSaveOptions.wdDoNotSaveChanges;
                // Quitting here ends this call's Word process whether the save succeeded or not.
                word.Quit(ref kaydetme, ref missing, ref missing);
            }
        }

        /// <summary>
        /// Fills a smaller set of merge fields without EMISYON_SISTEMI_KAYIT_NO, then inserts a
        /// three-column table with one row per document parameter, under a header row.
        /// </summary>
        public static byte[] DisHava(AnalizLaboratuvar analizLaboratuvar, Numune numune, NumuneBilgisi numuneBilgisi, List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            object missing = System.Reflection.Missing.Value;
            // The template for this method must also hold the anchor paragraph used for the table
            // below.
            var sablon = _sablonRepository.SelectFirst(x => x.Uid == "2BD79B621A464E879DBB1F1B9348640D");
            var sablonResponse = new SablonResponse
            {
                Item = Mappers.SablonMapper.Map(sablon)
            };
            object templatePath = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.MapPath("/App_Data/Files/"), sablonResponse.Item.DosyaYolu);
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.Application();
            Document document = null;
            try
            {
                document = word.Documents.Add(ref templatePath, ref missing, ref missing, ref missing);

                foreach (Microsoft.Office.Interop.Word.Field mergeField in document.Fields)
                {
                    Range range = mergeField.Code;
                    string fieldText = range.Text;
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        int endMerge = fieldText.IndexOf("\\", StringComparison.Ordinal);
                        string fieldName = fieldText.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();
                        // The merge step runs before the table is inserted, so the paragraph count
                        // used below is the count after the fields have been filled.
                        if (fieldName == "NUMUNE_NO")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.Numara);
                        }
                        if (fieldName == "RAPOR_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }
                        if (fieldName == "NUMUNEYI_ALAN_KURUM")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }

                        if (fieldName == "NUMUNE_CINSI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }
                        if (fieldName == "NUMUNE_ALINAN_YER_ADRES")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }
                        if (fieldName == "NUMUNE_ALMA_STANDARTI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numuneBilgisi.NumuneAlmaStandarti);
                        }
                        if (fieldName == "NUMUNE_ALINIS_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.NumuneAlinisTarihi.ToString());
                        }
                        if (fieldName == "LAB_ULASMA_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }
                        if (fieldName == "ANALIZ_TARIHLERI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }
                    }
                }

                Paragraphs paragraphs = document.Paragraphs;
                // Word's Paragraphs collection is 1-based. The table is placed at paragraph 40 of
                // the filled document, so adding or removing paragraphs above that point in the
                // template moves the table.
                var p = paragraphs[40];
                Range range1 = p.Range;
                // The row count is one header row plus one row per parameter; for example, 3
                // parameters give 4 rows of 3 columns.
                Table activeTable = document.Tables.Add(range1, analizLaboratuvarBelgeParametresi.Count + 1, 3, ref missing, ref missing);
                // The paragraph spacing applies to the whole table. Rows[2] is styled first, and
                // the loop below then sets its font again.
                activeTable.Range.ParagraphFormat.SpaceAfter = 7;
                activeTable.Rows[2].Range.Font.Italic = 1;
                activeTable.Rows[2].Range.Font.Size = 10;
                // Row 1 holds fixed column labels, which are centered by the alignment settings
                // that follow.
                activeTable.Cell(1, 1).Range.Text = "PARAMETRE";
                activeTable.Cell(1, 2).Range.Text = "BİRİM";
                activeTable.Cell(1, 3).Range.Text = "KULLANILAN METOT";

                activeTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                activeTable.Cell(1, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                activeTable.Cell(1, 3).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                int row = 0;
                // Data rows start at 2, so the list index is row - 2. With 3 parameters, rows 2, 3
                // and 4 take items 0, 1 and 2. Each data row gets non-bold, non-italic 9-point
                // text.
                for (row = 2; row <= analizLaboratuvarBelgeParametresi.Count + 1; row++)
                {
                    activeTable.Rows[row].Range.Font.Bold = 0;
                    activeTable.Rows[row].Range.Font.Italic = 0;
                    activeTable.Rows[row].Range.Font.Size = 9;
                    var column = 0;
                    for (column = 1; column <= 3; column++)
                    {
                        // Columns 1 to 3 take Parametre, LimitBirimi and
                        // LaboratuvarVarsayilanMetodu, in that order.
                        if (column == 1)
                            activeTable.Cell(row, column).Range.Text = analizLaboratuvarBelgeParametresi[row - 2].Parametre;
                        else if (column == 2)
                            activeTable.Cell(row, column).Range.Text = analizLaboratuvarBelgeParametresi[row - 2].LimitBirimi;
                        else if (column == 3)
                            activeTable.Cell(row, column).Range.Text = analizLaboratuvarBelgeParametresi[row - 2].LaboratuvarVarsayilanMetodu;
                    }
                }
                // Any exception from setting the border shadow is swallowed, so a formatting
                // failure does not stop the report from being saved.
                try
                {
                    activeTable.Borders.Shadow = true;
                    activeTable.Borders.Shadow = true;
                }
                catch
                { }
                var hazirlanacakDosyaNumGor = analizLaboratuvar.NumuneCinsi.Replace("/", "-");
                object fileSaveAs = KayitYolu(hazirlanacakDosyaNumGor + "_Lab.doc");
                document.SaveAs(ref fileSaveAs, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                document.Close(ref missing, ref missing, ref missing);
                // As in the other methods, the bytes are read only after the document has been
                // closed.
                return System.IO.File.ReadAllBytes(fileSaveAs.ToString());
            }
            finally
            {
                object kaydetme = WdSaveOptions.wdDoNotSaveChanges;
                word.Quit(ref kaydetme, ref missing, ref missing);
            }
        }

        /// <summary>
        /// Same as DisHava except for its template Uid and a table anchored at paragraph 39.
        /// </summary>
        public static byte[] IcHava(AnalizLaboratuvar analizLaboratuvar, Numune numune, NumuneBilgisi numuneBilgisi, List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            object missing = System.Reflection.Missing.Value;
            // The Uid determines which template, and therefore which paragraph layout, the fixed
            // anchor below refers to.
            var sablon = _sablonRepository.SelectFirst(x => x.Uid == "D975750DE64945238CD0F430908B7A0C");
            var sablonResponse = new SablonResponse
            {
                Item = Mappers.SablonMapper.Map(sablon)
            };
            object templatePath = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.MapPath("/App_Data/Files/"), sablonResponse.Item.DosyaYolu);
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.Application();
            Document document = null;
            try
            {
                document = word.Documents.Add(ref templatePath, ref missing, ref missing, ref missing);

                foreach (Microsoft.Office.Interop.Word.Field mergeField in document.Fields)
                {
                    Range range = mergeField.Code;
                    string fieldText = range.Text;
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        int endMerge = fieldText.IndexOf("\\", StringComparison.Ordinal);
                        string fieldName = fieldText.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();
                        if (fieldName == "NUMUNE_NO")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.Numara);
                        }
                        if (fieldName == "RAPOR_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }
                        if (fieldName == "NUMUNEYI_ALAN_KURUM")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }

                        if (fieldName == "NUMUNE_CINSI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }
                        if (fieldName == "NUMUNE_ALINAN_YER_ADRES")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }
                        if (fieldName == "NUMUNE_ALMA_STANDARTI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numuneBilgisi.NumuneAlmaStandarti);
                        }
                        if (fieldName == "NUMUNE_ALINIS_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.NumuneAlinisTarihi.ToString());
                        }
                        if (fieldName == "LAB_ULASMA_TARIHI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }
                        if (fieldName == "ANALIZ_TARIHLERI")
                        {
                            mergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }
                    }
                }

                Paragraphs paragraphs = document.Paragraphs;

                // The anchor is paragraph 39 here rather than 40, so the two templates are
                // expected to differ by one paragraph before the table position.
                var p = paragraphs[39];
                Range range1 = p.Range;
                // As in DisHava, the rows are the parameter count plus one, so the loop below
                // covers every data row exactly once.
                Table activeTable = document.Tables.Add(range1, analizLaboratuvarBelgeParametresi.Count + 1, 3, ref missing, ref missing);
                activeTable.Range.ParagraphFormat.SpaceAfter = 7;
                activeTable.Rows[2].Range.Font.Italic = 1;
                activeTable.Rows[2].Range.Font.Size = 10;
                activeTable.Cell(1, 1).Range.Text = "PARAMETRE";
                activeTable.Cell(1, 2).Range.Text = "BİRİM";
                activeTable.Cell(1, 3).Range.Text = "KULLANILAN METOT";

                activeTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                activeTable.Cell(1, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                activeTable.Cell(1, 3).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                int row = 0;
                // This loop covers rows 2 through Count + 1, which gives each parameter one row.
                for (row = 2; row <= analizLaboratuvarBelgeParametresi.Count + 1; row++)
                {
                    activeTable.Rows[row].Range.Font.Bold = 0;
                    activeTable.Rows[row].Range.Font.Italic = 0;
                    activeTable.Rows[row].Range.Font.Size = 9;
                    var column = 0;
                    for (column = 1; column <= 3; column++)
                    {
                        if (column == 1)
                            activeTable.Cell(row, column).Range.Text = analizLaboratuvarBelgeParametresi[row - 2].Parametre;
                        else if (column == 2)
                            activeTable.Cell(row, column).Range.Text = analizLaboratuvarBelgeParametresi[row - 2].LimitBirimi;
                        else if (column == 3)
                            activeTable.Cell(row, column).Range.Text = analizLaboratuvarBelgeParametresi[row - 2].LaboratuvarVarsayilanMetodu;
                    }
                }
                // Border failures are ignored here too, so saving still goes ahead.
                try
                {
                    activeTable.Borders.Shadow = true;
                    activeTable.Borders.Shadow = true;
                }
                catch
                { }
                // The saved file name is built from the sample type after slash replacement and
                // passes through the same folder check.
                var hazirlanacakDosyaNumGor = analizLaboratuvar.NumuneCinsi.Replace("/", "-");
                object fileSaveAs = KayitYolu(hazirlanacakDosyaNumGor + "_Lab.doc");
                document.SaveAs(ref fileSaveAs, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                document.Close(ref missing, ref missing, ref missing);
                return System.IO.File.ReadAllBytes(fileSaveAs.ToString());
            }
            finally
            {
                object kaydetme = WdSaveOptions.wdDoNotSaveChanges;
                // Quitting Word in finally ends the process started for this report.
                word.Quit(ref kaydetme, ref missing, ref missing);
            }
        }

        /// <summary>
        /// Turns a file name into a full path inside App_Data/Files and rejects any name that
        /// resolves to a place outside that folder.
        /// </summary>
        private static string KayitYolu(string dosyaAdi)
        {
            // The folder is normalized with GetFullPath, so it is in the same form as the resolved
            // file path when the prefixes are compared.
            var klasor = System.IO.Path.GetFullPath(System.Web.Hosting.HostingEnvironment.MapPath("/App_Data/Files/"));
            // Combine followed by GetFullPath collapses ".." segments. For example, "..\x.doc"
            // resolves to x.doc in the App_Data folder, which then fails the check below.
            var yol = System.IO.Path.GetFullPath(System.IO.Path.Combine(klasor, dosyaAdi));
            // The trailing separators are trimmed and exactly one separator is added back, so the
            // prefix always ends with a separator. A sibling folder such as "Files2" therefore
            // does not match, and the comparison ignores case.
            if (!yol.StartsWith(klasor.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Geçersiz dosya adı.", nameof(dosyaAdi));
            // The returned full path is what SaveAs writes to and what ReadAllBytes later reads.
            return yol;
        }
    }
}

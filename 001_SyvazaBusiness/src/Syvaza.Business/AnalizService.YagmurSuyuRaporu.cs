/*
 * Fills a Word report from a stored template with one sample's lab analysis data and returns the
 * saved file as bytes, driving Word through COM interop. YagmurSuyu looks up a template record and
 * resolves its file inside App_Data/Files through KlasorIcindekiYol. It then replaces known
 * MERGEFIELD fields with sample and analysis values, inserts a parameter table and saves a copy in
 * the same folder. On the normal path Word is quit before the file is read. If anything throws
 * first, the finally block quits Word without saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Microsoft.Office.Interop.Word;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Web.Hosting;
using Syvaza.Core;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;

namespace Syvaza.Business
{
    public partial class AnalizService : IAnalizService
    {
        /// <summary>
        /// The parameter list sets the table's row count and needs at least one entry, because the
        /// table code addresses the second row directly.
        /// </summary>
        public static byte[] YagmurSuyu(AnalizLaboratuvar analizLaboratuvar, Numune numune, NumuneBilgisi numuneBilgisi, List<AnalizLaboratuvarBelgeParametresi> analizLaboratuvarBelgeParametresi)
        {
            Type wordType = Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046"));
            Type docType = Type.GetTypeFromCLSID(new Guid("00020906-0000-0000-C000-000000000046"));

            object missing = System.Reflection.Missing.Value;

            var sablon = _sablonRepository.SelectFirst(x => x.Uid == "513E04DB329D4FCA8B36DA5912783307");

            var sablonRequest = new SablonResponse
            {
                Item = sablon.Map()
            };

            // The template path comes from the record's DosyaYolu and is checked to stay inside
            // the files folder, so a path that escapes it throws UnauthorizedAccessException
            // before Word is started.
            object path = KlasorIcindekiYol(HostingEnvironment.MapPath("/App_Data/Files/"), sablonRequest.Item.DosyaYolu);
            Application word = new Application();

            Document document = null;
            try
            {
                // Documents.Add with the template path creates a new document based on the
                // template rather than opening the template file for editing.
                document = word.Documents.Add(ref path, ref missing, ref missing, ref missing);

                foreach (Field myMergeField in document.Fields)
                {
                    Range rngFieldCode = myMergeField.Code;
                    String fieldText = rngFieldCode.Text;

                    // Field code text starts with a space before MERGEFIELD, and the offset 11
                    // below counts that space.
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        // The name is expected to be followed by a backslash switch; with no
                        // backslash, IndexOf gives -1 and the Substring call throws.
                        var endMerge = fieldText.IndexOf("\\", StringComparison.Ordinal);

                        // For " MERGEFIELD RAPOR_TARIHI \* MERGEFORMAT", endMerge is 25,
                        // Substring(11, 14) yields " RAPOR_TARIHI " and Trim leaves RAPOR_TARIHI.
                        var fieldName = fieldText.Substring(11, endMerge - 11);

                        fieldName = fieldName.Trim();

                        if (fieldName == "RAPOR_TARIHI")
                        {
                            // Selecting the field and typing puts the value where the field stood;
                            // merge fields with other names are left in place.
                            myMergeField.Select();
                            // The date text follows the server's current culture.
                            word.Selection.TypeText(DateTime.Now.ToShortDateString());
                        }

                        if (fieldName == "NUMUNEYI_ALAN_KURUM")
                        {
                            myMergeField.Select();
                            word.Selection.TypeText(numune.NumuneyiAlanKurum);
                        }

                        if (fieldName == "NUMUNE_CINSI")
                        {
                            myMergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.NumuneCinsi);
                        }

                        if (fieldName == "NUMUNE_ALINAN_YER_ADRES")
                        {
                            myMergeField.Select();
                            word.Selection.TypeText(numune.Tesis + " - " + numune.TesisAdresi);
                        }

                        if (fieldName == "NUMUNE_ALMA_STANDARTI")
                        {
                            myMergeField.Select();
                            word.Selection.TypeText(numuneBilgisi.NumuneAlmaStandarti);
                        }

                        if (fieldName == "NUMUNE_ALINIS_TARIHI")
                        {
                            myMergeField.Select();
                            word.Selection.TypeText(numune.NumuneAlinisTarihi.ToString());
                        }

                        if (fieldName == "LAB_ULASMA_TARIHI")
                        {
                            myMergeField.Select();
                            word.Selection.TypeText(numune.LaboratuvaraUlasmaTarihi.ToString());
                        }

                        if (fieldName == "ANALIZ_TARIHLERI")
                        {
                            myMergeField.Select();
                            word.Selection.TypeText(analizLaboratuvar.OlusturmaTarihi + " - " + analizLaboratuvar.GuncellemeTarihi);
                        }
                    }
                }

                Paragraphs wordParagraphs = document.Paragraphs;
                // The table is placed at paragraph 34 of the new document, so the template's
                // layout decides where it lands.
                Paragraph wordParagraph = wordParagraphs[34];
                Range wordRange = wordParagraph.Range;

                // One header row plus one row per parameter, in three columns: with 2 parameters
                // the table is 3 by 3, and parameter i goes in row i + 2.
                Table firstTable = document.Tables.Add(wordRange, analizLaboratuvarBelgeParametresi.Count + 1, 3, ref missing, ref missing);

                firstTable.Range.ParagraphFormat.SpaceAfter = 7;

                firstTable.Rows[2].Range.Font.Italic = 1;
                firstTable.Rows[2].Range.Font.Size = 10;

                firstTable.Cell(1, 1).Range.Text = "PARAMETRE";
                firstTable.Cell(1, 2).Range.Text = "KULLANILAN METOT";
                firstTable.Cell(1, 3).Range.Text = "BİRİM";

                firstTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                firstTable.Cell(1, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                firstTable.Cell(1, 3).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                // Each data row is reset to plain 9-point text, and its three cells receive
                // Parametre, LaboratuvarVarsayilanMetodu and LimitBirimi in that order.
                for (int i = 0; i < analizLaboratuvarBelgeParametresi.Count; i++)
                {
                    firstTable.Rows[i + 2].Range.Font.Bold = 0;
                    firstTable.Rows[i + 2].Range.Font.Italic = 0;
                    firstTable.Rows[i + 2].Range.Font.Size = 9;

                    for (int j = 0; j <= 2; j++)
                    {
                        if (j == 0)
                            firstTable.Cell(i + 2, j + 1).Range.Text = analizLaboratuvarBelgeParametresi[i].Parametre;
                        else if (j == 1)
                            firstTable.Cell(i + 2, j + 1).Range.Text = analizLaboratuvarBelgeParametresi[i].LaboratuvarVarsayilanMetodu;
                        else if (j == 2)
                            firstTable.Cell(i + 2, j + 1).Range.Text = analizLaboratuvarBelgeParametresi[i].LimitBirimi;
                    }
                }

                // Any failure while styling the borders is swallowed, so the report is still
                // saved.
                try
                {    
                    firstTable.Borders.Shadow = true;
                    firstTable.Borders.Shadow = true;

                }
                catch
                {
                    //ignored
                }

                var dosyaAdi = analizLaboratuvar.NumuneCinsi;

                // The output name comes only from the sample kind plus _Lab.doc, so every report
                // for the same kind uses one path.
                var filePath = KlasorIcindekiYol(HostingEnvironment.MapPath("/App_Data/Files/"), dosyaAdi + "_Lab.doc");

                document.SaveAs(filePath);

                // Clearing the reference after Quit keeps the finally block from quitting Word a
                // second time.
                word.Quit();
                word = null;

                var byteFile = File.ReadAllBytes(filePath);

                return byteFile;
            }
            finally
            {
                // Word is still set here only when an exception left it running, and it is then
                // closed without saving changes.
                if (word != null)
                    word.Quit(WdSaveOptions.wdDoNotSaveChanges, Type.Missing, Type.Missing);
            }
        }

        /// <summary>
        /// Joins a file name onto a folder and throws UnauthorizedAccessException unless the
        /// normalized result lies inside that folder. If the name is absolute, Path.Combine returns
        /// the name alone, and the same check applies to it.
        /// </summary>
        private static string KlasorIcindekiYol(string klasor, string dosya)
        {
            var yol = Path.Combine(klasor, dosya);
            // Trimming trailing separators and adding exactly one means a sibling folder such as
            // Files2 fails the prefix test against Files.
            var tamKlasor = Path.GetFullPath(klasor).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            var tamYol = Path.GetFullPath(yol);

            // With folder C:\app\App_Data\Files\ and name ..\x.doc, the full path is
            // C:\app\App_Data\x.doc, which lacks the prefix, so this throws.
            if (!tamYol.StartsWith(tamKlasor, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException();

            // The combined path is returned, not the normalized full one.
            return yol;
        }
    }
}

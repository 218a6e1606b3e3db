/*
 * Serves a stored file record by Uid and fills a Word template into a per-application document
 * through Word automation. GetDosya validates the request, looks up the record and maps it into a
 * response whose Status tells the caller which case occurred. The two EkBelge methods load the
 * same template record and open its file in a new Word instance. They replace each recognised
 * MERGEFIELD with values from the Basvuru and a list of scope parameters, save the result under
 * App_Data/Files and return the file name. They differ only in the element type of that list. For
 * a given Basvuru both write to the same file name, so a later call replaces the earlier output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Hosting;
using Microsoft.Office.Interop.Word;
using Syvaza.Core.Enumerations;
using Syvaza.Business.Mappers;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Repository;

namespace Syvaza.Business.Integration.DYS
{
    public partial class DYSIntegrationService : IDYSIntegrationService
    {
        /// <summary>
        /// Returns InvalidRequest when the base request check fails, NotFound when no record has
        /// the requested Uid, and otherwise Success with the mapped item. Item stays unset in both
        /// failure cases.
        /// </summary>
        public DosyaResponse GetDosya(DosyaRequest request)
        {
            var response = new DosyaResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var result = _dosyaRepository.SelectFirst(x => x.Uid == request.Uid);
            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = DosyaMapper.Map(result);
            response.Status = ResponseStatus.Success;
            return response;
        }




        /// <summary>
        /// Gives the number of the page on which the end of the range falls, as Word reports it
        /// through Range.Information.
        /// </summary>
        private static int GetPageNumberOfRange(Range range)
        {
            return range.Information[WdInformation.wdActiveEndPageNumber];
        }

        /// <summary>
        /// Builds the document from Basvuru fields and the distinct Kapsam values of the given
        /// parameters. It returns only the file name, not the full path, so the caller has to look
        /// for it under App_Data/Files. It expects both date properties of the Basvuru to hold
        /// values when the template contains their fields.
        /// </summary>
        private string EkBelgeBas(Syvaza.Data.Entity.Basvuru laboratuvar, List<Syvaza.Data.Entity.BasvuruBelgeParametresi> laboratuvarBelgeParametreleri)
        {
            object missing = System.Reflection.Missing.Value;


            // The template is picked by a fixed Uid, and its DosyaYolu is taken relative to
            // App_Data/Files.
            var sablon = _sablonRepository.SelectFirst(x => x.Uid== "97B4A83162944A249CA658D1450713DD");
            var sablonResult = new SablonResponse { Item = SablonMapper.Map(sablon) };

            object filename = System.IO.Path.Combine(HostingEnvironment.MapPath("/App_Data/Files/"), sablonResult.Item.DosyaYolu);

            // Microsoft Word’ü açmak için nesne (Application) oluşturmamız gerekiyor
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document doc = null;

            try
            {

                // Documents.Add creates a new document based on the template file, so the template
                // on disk is left unchanged and the filled copy is written only by SaveAs below.
                doc = word.Documents.Add(ref filename, ref missing, ref missing, ref missing);

                Section wordSection = doc.Sections[1];
                foreach (Field field in doc.Fields)
                {
                    // field.Code holds the field instruction text rather than its displayed
                    // result, and the merge field name is parsed from that instruction.
                    Microsoft.Office.Interop.Word.Range range = field.Code;
                    string fieldText = range.Text;

                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        // The name sits between the 11-character " MERGEFIELD" prefix and the
                        // first backslash switch. For " MERGEFIELD BELGE_NUMARASI \* MERGEFORMAT"
                        // the backslash is at index 27, Substring(11, 16) yields " BELGE_NUMARASI
                        // " and Trim leaves BELGE_NUMARASI.
                        int endMerge = fieldText.IndexOf("\\", System.StringComparison.Ordinal);
                        string fieldName = fieldText.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();
                        // Write the value in the field

                        if (fieldName == "BELGE_NUMARASI")
                        {
                            // Selecting the field and typing over the selection replaces the whole
                            // field with plain text. Every matched branch below follows this same
                            // select-then-type pattern.
                            field.Select();

                            word.Selection.TypeText(laboratuvar.BasvuruNumarasi);



                        }


                        if (fieldName == "DYS_ONAY_TARIHI")
                        {
                            field.Select();


                            // ToShortDateString uses the current thread culture, so printed dates
                            // follow the server's culture settings.
                            word.Selection.TypeText(laboratuvar.IslemBaslangicTarihi.Value.ToShortDateString());
                        }

                        if (fieldName == "DUZENLEME_TARIHI")
                        {
                            field.Select();

                            // The issue date is the moment of generation, not a stored value, so
                            // regenerating the document changes it.
                            word.Selection.TypeText(DateTime.Now.ToShortDateString());

                        }

                        // YENILEME_NO gets today's short date, " / " and the renewal number; a
                        // renewal number of 3 gives "<today> / 3". With a null or empty renewal
                        // number the field gets a single "-".
                        if (!string.IsNullOrEmpty(laboratuvar.DYSYenilemeNo))
                        {


                            if (fieldName == "YENILEME_NO")
                            {
                                field.Select();

                                word.Selection.TypeText(DateTime.Now.ToShortDateString()+" / "+laboratuvar.DYSYenilemeNo);
                            }
                        }
                        else
                        {
                            if (fieldName == "YENILEME_NO")
                            {
                                field.Select();

                                word.Selection.TypeText("-");
                            }
                        }



                        if (fieldName == "BELGE_BITIS_TARIHI")
                        {
                            field.Select();

                            word.Selection.TypeText(laboratuvar.IslemBitisTarihi.Value.ToShortDateString());
                        }




                        if (fieldName == "LAB_ADI")
                        {
                            field.Select();

                            // For a title-change application the Unvan is printed as the
                            // laboratory name; every other application type prints LaboratuvarAdi.
                            if (laboratuvar.TipId == Contract.Enumerations.BasvuruTipi.UnvanDegisikligi.Value)
                            {
                                word.Selection.TypeText(laboratuvar.Unvan);
                            }
                            else
                            {
                                word.Selection.TypeText(laboratuvar.LaboratuvarAdi);
                            }

                        }
                        if (fieldName == "ADRES")
                        {
                            field.Select();

                            // Parts are joined with fixed separators, so Adres "Main St 5",
                            // PostaKodu "06100", Ilce "Cankaya" and Il "Ankara" give "Main St 5 P.
                            // K. 06100 Cankaya/Ankara".
                            word.Selection.TypeText(laboratuvar.Adres+" P. K. "+laboratuvar.PostaKodu+" "+laboratuvar.Ilce+"/"+laboratuvar.Il);
                        }
                        if (fieldName == "KAPSAM")
                        {
                            // Kapsam values are de-duplicated and joined with a comma and no
                            // space, so A, B, A gives "A,B". An empty list types an empty string
                            // over the field.
                            var yyy = laboratuvarBelgeParametreleri.Select(x => x.Kapsam).Distinct().ToList();

                            var xxx = string.Join(",", yyy);
                            field.Select();
                            word.Selection.TypeText(xxx);
                        }
                    }

                }




                // The output name is the Basvuru Uid followed by yeterlikbasvurusu.doc. This is
                // the same name the method returns and the sibling method also writes.
                object newFilename = String.Format("{0}\\{1}", HostingEnvironment.MapPath("/App_Data/Files/"),
                    laboratuvar.Uid + "yeterlikbasvurusu.doc");

                doc.SaveAs(ref newFilename);

                return laboratuvar.Uid + "yeterlikbasvurusu.doc";

            }
            finally
            {
                // Runs on success and on any exception. Word is quit without saving, because the
                // filled copy was already saved under its new name. The COM references are then
                // released, and the collector runs twice around WaitForPendingFinalizers so that
                // leftover wrappers are finalized and the Word process can end.
                object doNotSave = WdSaveOptions.wdDoNotSaveChanges;
                word.Quit(ref doNotSave, ref missing, ref missing);
                if (System.Runtime.InteropServices.Marshal.IsComObject(word)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(word);
                if (doc != null && System.Runtime.InteropServices.Marshal.IsComObject(doc)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(doc);
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
            }

        }

        /// <summary>
        /// Takes the same steps and field handling as EkBelgeBas, but reads the Kapsam values from
        /// LaboratuvarBelgeParametresi items. Any change to field handling has to be made in both
        /// methods to keep their output alike.
        /// </summary>
        private string EkBelgeBasLaboratuvarBelgeParametresi(Syvaza.Data.Entity.Basvuru laboratuvar, List<Syvaza.Data.Entity.LaboratuvarBelgeParametresi> laboratuvarBelgeParametreleri)
        {
            object missing = System.Reflection.Missing.Value;


            var sablon = _sablonRepository.SelectFirst(x => x.Uid == "97B4A83162944A249CA658D1450713DD");
            var sablonResult = new SablonResponse { Item = SablonMapper.Map(sablon) };

            object filename = System.IO.Path.Combine(HostingEnvironment.MapPath("/App_Data/Files/"), sablonResult.Item.DosyaYolu);

            // Microsoft Word’ü açmak için nesne (Application) oluşturmamız gerekiyor
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document doc = null;

            try
            {

                doc = word.Documents.Add(ref filename, ref missing, ref missing, ref missing);

                Section wordSection = doc.Sections[1];
                foreach (Field field in doc.Fields)
                {
                    Microsoft.Office.Interop.Word.Range range = field.Code;
                    string fieldText = range.Text;

                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        int endMerge = fieldText.IndexOf("\\", System.StringComparison.Ordinal);
                        string fieldName = fieldText.Substring(11, endMerge - 11);
                        fieldName = fieldName.Trim();
                        // Write the value in the field

                        if (fieldName == "BELGE_NUMARASI")
                        {
                            field.Select();

                            word.Selection.TypeText(laboratuvar.BasvuruNumarasi);



                        }


                        if (fieldName == "DYS_ONAY_TARIHI")
                        {
                            field.Select();


                            word.Selection.TypeText(laboratuvar.IslemBaslangicTarihi.Value.ToShortDateString());
                        }

                        if (fieldName == "DUZENLEME_TARIHI")
                        {
                            field.Select();

                            word.Selection.TypeText(DateTime.Now.ToShortDateString());

                        }

                        if (!string.IsNullOrEmpty(laboratuvar.DYSYenilemeNo))
                        {


                            if (fieldName == "YENILEME_NO")
                            {
                                field.Select();

                                word.Selection.TypeText(DateTime.Now.ToShortDateString() + " / " + laboratuvar.DYSYenilemeNo);
                            }
                        }
                        else
                        {
                            if (fieldName == "YENILEME_NO")
                            {
                                field.Select();

                                word.Selection.TypeText("-");
                            }
                        }



                        if (fieldName == "BELGE_BITIS_TARIHI")
                        {
                            field.Select();

                            word.Selection.TypeText(laboratuvar.IslemBitisTarihi.Value.ToShortDateString());
                        }




                        if (fieldName == "LAB_ADI")
                        {
                            field.Select();

                            if (laboratuvar.TipId == Contract.Enumerations.BasvuruTipi.UnvanDegisikligi.Value)
                            {
                                word.Selection.TypeText(laboratuvar.Unvan);
                            }
                            else
                            {
                                word.Selection.TypeText(laboratuvar.LaboratuvarAdi);
                            }

                        }
                        if (fieldName == "ADRES")
                        {
                            field.Select();

                            word.Selection.TypeText(laboratuvar.Adres + " P. K. " + laboratuvar.PostaKodu + " " + laboratuvar.Ilce + "/" + laboratuvar.Il);
                        }
                        if (fieldName == "KAPSAM")
                        {
                            var yyy = laboratuvarBelgeParametreleri.Select(x => x.Kapsam).Distinct().ToList();

                            var xxx = string.Join(",", yyy);
                            field.Select();
                            word.Selection.TypeText(xxx);
                        }
                    }

                }




                object newFilename = String.Format("{0}\\{1}", HostingEnvironment.MapPath("/App_Data/Files/"),
                    laboratuvar.Uid + "yeterlikbasvurusu.doc");

                doc.SaveAs(ref newFilename);

                return laboratuvar.Uid + "yeterlikbasvurusu.doc";

            }
            finally
            {
                // Same cleanup as in EkBelgeBas. It runs even when opening the template or saving
                // fails, so the Word instance started above is still quit and released.
                object doNotSave = WdSaveOptions.wdDoNotSaveChanges;
                word.Quit(ref doNotSave, ref missing, ref missing);
                if (System.Runtime.InteropServices.Marshal.IsComObject(word)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(word);
                if (doc != null && System.Runtime.InteropServices.Marshal.IsComObject(doc)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(doc);
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
            }
        }
    }
}

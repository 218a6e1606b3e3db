/*
 * Builds a Word document that lists an application's scopes, parameters and methods in a table,
 * and saves it under App_Data/Files. The two BelgeBas methods copy their entity lists into Liste
 * items and pass them to BelgeEkiBas. BelgeEkiBas sorts the items, fills the table through Word
 * interop, saves the file and returns the bare file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Hosting;
using Microsoft.Office.Interop.Word;
using Syvaza.Contract.Enumerations;

namespace Syvaza.Business.Integration.DYS
{
    public partial class DYSIntegrationService
    {
        private static string BelgeBas(Syvaza.Data.Entity.Basvuru basvuru, List<Syvaza.Data.Entity.BasvuruBelgeParametresi> belgeParametreleri)
        {
            return BelgeEkiBas(basvuru, belgeParametreleri.Select(x => new Liste { Uid = x.Uid, KapsamUid = x.KapsamUid, Kapsam = x.Kapsam, ParametreUid = x.ParametreUid, Parametre = x.Parametre, MetotUid = x.MetotUid, Metot = x.Metot, MetotAciklama = x.MetotAciklama }).ToList());
        }

        private static string BelgeBasLaboratuvarBelgeParametresi(Syvaza.Data.Entity.Basvuru basvuru, List<Syvaza.Data.Entity.LaboratuvarBelgeParametresi> belgeParametreleri)
        {
            return BelgeEkiBas(basvuru, belgeParametreleri.Select(x => new Liste { Uid = x.Uid, KapsamUid = x.KapsamUid, Kapsam = x.Kapsam, ParametreUid = x.ParametreUid, Parametre = x.Parametre, MetotUid = x.MetotUid, Metot = x.Metot, MetotAciklama = x.MetotAciklama }).ToList());
        }

        // Belge eki: laboratuvarın kapsam / parametre / metot listesi, kapsam bir kez yazılır
        private static string BelgeEkiBas(Syvaza.Data.Entity.Basvuru basvuru, List<Liste> liste)
        {
            object missing = System.Reflection.Missing.Value;
            // Sorting by Kapsam first keeps equal scopes next to each other, which the
            // previous-row check in the loop relies on.
            var satirlar = liste.OrderBy(x => x.Kapsam).ThenBy(x => x.Parametre)
                .Select(x => new WordRow { Kapsam = x.Kapsam, Parametre = x.Parametre, Metot = x.Metot, MetotAciklama = x.MetotAciklama }).ToList();

            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.Application();
            Document doc = word.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            // The row count adds 2 for the title row and the header row. With 3 items the table
            // has 5 rows and data fills rows 3 to 5.
            Table tablo = doc.Tables.Add(doc.Paragraphs[1].Range, satirlar.Count + 2, 4, ref missing, ref missing);

            // Name-change applications show the new Unvan in the title; all other types show
            // LaboratuvarAdi.
            var labAdi = basvuru.TipId == BasvuruTipi.UnvanDegisikligi.Value ? basvuru.Unvan : basvuru.LaboratuvarAdi;
            tablo.Cell(1, 1).Range.Text = labAdi + " - " + basvuru.BasvuruNumarasi + " Yeterlik Belgesi Eki";
            tablo.Cell(1, 1).Merge(tablo.Cell(1, 4));
            tablo.Cell(2, 1).Range.Text = "KAPSAM";
            tablo.Cell(2, 2).Range.Text = "PARAMETRE";
            tablo.Cell(2, 3).Range.Text = "METOT";
            tablo.Cell(2, 4).Range.Text = "METOT AÇIKLAMA";
            tablo.Rows[2].Range.Font.Bold = 1;

            for (int i = 0; i < satirlar.Count; i++)
            {
                int row = i + 3;
                // With sorted scopes A, A, B, only rows 3 and 5 get a scope cell, and row 4 stays
                // empty.
                if (i == 0 || satirlar[i].Kapsam != satirlar[i - 1].Kapsam)
                    tablo.Cell(row, 1).Range.Text = satirlar[i].Kapsam;
                tablo.Cell(row, 2).Range.Text = satirlar[i].Parametre;
                tablo.Cell(row, 3).Range.Text = satirlar[i].Metot;
                tablo.Cell(row, 4).Range.Text = satirlar[i].MetotAciklama;
            }

            object newFilename = String.Format("{0}\\{1}", HostingEnvironment.MapPath("/App_Data/Files/"), basvuru.Uid + "yeterlikbelgesieki.doc");
            doc.SaveAs(ref newFilename);
            word.Quit(ref missing, ref missing, ref missing);

            // Only the file name is returned, so callers must join it with App_Data/Files
            // themselves.
            return basvuru.Uid + "yeterlikbelgesieki.doc";
        }
    }
}

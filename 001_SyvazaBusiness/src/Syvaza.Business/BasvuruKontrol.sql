-- BasvuruKontrol: whether a competence (Yeterlik) application may be completed, asked by
-- BasvuruService.YeterlikTamamlaKontrol as "EXEC BasvuruKontrol @basvuruUid" before YeterlikTamamla.
-- True when the application holds an active file of each of the twelve required kinds (LaboratuvarDosyaTuru 1-12,
-- those YeterlikTamamlaDosyaKontrol lists), at least one device and one staff member (YeterlikTamamlaGenelKontrol)
-- and at least one scope parameter that is not deleted.
-- Made after DBCreator, in the database's default schema:
--   psql -h 127.0.0.1 -p 54329 -U postgres -d syvaza -f BasvuruKontrol.sql
CREATE OR REPLACE FUNCTION public.BasvuruKontrol(basvuruUid text) RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT (SELECT count(DISTINCT d."DosyaTuruId") FROM LAB_YETERLIK."BasvuruLaboratuvarDosyasi" d
            WHERE d."BasvuruUid" = basvuruUid AND d."Aktif" AND d."DosyaTuruId" BETWEEN 1 AND 12) = 12
        AND EXISTS (SELECT 1 FROM LAB_YETERLIK."BasvuruLaboratuvarCihazi" c WHERE c."BasvuruUid" = basvuruUid)
        AND EXISTS (SELECT 1 FROM LAB_YETERLIK."BasvuruLaboratuvarPersoneli" p WHERE p."BasvuruUid" = basvuruUid)
        AND EXISTS (SELECT 1 FROM LAB_YETERLIK."BasvuruBelgeParametresi" b WHERE b."BasvuruUid" = basvuruUid AND NOT b."IsDeleted");
$$;

-- The Word templates of the analysis report (AnalizService.Raporlama, by sample kind) and of the competence certificate
-- that DYSIntegrationService sends to DYS, files in App_Data/Files.
-- Loaded after DBCreator has made the tables: psql -h 127.0.0.1 -p 54329 -U postgres -d syvaza -f Sablon.sql
INSERT INTO LAB_YETERLIK."Sablon" ("Uid", "Ad", "DosyaYolu", "Aktif", "Guncelleyen", "GuncellemeTarihi", "Olusturan", "OlusturmaTarihi") VALUES
('B05E9EEF53C74FAC91D7C2F820C16290', 'SU NUMUNESİ ŞABLONU', 'Rapor_SuNumunesi.docx', true, 1, now(), 1, now()),
('1E94E2F158D642088A13FBF3991CF727', 'KÖMÜR ŞABLONU', 'Rapor_Komur.docx', true, 1, now(), 1, now()),
('18CA4692EC9E43BB9CA399AA0B7425F0', 'SIVI YAKIT ŞABLONU', 'Rapor_SiviYakit.docx', true, 1, now(), 1, now()),
('96BADB3951784302988D5AF25B9F9A28', 'PRİNA ŞABLONU', 'Rapor_Prina.docx', true, 1, now(), 1, now()),
('0DCEED29D7384FEE83F737FD228F3155', 'EMİSYON / İMİSYON ŞABLONU', 'Rapor_EmisyonImisyon.docx', true, 1, now(), 1, now()),
('D975750DE64945238CD0F430908B7A0C', 'İÇ HAVA ŞABLONU', 'Rapor_IcHava.docx', true, 1, now(), 1, now()),
('2BD79B621A464E879DBB1F1B9348640D', 'DIŞ HAVA ŞABLONU', 'Rapor_DisHava.docx', true, 1, now(), 1, now()),
('513E04DB329D4FCA8B36DA5912783307', 'YAĞMUR SUYU ŞABLONU', 'Rapor_YagmurSuyu.docx', true, 1, now(), 1, now()),
('97B4A83162944A249CA658D1450713DD', 'YETERLİK BELGESİ ŞABLONU', 'YeterlikBelgesi.docx', true, 1, now(), 1, now());

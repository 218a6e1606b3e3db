/*
 * Tests the utils library: file encryption under a company key, 3DES text encryption under a group
 * id, string helpers, and sending mail to a local SmtpServer whose received messages the test
 * inspects.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using NUnit.Framework;
using SmtpStandIn;
using zalraria.utils;
using zalraria.utils.MessageSenders;

namespace ZalraRia.Test
{
    [TestFixture]
    public class UtilsTests
    {
        private const string CompanyKey = "7D1A0C44B2E94F0A8E3B55C1D9F26A10";
        private const string GroupId = "3F2504E04F8911D39A0C0305E82C3301";

        [Test]
        public void W1_EncryptFile_WithCompanyKey_DecryptsBack()
        {
            var helper = new EncryptionHelper();
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToNoDashString());
            // Neither the year and month folders nor the _Temp folder exist yet, so the helper
            // creates them when it writes.
            var encrypted = Path.Combine(folder, "2024", "03", "belge.set");
            var decrypted = Path.Combine(folder, "_Temp", "belge.txt");
            var content = Encoding.UTF8.GetBytes("Sözleşme içeriği, sayfa 1");

            helper.EncryptFile(new MemoryStream(content), encrypted, CompanyKey);
            helper.DecryptFile(encrypted, decrypted, CompanyKey);

            Assert.AreNotEqual(content, File.ReadAllBytes(encrypted));
            Assert.AreEqual(content, File.ReadAllBytes(decrypted));
            // The stream overload decrypts into memory and yields the same bytes as the file
            // overload.
            Assert.AreEqual(content, ((MemoryStream)helper.DecryptFile(encrypted, CompanyKey)).ToArray());
            Directory.Delete(folder, true);
        }

        [Test]
        public void W1_Decrypt3Des_OnlyTheGroupKeyOpensThePassword()
        {
            var helper = new EncryptionHelper();

            // The 3DES output is fixed for a given text and key, so the expected ciphertext can be
            // a constant.
            Assert.AreEqual("PLDcZr4+Gos=", helper.Encrypt3Des("Parola2", GroupId));
            // a '+' arrives as ' ' from a query string
            Assert.AreEqual("Parola2", helper.Decrypt3Des("PLDcZr4 Gos=", GroupId));
            // only the first 24 characters of the key count
            Assert.AreEqual("Parola2", helper.Decrypt3Des("PLDcZr4+Gos=", GroupId.Substring(0, 24) + "FFFFFFFF"));
            // A different group id fails with CryptographicException instead of returning garbled
            // text.
            Assert.Throws<CryptographicException>(() => helper.Decrypt3Des("PLDcZr4+Gos=", "4F2504E04F8911D39A0C0305E82C3301"));
        }

        [Test]
        public void W2_TextHelpers_SlugFormulaNameSeparatorsAndXml()
        {
            // ToUrlSlug trims, lower-cases, turns Turkish letters into ASCII and collapses runs of
            // spaces into one hyphen; GenerateSlug also turns underscores into hyphens.
            Assert.AreEqual("musteri-adi-soyadi", "  Müşteri Adı  Soyadı ".ToUrlSlug());
            Assert.AreEqual("urun-kodu-2", "Ürün_Kodu 2".GenerateSlug());
            // ToFormulaName upper-cases to ASCII and joins words with underscores; Unidecode drops
            // accents and spells ß as ss.
            Assert.AreEqual("MUSTERI_ADI", "Müşteri Adı".ToFormulaName());
            Assert.AreEqual("Cafe Ole, Strasse", "Café Olé, Straße".Unidecode());
            Assert.AreEqual("a|b|c", new[] { "a", "b", "c" }.JoinWithSystemSeparator());
            Assert.AreEqual("1|2", new long[] { 1, 2 }.JoinWithSystemSeparator());
            // XML does not allow U+0001 or U+FFFE, so CleanInvalidXmlChars removes them.
            Assert.AreEqual("ab", "a\u0001b\uFFFE".CleanInvalidXmlChars());
            // A dashless Guid counts as a public id; the dashed form does not.
            Assert.IsTrue(Guid.NewGuid().ToNoDashString().IsPublicId());
            Assert.IsTrue(Guid.NewGuid().ToString().IsNotPublicId());
        }

        [Test]
        public void W2_ToFormulaName_TurkishLetters()
        {
            Assert.AreEqual("CGIIOSU_CGIIOSU", "ÇĞIİÖŞÜ çğıiöşü".ToFormulaName());
        }

        [Test]
        public void W3_Send_HtmlBodyAndAttachment_ReachesTheSmtpServer()
        {
            using (var server = new SmtpServer())
            {
                var sender = new EmailMessageSender("bildirim@zalraria.test", "parola", server.Host, server.Port, false);
                var report = new Attachment(new MemoryStream(Encoding.UTF8.GetBytes("rapor")), "rapor.txt", "text/plain");

                sender.Send("kullanici@zalraria.test", "Aylik rapor", "<p><b>Merhaba</b></p>", new[] { report });

                // Exactly one message arrives. Its login user and envelope sender are the sending
                // address, and its raw data holds the HTML part, the attachment name and the
                // attachment's base64 body.
                var message = server.Messages.Single();
                Assert.AreEqual("bildirim@zalraria.test", message.User);
                Assert.AreEqual("bildirim@zalraria.test", message.From);
                CollectionAssert.AreEqual(new[] { "kullanici@zalraria.test" }, message.To);
                StringAssert.Contains("ZalraRia Maya", message.Data);
                StringAssert.Contains("text/html", message.Data);
                StringAssert.Contains("rapor.txt", message.Data);
                StringAssert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("rapor")), message.Data);
            }
        }
    }
}

/*
 * Checks the built site end to end. It copies the compiled API into a fresh folder and points its
 * Web.config at the fixture's database. It then starts the site's own host under mono on a free
 * port and sends real HTTP requests with and without the token. The fixture base rebuilds the
 * database first, so the host reads the same seeded data as the in-process tests.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using NUnit.Framework;

namespace ZalraRia.Api.Test
{
    [TestFixture]
    public class HostTests : ApiFixture
    {
        // P3: the site as built (Web.config, Global.asax, bin/), started by its web host on a free port of 127.0.0.1,
        // its connection string pointed at the fixture's database.
        [Test]
        public void P3_The_API_started_by_its_web_host_answers_with_the_token_only()
        {
            var site = Path.Combine(TestContext.CurrentContext.TestDirectory, "site");
            var built = TestContext.CurrentContext.TestDirectory;
            while (!Directory.Exists(Path.Combine(built, "009_Controllers"))) built = Path.GetDirectoryName(built);
            built = Path.Combine(built, "009_Controllers", "src", "zalraria.api");

            // Removing the previous copy keeps files from an earlier run out of bin.
            if (Directory.Exists(site)) Directory.Delete(site, true);
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (var file in Directory.GetFiles(Path.Combine(built, "bin")))
                File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
            File.Copy(Path.Combine(built, "Global.asax"), Path.Combine(site, "Global.asax"));
            // The host gets the fixture's database only if this exact default text appears in
            // Web.config; otherwise the file is copied unchanged.
            File.WriteAllText(Path.Combine(site, "Web.config"), File.ReadAllText(Path.Combine(built, "Web.config"))
                .Replace("Host=127.0.0.1;Port=54329;Database=zalraria;Username=postgres", ConnectionString));

            // Port 0 lets the system pick a free port. The listener is stopped at once so the host
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            using (var host = Process.Start(new ProcessStartInfo("mono", $"bin/ZalraRiaWebHost.exe {port} \"{site}\"")
                   { WorkingDirectory = site, UseShellExecute = false, RedirectStandardOutput = true }))
            using (var client = new HttpClient())
            {
                try
                {
                    // Blocks until the host writes its first line, which the test takes as the
                    // sign that the host is listening.
                    host.StandardOutput.ReadLine();
                    var url = $"http://127.0.0.1:{port}/V1/UserByEmail?email={AdminEmail}";

                    // Without the header the site answers 401. With the token it answers 200, and
                    // the body carries the admin's public id.
                    Assert.AreEqual(HttpStatusCode.Unauthorized, client.GetAsync(url).Result.StatusCode);

                    // TryAddWithoutValidation sends the token as the raw Authorization value,
                    // without HttpClient parsing it.
                    client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", Token);
                    var response = client.GetAsync(url).Result;
                    Assert.AreEqual(HttpStatusCode.OK, response.StatusCode);
                    StringAssert.Contains("\"PublicId\":\"0A1B2C3D4E5F40718293A4B5C6D7E8F9\"", response.Content.ReadAsStringAsync().Result);
                }
                finally
                {
                    // The host is killed in finally so it doesn't outlive a failed assertion.
                    host.Kill();
                }
            }
        }
    }
}

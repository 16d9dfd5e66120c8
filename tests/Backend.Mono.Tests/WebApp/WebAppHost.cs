using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Backend.Mono.Tests.WebApp
{
    /// <summary>
    /// The web app (024+026) served by the web host stand-in on 127.0.0.1 at a free port, under Mono, from a vault
    /// of the in-memory server: two login accounts (alice, its administrator, and bob), a value list, the property
    /// definitions that tie an annotation to its target, nine documents and a token of the SCIM plugin for alice. The
    /// site's settings live in a registry of their own (a temporary folder): the vault's DNS name (SCIM finds the vault
    /// by it) and a preshared key every request must carry.
    /// </summary>
    public sealed class WebAppHost : IDisposable
    {
        public const string VaultGuid = "{11111111-2222-3333-4444-555555555555}";
        public const string PresharedKey = "key-of-the-tests";
        public const string ScimToken = "scim-token-1";
        private readonly Process process;
        private readonly string registry = Path.Combine(Path.GetTempPath(), "webapp-registry-" + Guid.NewGuid().ToString("N"));

        public WebAppHost()
        {
            string repository = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repository, "Backend.sln")))
                repository = Path.GetDirectoryName(repository);

            // The site's global settings key, as the app names it (the product version of its web.config), written in
            // a domain of its own: Mono fixes a domain's registry folder at its first use of the registry.
            RootDomain.Resolve();
            var domain = AppDomain.CreateDomain("site settings", null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("key", PRIVITOR.Utils.Helper.GetGlobalKey("1.0.0.0"));
            domain.SetData("registry", registry);
            domain.DoCallBack(WriteSettings);
            AppDomain.Unload(domain);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = $"http://127.0.0.1:{port}";

            var start = new ProcessStartInfo("mono", string.Join(" ",
                "\"" + Path.Combine(repository, "stubs", "WebHost", "bin", "Debug", "net48", "WebHost.exe") + "\"", "--port=" + port,
                "\"--root=" + Path.Combine(repository, "024_GARTANO") + "\"", "--vault=" + VaultGuid + ",Sample", "--user=alice:secret", "--user=bob:pw",
                "--valuelist=Category", "--document=Contract", "\"--document=Offer letter\"", "--document=Report", "--document=Plan", "--document=Minutes", "--document=Agenda", "--document=Memo", "--document=Drawing", "--document=Markup",
                "--propertydef=M-Files.DMS.Annotation.TargetObject", "--propertydef=M-Files.DMS.Annotation.TargetFile", "--token=" + ScimToken + ":AAD.SCIM:alice"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(start);
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("Listening on"))
            {
            }
            if (line == null)
                throw new InvalidOperationException("The web host did not start.");
        }

        private static void WriteSettings()
        {
            var domain = AppDomain.CurrentDomain;
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", (string)domain.GetData("registry"));
            using (var key = Registry.LocalMachine.CreateSubKey((string)domain.GetData("key")))
            {
                key.SetValue("VaultDNSConfig", new[] { "127.0.0.1=" + VaultGuid }, RegistryValueKind.MultiString);
                key.SetValue("PresharedKeyRequired", 1, RegistryValueKind.DWord);
                key.SetValue("PresharedKey1", PresharedKey);
                key.SetValue("DisplayForgotPasswordLink", 1, RegistryValueKind.DWord);
            }
        }

        public string Address { get; }

        /// <summary>A client of its own (cookies, so its own session), sending the preshared key unless told not to.</summary>
        public WebClientSession NewSession(bool sendPresharedKey = true) => new WebClientSession(Address, sendPresharedKey ? PresharedKey : null);

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(registry, true);
        }
    }

    /// <summary>One browser's requests to the web app: its cookies, and the headers it sends.</summary>
    public class WebClientSession
    {
        private readonly string address;
        private readonly CookieContainer cookies = new CookieContainer();
        private readonly string presharedKey;

        public WebClientSession(string address, string presharedKey)
        {
            this.address = address;
            this.presharedKey = presharedKey;
        }

        public CookieContainer Cookies => cookies;
        public string Authorization { get; set; }
        public string CsrfToken { get; set; }

        public (int status, string body) Send(string method, string path, string json = null, string contentType = "application/json")
        {
            var request = (HttpWebRequest)WebRequest.Create(address + path);
            request.Method = method;
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            if (presharedKey != null)
                request.Headers["X-PresharedKey"] = presharedKey;
            if (Authorization != null)
                request.Headers["Authorization"] = Authorization;
            if (CsrfToken != null)
                request.Headers["gartano-csrftoken"] = CsrfToken;
            if (method != "GET" && method != "DELETE")
            {
                var body = Encoding.UTF8.GetBytes(json ?? "");
                request.ContentType = contentType;
                request.ContentLength = body.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
                return ((int)response.StatusCode, reader.ReadToEnd());
        }

        public Newtonsoft.Json.Linq.JToken Json(string method, string path, string json = null, int status = 200)
        {
            var (actual, body) = Send(method, path, json);
            Assert.True(actual == status, $"{method} {path}: {actual} {body}");
            return string.IsNullOrEmpty(body) ? null : Newtonsoft.Json.Linq.JToken.Parse(body);
        }

        /// <summary>Sends the bytes (none for null) as the content type; the status, the body's bytes and the response's headers.</summary>
        public (int status, byte[] body, WebHeaderCollection headers) SendBytes(string method, string path, byte[] body, string contentType, WebHeaderCollection headers = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(address + path);
            request.Method = method;
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            if (headers != null)
                request.Headers.Add(headers);
            if (presharedKey != null)
                request.Headers["X-PresharedKey"] = presharedKey;
            if (CsrfToken != null)
                request.Headers["gartano-csrftoken"] = CsrfToken;
            if (body != null)
            {
                request.ContentType = contentType;
                request.ContentLength = body.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (var stream = response.GetResponseStream())
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return ((int)response.StatusCode, copy.ToArray(), response.Headers);
            }
        }

        /// <summary>Logs in as the account and selects the vault.</summary>
        public WebClientSession LogIn(string user = "alice", string password = "secret")
        {
            Json("PUT", "/REST/session", "{\"Username\":\"" + user + "\",\"Password\":\"" + password + "\"}");
            Json("PUT", "/REST/session/vault", "{\"GUID\":\"" + WebAppHost.VaultGuid + "\"}");
            return this;
        }
    }

    [CollectionDefinition(Name)]
    public class WebAppCollection : ICollectionFixture<WebAppHost>
    {
        public const string Name = "Web app";
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AirCon.Tests
{
    /// <summary>
    /// Starts the product-data stand-in on the address in App.config (unless it already answers)
    /// and downloads the data the way Program.Main does.
    /// </summary>
    public class ProductData : IDisposable
    {
        private readonly Process server;

        public ProductData()
        {
            // Tests run on pool threads and block them; the web service client needs free ones.
            System.Threading.ThreadPool.SetMinThreads(16, 16);
            // The program runs from its own output folder, where the build puts the calculators.
            string root = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            string output = "";
            while (!File.Exists(Path.Combine(root, "AirCon.csproj")))
            {
                output = Path.Combine(Path.GetFileName(root), output);
                root = Path.GetDirectoryName(root);
            }
            Environment.CurrentDirectory = Path.Combine(root, output.Substring(output.IndexOf("bin")));

            var url = new Uri(PromasterApi.StaticDataManager.ServiceUrl);
            if (!Answers(url))
            {
                server = Process.Start(new ProcessStartInfo("python3", "stubs/productdata/server.py " + url.Port) { WorkingDirectory = root, UseShellExecute = false });
                for (int i = 0; i < 50 && !Answers(url); i++)
                    System.Threading.Thread.Sleep(100);
            }
            PromasterApi.StaticDataManager.DownloadJson("Default");
        }

        private static bool Answers(Uri url)
        {
            try
            {
                using (var client = new WebClient())
                    client.DownloadString(url + "products?account=Default");
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited)
                server.Kill();
            // The fan web service that gebhardt.cs starts outlives the calculation.
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                string cmdline = Path.Combine(dir, "cmdline");
                if (int.TryParse(Path.GetFileName(dir), out pid) && File.Exists(cmdline) && File.ReadAllText(cmdline).Contains("proselecta2_webservice"))
                    try { Process.GetProcessById(pid).Kill(); } catch (Exception) { }
            }
        }
    }

    [CollectionDefinition("ProductData")]
    public class ProductDataCollection : ICollectionFixture<ProductData>
    {
    }
}

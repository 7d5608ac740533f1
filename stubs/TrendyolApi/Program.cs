// Local stand-in for the marketplace's brand API, so that the brand search of MarkaEslestirme can
// run without the real server. It serves only what the form calls: GET /sapigw/brands/by-name?name=X
// answers a JSON array of {"id", "name"} for each brand of brands.json whose name contains X,
// ignoring case. Any other path gets 404.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TrendyolApi
{
    static class Program
    {
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8085";
            string brandsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "brands.json");
            JArray brands = JArray.Parse(File.ReadAllText(brandsPath));

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/sapigw/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/sapigw/");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                HttpListenerResponse response = context.Response;
                string body = "";
                if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/sapigw/brands/by-name")
                {
                    string name = request.QueryString["name"] ?? "";
                    var found = brands.Where(b => ((string)b["name"]).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
                    body = JsonConvert.SerializeObject(found);
                    response.ContentType = "application/json; charset=utf-8";
                }
                else
                {
                    response.StatusCode = 404;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
        }
    }
}

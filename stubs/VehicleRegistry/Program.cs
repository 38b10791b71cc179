// Stand-in for the Israeli vehicle registry on data.gov.il (CKAN "datastore_search" of resource
// 053cea08-09bc-40ec-8f7a-156f0677aff3), which AddEditCarForm asks for a plate's maker, model,
// year and colour. Serves GET /api/action/datastore_search and /api/3/action/datastore_search
// with resource_id, q (full-text: a record matches when one of its values, or one word of it,
// equals q) and limit, answering in CKAN's shape {"success":true,"result":{"records":[...]}}
// from the records in vehicles.json beside the program (or the file given as second argument).
// Usage: mono VehicleRegistry.exe <port> [vehicles.json]   (listens on 127.0.0.1 only)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

internal static class Program
{
    private const string ResourceId = "053cea08-09bc-40ec-8f7a-156f0677aff3";

    private static int Main(string[] args)
    {
        if (args.Length < 1 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: mono VehicleRegistry.exe <port> [vehicles.json]");
            return 2;
        }
        string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vehicles.json");
        JArray vehicles = JArray.Parse(File.ReadAllText(dataFile, Encoding.UTF8));
        for (int i = 0; i < vehicles.Count; i++)
        {
            vehicles[i]["_id"] = i + 1;
        }

        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Console.WriteLine($"vehicle registry stand-in: {vehicles.Count} vehicles on http://127.0.0.1:{port}/");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                Answer(context, vehicles);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("request failed: " + e.Message);
            }
        }
    }

    private static void Answer(HttpListenerContext context, JArray vehicles)
    {
        var request = context.Request;
        string path = request.Url.AbsolutePath.TrimEnd('/');
        var query = System.Web.HttpUtility.ParseQueryString(request.Url.Query);
        Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery}");

        if (path != "/api/action/datastore_search" && path != "/api/3/action/datastore_search")
        {
            Reply(context, 404, new JObject { ["success"] = false, ["error"] = new JObject { ["message"] = "Not found", ["__type"] = "Not Found Error" } });
            return;
        }
        if (query["resource_id"] != ResourceId)
        {
            Reply(context, 404, new JObject
            {
                ["success"] = false,
                ["error"] = new JObject { ["message"] = "Not found: Resource \"" + query["resource_id"] + "\" was not found.", ["__type"] = "Not Found Error" }
            });
            return;
        }

        string q = (query["q"] ?? "").Trim();
        int limit = int.TryParse(query["limit"], out int l) ? l : 100;
        List<JToken> matches = vehicles.Where(v => q == "" || Matches((JObject)v, q)).ToList();

        var fields = new JArray();
        foreach (var name in vehicles.OfType<JObject>().SelectMany(v => v.Properties().Select(p => p.Name)).Distinct())
        {
            fields.Add(new JObject { ["id"] = name, ["type"] = name == "_id" ? "int" : "text" });
        }
        Reply(context, 200, new JObject
        {
            ["help"] = $"http://127.0.0.1:{request.Url.Port}/api/3/action/help_show?name=datastore_search",
            ["success"] = true,
            ["result"] = new JObject
            {
                ["include_total"] = true,
                ["resource_id"] = ResourceId,
                ["fields"] = fields,
                ["q"] = q,
                ["records_format"] = "objects",
                ["records"] = new JArray(matches.Take(limit)),
                ["limit"] = limit,
                ["total"] = matches.Count
            }
        });
    }

    private static bool Matches(JObject vehicle, string q)
    {
        foreach (var property in vehicle.Properties())
        {
            string value = property.Value.ToString();
            if (string.Equals(value, q, StringComparison.OrdinalIgnoreCase) ||
                value.Split(' ').Any(word => string.Equals(word, q, StringComparison.OrdinalIgnoreCase)))
            {
                return true;
            }
        }
        return false;
    }

    private static void Reply(HttpListenerContext context, int status, JObject body)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.OutputStream.Close();
    }
}

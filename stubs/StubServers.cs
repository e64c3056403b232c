// Stand-ins, for this machine only, of the two servers the program talks to; they are not the
// real servers. ../shared/HOSTS.md gives the wire format they speak.
// - The iiko server on http://localhost:9080/: auth, logout and the OLAP v2 SALES report, computed
//   for each request from the sale lines of a JSON file read at start.
// - The loyalty service on http://localhost:9090/: POST /efood/efoodpayment takes one transaction,
//   prints it and answers a summary of it.
// Start: mono Stubs.exe SALES.json
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public static class StubServers
    {
        private static readonly Uri _iikoHost = new Uri("http://localhost:9080/");
        private static readonly Uri _loyaltyHost = new Uri("http://localhost:9090/");
        // The stand-ins' own accounts. src/App.config holds the SHA-1 of the iiko password and the
        // base64 of the loyalty "user:password".
        private const string IikoLogin = "admin";
        private const string IikoPassword = "resto-stub";
        private const string LoyaltyCredentials = "efood:efood-stub";
        private static readonly JsonSerializerSettings _jsonSettings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        private static readonly HashSet<string> _keys = new HashSet<string>();
        private static JArray _saleLines;

        /// <summary>
        /// The transactions the loyalty stand-in took, in the order they came.
        /// </summary>
        public static readonly List<JObject> Received = new List<JObject>();

        static void Main(string[] args)
        {
            var salesPath = args.Length > 0 ? args[0] : "sales.json";
            Start(salesPath);
            Console.WriteLine("iiko stand-in on {0}, loyalty stand-in on {1}, sale lines from {2}", _iikoHost, _loyaltyHost, salesPath);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(string salesPath)
        {
            _saleLines = JsonConvert.DeserializeObject<JArray>(File.ReadAllText(salesPath), _jsonSettings);
            var listener = new HttpListener();
            listener.Prefixes.Add(_iikoHost.ToString());
            listener.Prefixes.Add(_loyaltyHost.ToString());
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Handle(listener.GetContext());
                }
            }) { IsBackground = true }.Start();
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            int status;
            string answer;
            try
            {
                (status, answer) = request.Url.Port == _loyaltyHost.Port ? Loyalty(request, body) : Iiko(request, body);
            }
            catch (Exception ex) when (ex is JsonException || ex is InvalidCastException || ex is FormatException || ex is ArgumentException || ex is NullReferenceException)
            {
                (status, answer) = (400, "Bad request: " + ex.Message);
            }
            var bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static (int, string) Iiko(HttpListenerRequest request, string body)
        {
            var key = request.QueryString["key"];
            switch (request.Url.AbsolutePath)
            {
                case "/resto/api/auth":
                    if (request.QueryString["login"] != IikoLogin || !string.Equals(request.QueryString["pass"], Sha1(IikoPassword), StringComparison.OrdinalIgnoreCase))
                    {
                        return (401, "Wrong login or password");
                    }
                    key = Guid.NewGuid().ToString();
                    _keys.Add(key);
                    return (200, key);
                case "/resto/api/logout":
                    _keys.Remove(key);
                    return (200, "");
                case "/resto/api/v2/reports/olap":
                    if (key == null || !_keys.Contains(key))
                    {
                        return (401, "Unknown or expired key");
                    }
                    return (200, Report(JsonConvert.DeserializeObject<JObject>(body, _jsonSettings)).ToString());
                default:
                    return (404, "Not found");
            }
        }

        /// <summary>
        /// The sale lines that pass every filter, grouped by groupByRowFields, with the
        /// aggregateFields summed over each group. Rows come in the order of their first line.
        /// </summary>
        private static JObject Report(JObject request)
        {
            var groupFields = request["groupByRowFields"].ToObject<List<string>>();
            var sumFields = request["aggregateFields"].ToObject<List<string>>();
            var filters = ((JObject)request["filters"]).Properties().ToList();
            var rows = new Dictionary<string, JObject>();
            var data = new JArray();
            foreach (JObject line in _saleLines)
            {
                if (!filters.All(filter => Passes(Value(line, filter.Name), (JObject)filter.Value)))
                {
                    continue;
                }
                var groupKey = string.Join("\n", groupFields.Select(field => Value(line, field)?.ToString(Formatting.None)));
                if (!rows.TryGetValue(groupKey, out var row))
                {
                    row = new JObject();
                    groupFields.ForEach(field => row[field] = Value(line, field) ?? JValue.CreateNull());
                    sumFields.ForEach(field => row[field] = 0m);
                    rows.Add(groupKey, row);
                    data.Add(row);
                }
                sumFields.ForEach(field => row[field] = (decimal)row[field] + ((decimal?)Value(line, field) ?? 0m));
            }
            return new JObject { ["data"] = data };
        }

        /// <summary>
        /// A line's value of a field, null where the line has none. The order's open date is the
        /// date of its open time.
        /// </summary>
        private static JToken Value(JObject line, string field)
        {
            var value = field == "OpenDate.Typed" ? line["OpenTime"]?.ToString().Substring(0, 10) : line[field];
            return value == null || value.Type == JTokenType.Null ? null : value;
        }

        private static bool Passes(JToken value, JObject filter)
        {
            var text = value?.ToString();
            switch ((string)filter["filterType"])
            {
                case "IncludeValues":
                    return filter["values"].Any(allowed => (string)allowed == text);
                case "ExcludeValues":
                    return filter["values"].All(excluded => (string)excluded != text);
                case "DateRange":
                    if (text == null)
                    {
                        return false;
                    }
                    var at = Date(text);
                    var from = (string)filter["from"];
                    var to = (string)filter["to"];
                    var aboveLow = from == null || ((bool)filter["includeLow"] ? at >= Date(from) : at > Date(from));
                    var belowHigh = to == null || ((bool)filter["includeHigh"] ? at <= Date(to) : at < Date(to));
                    return aboveLow && belowHigh;
                default:
                    throw new FormatException("Unknown filterType " + filter["filterType"]);
            }
        }

        private static DateTime Date(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        private static (int, string) Loyalty(HttpListenerRequest request, string body)
        {
            if (request.Url.AbsolutePath != "/efood/efoodpayment" || request.HttpMethod != "POST")
            {
                return (404, "{\"error\":\"Not found\"}");
            }
            if (request.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(LoyaltyCredentials)))
            {
                return (401, "{\"error\":\"Unauthorized\"}");
            }
            var transaction = JsonConvert.DeserializeObject<JObject>(body, _jsonSettings);
            if (transaction == null || transaction["basket_id"]?.Type != JTokenType.String || !(transaction["item"] is JArray items) || !(transaction["payment"] is JArray payments))
            {
                return (400, "{\"error\":\"Not a transaction\"}");
            }
            Console.WriteLine(transaction.ToString());
            Received.Add(transaction);
            var answer = new JObject
            {
                ["status"] = "ACCEPTED",
                ["basket_id"] = transaction["basket_id"],
                ["items"] = items.Count,
                ["paid"] = payments.Sum(payment => (int)payment["payment_amount"]),
            };
            return (200, answer.ToString(Formatting.None));
        }

        private static string Sha1(string text)
        {
            using (var sha1 = SHA1.Create())
            {
                return string.Concat(sha1.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }
    }
}

/*
 * Starts a Windows Forms app and holds static HTTP helpers for two servers: a report server
 * reached through login, OLAP report and logout calls, and a payment host that takes JSON payment
 * posts. A session runs in order: ServerAuthRequest stores the key in _apiKey and returns it, the
 * caller passes that key to IikoOlapResponse, and ServerLogOutRequest clears _apiKey. The request
 * builders write the JSON body before returning, so callers only need GetResponse. Each call logs
 * its traffic to the console. Failures are handled differently: login rethrows, the report call
 * returns null, logout swallows the error, and a payment returns false.
 */
using BeOpen.Front.Plugins.ToshibaLoyalty;
using BeOpen.Front.Plugins.ToshibaLoyalty.WebApiClient;
using BeOpen.Front.Plugins.ToshibaLoyalty.WebApiClient.Dto;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ToshibaSalesExternal.Dto;
namespace ToshibaSalesExternal
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment, because COM-based features such as
        /// dialogs and the clipboard depend on it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the form closes, so the application lives exactly as long as this form.
            Application.Run(new ToshibaSalesExternalInterface());
        }
    }

    /// <summary>
    /// Static readonly fields are read from config on the first use of the class. A malformed host
    /// value then surfaces as a TypeInitializationException on that first use.
    /// </summary>
    class ApiClientExport
    {
        private static readonly Uri _iikoServerEndpoint = new Uri(Properties.config.Default.iikoHost);
        private static readonly Uri _toshibaHost = new Uri(Properties.config.Default.toshibaHost);
        private static readonly string _login = Properties.config.Default.iikoLogin;
        private static readonly string _pass = Properties.config.Default.iikoPassword;
        private static readonly string _toshibaCredentials = Properties.config.Default.toshibaCredentials;
        /// <summary>
        /// Session key shared by all calls. It is set by login and cleared only by a successful
        /// logout.
        /// </summary>
        private static string _apiKey = null;

        private static HttpWebRequest IikoApiGETRequest(string requestPath, string method, object parameters = null)
        {
            var destinationUri = new Uri(_iikoServerEndpoint, requestPath);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(destinationUri);
            webRequest.Method = method;
            return webRequest;
        }

        /// <summary>
        /// Headers are logged before ContentType is set, so the content type does not appear in the
        /// log.
        /// </summary>
        public static HttpWebRequest IikoApiPOSTRequest(string destinationUrl, object olapRequest)
        {
            var destinationUri = new Uri(_iikoServerEndpoint, destinationUrl);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(destinationUri);
            Console.WriteLine("-----POST REQUEST----");
            // GetLeftPart(Path) drops the query string, so the session key in "?key=" is not
            // printed.
            Console.WriteLine(string.Format("Uri: {0}", destinationUri.GetLeftPart(UriPartial.Path)));
            webRequest.Method = "POST";
            Console.WriteLine("--------HEADERS------");
            foreach (var key in webRequest.Headers.AllKeys)
            {
                Console.WriteLine(key + ": " + webRequest.Headers.Get(key));
            }
            Console.WriteLine("---------------------");
            webRequest.ContentType = "application/json";
            string json = JsonConvert.SerializeObject(olapRequest);
            Byte[] byteArray = Encoding.UTF8.GetBytes(json);
            Console.WriteLine("---------BODY--------");
            Console.WriteLine(json);
            // Writing the body here means the returned request is ready for GetResponse. Callers
            // must not change headers after this point.
            using (Stream dataStream = webRequest.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
            }
            Console.WriteLine("---------------------");
            return webRequest;
        }

        /// <summary>
        /// Login and password are escaped so that characters such as "&amp;" or "=" cannot split
        /// the query string.
        /// </summary>
        public static string ServerAuthRequest()
        {
            //GET /resto/api/auth?login={login}&pass={pass}
            string destinationUrl = "/resto/api/auth?login=" + Uri.EscapeDataString(_login) + "&pass=" + Uri.EscapeDataString(_pass);
            try
            {
                var webRequest = IikoApiGETRequest(destinationUrl, "GET");
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                // The plain response body is taken as the key first. Any cookies below replace it.
                _apiKey = streamReader.ReadToEnd();
                Console.WriteLine("-------RESPONSE------");
                Console.WriteLine("<access key received>");
                Console.WriteLine("---------------------");
                // Each cookie overwrites _apiKey, so with several cookies the last one's value
                // becomes the key.
                foreach (Cookie cookie in response.Cookies)
                {
                    _apiKey = cookie.Value;
                }
                // A response that is not closed keeps its connection, and the next requests wait
                // for one.
                response.Close();
                return _apiKey;
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    StreamReader streamReader = new StreamReader(ex.Response.GetResponseStream());
                    streamReader.ReadToEnd();
                    ex.Response.Close();
                }
                // Rethrows as a plain Exception that carries only the message. The status code and
                // body are lost, and callers cannot catch WebException here.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The key is appended unescaped. Only WebException is caught, so a body that fails to
        /// deserialize still throws to the caller.
        /// </summary>
        public static OlapResponse IikoOlapResponse(string key, object olapRequest)
        {
            //   POST /resto/api/v2/reports/olap?key={key}

            string destinationUrl = "resto/api/v2/reports/olap?key=" + key;
            try
            {
                var webRequest = IikoApiPOSTRequest(destinationUrl, olapRequest);
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                var responseString = streamReader.ReadToEnd();
                response.Close();
                // Parsing happens after Close, which is fine because the whole body has already
                // been read into responseString.
                OlapResponse result = JsonConvert.DeserializeObject<OlapResponse>(responseString);
                Console.WriteLine("-------RESPONSE------");
                Console.WriteLine(responseString);
                Console.WriteLine("---------------------");
                return result;
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    StreamReader streamReader = new StreamReader(ex.Response.GetResponseStream());
                    string errorText = streamReader.ReadToEnd();
                    ex.Response.Close();
                    Console.WriteLine("-------EX RESPONSE------");
                    Console.WriteLine(errorText);
                    Console.WriteLine("---------------------");
                }
                // Null means the HTTP call failed. Callers must check for it before using the
                // report.
                return null;
            }

        }

        /// <summary>
        /// _apiKey is cleared only after GetResponse succeeds. On an error status or network
        /// failure the key stays set, and the error is not reported to the caller.
        /// </summary>
        public static void ServerLogOutRequest(string key)
        {
            string destinationUrl = "/resto/api/logout?key=" + key;
            try
            {
                var webRequest = IikoApiGETRequest(destinationUrl, "GET");
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                _apiKey = null;
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                streamReader.ReadToEnd();
                response.Close();
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    StreamReader streamReader = new StreamReader(ex.Response.GetResponseStream());
                    streamReader.ReadToEnd();
                    ex.Response.Close();
                }
            }

        }

        /// <summary>
        /// Builds an authenticated POST to the payment host. Unlike the report POST, the full URI
        /// including any query is logged.
        /// </summary>
        public static HttpWebRequest PostRequest(object parameters, string requestPath)
        {
            var destinationUri = new Uri(_toshibaHost, requestPath);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(destinationUri);
            Console.WriteLine("-----POST REQUEST----");
            Console.WriteLine(string.Format("Uri: {0}", destinationUri));
            webRequest.Method = "POST";
            // The configured credentials string is sent as-is after "Basic ", so it must already
            // be in the encoded user:password form.
            webRequest.Headers.Add(HttpRequestHeader.Authorization, "Basic " + _toshibaCredentials);
            Console.WriteLine("--------HEADERS------");
            foreach (var key in webRequest.Headers.AllKeys)
            {
                // The Authorization value is masked so the credentials never reach the console.
                var value = string.Equals(key, "Authorization", StringComparison.OrdinalIgnoreCase) ? "***" : webRequest.Headers.Get(key);
                Console.WriteLine(key + ": " + value);
            }
            Console.WriteLine("---------------------");
            // 60000 ms = 60 seconds. This timeout applies to GetRequestStream and GetResponse.
            webRequest.Timeout = 60000;
            webRequest.ContentType = "application/json";
            string json = JsonConvert.SerializeObject(parameters);
            Byte[] byteArray = Encoding.UTF8.GetBytes(json);
            Console.WriteLine("---------BODY--------");
            Console.WriteLine(json);
            using (Stream dataStream = webRequest.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
            }
            Console.WriteLine("---------------------");
            return webRequest;
        }

        /// <summary>
        /// orderNum is used only in the error message. When it is null, the message shows an empty
        /// order number. Returns false when the transaction was not taken.
        /// </summary>
        public static bool ToshibaRequest(ApiPaymentRequest parameters, int? orderNum = null)
        {
            try
            {
                // GetResponse throws WebException on 4xx/5xx statuses, so reaching the next line
                // means the host answered with a success status.
                var webresponse = (HttpWebResponse)PostRequest(parameters, "/efood/efoodpayment").GetResponse();
                var response = new StreamReader(webresponse.GetResponseStream()).ReadToEnd();
                webresponse.Close();
                Console.WriteLine("-------RESPONSE------");
                Console.WriteLine(response);
                Console.WriteLine("---------------------");
                // A body that is not valid JSON makes this throw a non-WebException, which escapes
                // the method instead of returning false.
                var responseContent = JsonConvert.DeserializeObject<ApiResponse>(response);
                return true;
            }
            catch (WebException ex)
            {
                Console.WriteLine(string.Format("Got Error while sending order {0}. Error: {1}", orderNum, ex.Message));
                if (ex.Response != null)
                {
                    var response = new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
                    ex.Response.Close();
                    Console.WriteLine("-------RESPONSE------");
                    Console.WriteLine(response);
                    Console.WriteLine("---------------------");
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a four-character number for non-negative input: short values are left-padded
        /// with zeros and long ones keep only their last four digits. For example, 7 gives "0007"
        /// and 123456 gives "3456".
        /// </summary>
        private static string GenerateChequeNumber(int number)
        {
            var stringNumber = number.ToString();
            if (stringNumber.Length <= 4)
            {
                var result = string.Empty;
                // Adds 4 - length zeros; for "42" that is two zeros, giving "0042".
                for(int i = 4 - stringNumber.Length; i > 0; i--)
                {
                    result += "0";
                }
                result += stringNumber;
                return result;
            }
            else
                return stringNumber.Substring(stringNumber.Length - 4, 4);
        }
    }
}

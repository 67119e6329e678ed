// Stand-in for the CRM web service behind zaldelixCustomInterfaceSoap: SOAP 1.1 over HTTP with HttpListener.
// It keeps customers by licence in memory, the _3D operations apart from the others, and accepts only
// the CRM account it was started with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace ZaldelixCustomService
{
    public class CustomService
    {
        public const string Done = "OK";
        public const string NotFound = "NOT_FOUND";
        public const string AlreadyThere = "EXISTS";
        public const string Refused = "DENIED";

        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "http://tempuri.org/";

        private static readonly string[] Operations =
        {
            "searchCustom", "saveCustom", "saveCustomDongle", "saveCustomChina", "saveCustomDongleChina",
            "UpdateCustom", "UpdateCustomDongle", "UpdateCustomChina", "UpdateCustomDongleChina",
            "saveCustom_3D", "saveCustomDongle_3D", "saveCustomChina_3D", "saveCustomDongleChina_3D"
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly string account;
        private readonly string password;
        private readonly Dictionary<string, Dictionary<string, string>> customers = new Dictionary<string, Dictionary<string, string>>();
        private readonly Dictionary<string, Dictionary<string, string>> customers3D = new Dictionary<string, Dictionary<string, string>>();

        public CustomService(string prefix, string account, string password)
        {
            listener.Prefixes.Add(prefix);
            this.account = account;
            this.password = password;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            using (Stream input = context.Request.InputStream)
            {
                request.Load(input);
            }
            XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
            names.AddNamespace("soap", SoapNamespace);
            XmlElement operation = request.SelectSingleNode("/soap:Envelope/soap:Body/*", names) as XmlElement;

            string reply;
            if (operation == null || operation.NamespaceURI != ServiceNamespace || !Operations.Contains(operation.LocalName))
            {
                context.Response.StatusCode = 500;
                reply = Envelope(writer =>
                {
                    writer.WriteStartElement("soap", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "soap:Client");
                    writer.WriteElementString("faultstring", "Unknown operation");
                    writer.WriteEndElement();
                });
            }
            else
            {
                Dictionary<string, string> fields = new Dictionary<string, string>();
                foreach (XmlElement field in operation.ChildNodes.OfType<XmlElement>())
                {
                    fields[field.LocalName] = field.InnerText;
                }
                string result;
                lock (customers)
                {
                    result = Call(operation.LocalName, fields);
                }
                reply = Envelope(writer =>
                {
                    writer.WriteStartElement(operation.LocalName + "Response", ServiceNamespace);
                    writer.WriteElementString(operation.LocalName + "Result", ServiceNamespace, result);
                    writer.WriteEndElement();
                });
            }

            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static string Envelope(Action<XmlWriter> writeBody)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        /// <summary>
        /// Carries out one operation on the stored customers; searchCustom answers the customer's fields as name=value pairs.
        /// </summary>
        private string Call(string operation, Dictionary<string, string> fields)
        {
            string crmAccount, crmPsw, license;
            fields.TryGetValue("crmAccount", out crmAccount);
            fields.TryGetValue("crmPsw", out crmPsw);
            if (crmAccount != account || crmPsw != password)
            {
                return Refused;
            }
            fields.Remove("crmAccount");
            fields.Remove("crmPsw");
            fields.TryGetValue("license", out license);
            license = license ?? "";

            Dictionary<string, Dictionary<string, string>> store = operation.EndsWith("_3D") ? customers3D : customers;
            Dictionary<string, string> customer;
            bool known = store.TryGetValue(license, out customer);

            if (operation == "searchCustom")
            {
                return known ? string.Join(";", customer.Select(field => field.Key + "=" + field.Value)) : NotFound;
            }
            if (operation.StartsWith("save"))
            {
                if (known)
                {
                    return AlreadyThere;
                }
                store[license] = fields;
                return Done;
            }
            if (!known)
            {
                return NotFound;
            }
            foreach (KeyValuePair<string, string> field in fields)
            {
                customer[field.Key] = field.Value;
            }
            return Done;
        }
    }
}

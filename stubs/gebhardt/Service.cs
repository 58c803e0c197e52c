// Stand-in for the fan selection web service (proselecta2_webservice.exe) that gebhardt.cs starts
// and calls through VentilatorPortClient. It answers the Blackbox operation over SOAP on 127.0.0.1
// with a selection of plug fans computed from the request: each fan of the size range (or the
// single fan asked for) is run by the fan laws to the requested flow and pressure; fans that
// cannot reach the point with the requested speed reserve are left out (the list may be empty).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Xml;
using System.Threading;
using AirCon.IxmeVan;

namespace ProSelectaStandIn
{
    public class Ventilator : VentilatorPort
    {
        /// <summary>Motor variants: nominal speed rpm and rated power kW.</summary>
        private static readonly Dictionary<string, double[]> Motors = new Dictionary<string, double[]>
        {
            { "IG", new[] { 3600.0, 0.75 } }, { "IR", new[] { 3200.0, 1.1 } }, { "QG", new[] { 3000.0, 1.5 } },
            { "WT", new[] { 2600.0, 2.2 } }, { "YG", new[] { 2400.0, 3.0 } },
        };

        private static readonly string[] Fans =
        {
            "RLM E6-2528-BI-IG-M", "RLM E6-2831-BI-IG-M", "RLM E6-2831-BI-IR-M", "RLM E6-3135-BI-IG-M", "RLM E6-3135-BI-QG-M",
            "RLM E6-3540-BI-QG-M", "RLM E6-3540-BI-WT-M", "RLM E6-4045-BI-QG-M", "RLM E6-4045-BI-WT-M", "RLM E6-4550-BI-WT-M",
            "RLM E6-4550-BI-YG-M", "RLM E6-5056-BI-YG-M",
        };

        public BlackboxResponse Blackbox(BlackboxRequest request)
        {
            BlackboxRequestBody r = request.Body;
            var result = new VentilatorInfo();
            foreach (string name in Fans)
            {
                string size = name.Split('-')[1];
                int sizeNumber = int.Parse(size);
                if (!string.IsNullOrEmpty(r.SINGLE_VENTI) ? name != r.SINGLE_VENTI : sizeNumber < r.BAUGROESSE_MIN || sizeNumber > r.BAUGROESSE_MAX)
                    continue;
                RESULTAT fan = Select(name, size, r.V, r.DPFA, r.RHO1 > 0 ? r.RHO1 : 1.2);
                if (fan != null && (fan.DREHZAHLRESERVE >= r.DREHZAHLRESERVE || !string.IsNullOrEmpty(r.SINGLE_VENTI)))
                    result.Add(fan);
            }
            return new BlackboxResponse(new BlackboxResponseBody { VERSION = "2.5.0", RETURNCODE = 0, PROPCODE = 0, RETVAL_STR = "OK", RESULTATE = result });
        }

        /// <summary>
        /// The wheel diameter (first two digits of the size, in cm) scales the curve at the motor's
        /// nominal speed: dp(q) = dp0 (1 - (q/qmax)^2). Null when the point is out of reach.
        /// </summary>
        private static RESULTAT Select(string name, string size, double flow, double pressure, double density)
        {
            double[] motor = Motors[name.Split('-')[3]];
            double n0 = motor[0], d = int.Parse(size.Substring(0, 2)) / 25.0;
            double dp0 = 1200 * d * d * Math.Pow(n0 / 3000, 2) * density / 1.2, qmax = 0.9 * Math.Pow(d, 3) * n0 / 3000;
            if (flow <= 0 || pressure < 0)
                return null;
            double n = n0 * Math.Sqrt(pressure / dp0 + Math.Pow(flow / qmax, 2));
            double reserve = (n0 - n) / n0 * 100;
            if (reserve < 0)
                return null;
            double x = flow / (qmax * n / n0), eta = Math.Max(0.15, 0.72 * 4 * x * (1 - x)), etaMotor = 0.9;
            double p1 = flow * pressure / eta / etaMotor / 1000;
            double outlet = 0.25 * Math.PI * Math.Pow(d * 0.25, 2), c2 = flow / outlet;
            int lw = (int)Math.Round(40 + 10 * Math.Log10(flow) + 20 * Math.Log10(Math.Max(pressure, 1)));
            int[] shape = { -4, -3, -4, -6, -9, -13, -18, -24 };
            double[] aWeight = { -26.2, -16.1, -8.6, -3.2, 0, 1.2, 1.0, -1.1 };
            Func<int, int> lwa = offset => (int)Math.Round(10 * Math.Log10(shape.Select((s, i) => Math.Pow(10, (lw + offset + s + aWeight[i]) / 10)).Sum()));
            return new RESULTAT
            {
                TYP = "RLM", BAUGROESSE = size, AUSFUEHRUNG = "E6", BEZEICHNUNG = name, PREIS = "0", PREISART = "-",
                V = flow, DPFA_X = pressure, DPT_X = pressure + density / 2 * c2 * c2, PD2 = density / 2 * c2 * c2,
                ETA_FA = eta * 100, ETA_T = eta * etaMotor * 100, SFP = p1 * 1000 / flow, DREHZAHL = Math.Round(n), DREHZAHLRESERVE = Math.Round(reserve, 1),
                PW = flow * pressure / eta / 1000, P1S = p1, U2 = Math.PI * d * 0.25 * n / 60, C2 = c2, MAX_PM = motor[1], T_MIN = -20, T_MAX = 40,
                LWA_DRUCK = lwa(0), LWA_SAUG = lwa(-3), LW_DRUCK_INDEX = lw, LW_SAUG_INDEX = lw - 3,
                LWOKT_DRUCK_63 = lw + shape[0], LWOKT_DRUCK_125 = lw + shape[1], LWOKT_DRUCK_250 = lw + shape[2], LWOKT_DRUCK_500 = lw + shape[3],
                LWOKT_DRUCK_1000 = lw + shape[4], LWOKT_DRUCK_2000 = lw + shape[5], LWOKT_DRUCK_4000 = lw + shape[6], LWOKT_DRUCK_8000 = lw + shape[7],
                LWOKT_SAUG_63 = lw - 3 + shape[0], LWOKT_SAUG_125 = lw - 3 + shape[1], LWOKT_SAUG_250 = lw - 3 + shape[2], LWOKT_SAUG_500 = lw - 3 + shape[3],
                LWOKT_SAUG_1000 = lw - 3 + shape[4], LWOKT_SAUG_2000 = lw - 3 + shape[5], LWOKT_SAUG_4000 = lw - 3 + shape[6], LWOKT_SAUG_8000 = lw - 3 + shape[7],
                MASSE_VENTI = 10 + 12 * d * d, NV_MAX = (int)n0, D_WELLE = 24,
                MOTOR = new MotorInfo
                {
                    NENNLEISTUNG = motor[1].ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                    NENNDREHZAHL = n0.ToString("0", System.Globalization.CultureInfo.InvariantCulture),
                    NENNSTROM = (motor[1] * 1000 / (Math.Sqrt(3) * 400 * 0.85)).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture),
                },
            };
        }
    }

    /// <summary>
    /// Answers SOAP 1.1 requests on HttpListener and closes the connection after each answer.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["Address"].TrimEnd('/') + "/");
            try
            {
                listener.Start();
            }
            catch (Exception)
            {
                // Another instance already answers.
                return;
            }
            var service = new Ventilator();
            TypedMessageConverter requests = TypedMessageConverter.Create(typeof(BlackboxRequest), "http://localhost:8091/IxmeVan/Blackbox");
            TypedMessageConverter responses = TypedMessageConverter.Create(typeof(BlackboxResponse), "*");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Message reply;
                try
                {
                    using (XmlReader reader = XmlReader.Create(context.Request.InputStream))
                    {
                        var request = (BlackboxRequest)requests.FromMessage(Message.CreateMessage(reader, int.MaxValue, MessageVersion.Soap11));
                        reply = responses.ToMessage(service.Blackbox(request), MessageVersion.Soap11);
                    }
                }
                catch (Exception e)
                {
                    reply = Message.CreateMessage(MessageVersion.Soap11, MessageFault.CreateFault(FaultCode.CreateSenderFaultCode("Client", ""), e.Message), "*");
                    context.Response.StatusCode = 500;
                }
                var body = new System.IO.MemoryStream();
                using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    reply.WriteMessage(writer);
                context.Response.KeepAlive = false;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.Close(body.ToArray(), false);
            }
        }
    }
}

// Stand-in for the company's SOAP web service (service1.asmx on the company's IIS), the other end of the
// program's web reference TorbeLix.WS.Service1. SOAP 1.1, document/literal wrapped, namespace
// http://tempuri.org/: POST to any path ending in service1.asmx, the method is the element inside
// soap:Body, each parameter a child element of it. The answer is
// <METHODResponse><METHODResult>...</METHODResult></METHODResponse>; an error is a soap:Fault with 500.
// The service works on the company's database, the catalog named by the first active row of
// NORVELIA.SIRKETLER (ORNEK), and on that company's ERP database as NORVELIA.TICARISISTEM names it
// (catalog VERITABANI, tables SIRKETADI[CALISMADONEMI]NAME, e.g. LG_001_01STLINE in LOGODB).
//   baglantiTesti                         true
//   kontrolluAktar(anahtar, sql, tablo, id, evrakSeri, evrakSira, plasiyerKodu)
//                                         runs sql (the INSERT of one row into the staging table tablo) on
//                                         the company database and answers true; a row of tablo already
//                                         sent (same TERMINALID = id, PLASIYERKODU, EVRAKSERI, EVRAKSIRA[NO])
//                                         is not inserted again, the answer is true as well
//   logoDepodakiMiktar(db, sirketDonemi, calismaDonemi, depoKodu, stokKodu)
//                                         stock of an item in an ERP warehouse (NR or NAME = depoKodu) from
//                                         the ERP's stock lines: waybill/invoice TRCODE 1-4 in, others out
//   logodaSeriVarmi(stokKodu, seriNo)     true when the ERP holds that serial/lot number for the item
//   logoSevkiyazIzleme / logoTeslimEdeceklerim(baslangic, bitis, durumu, plasiyerKodu)
//                                         shipments of SEVKIYATIZLEME dated between the two days with
//                                         ACIK = durumu (0 to load, 1 loaded, 2 delivered), the customer's
//                                         title (UNVAN) from the ERP's customer cards; the deliveries list
//                                         only those loaded by plasiyerKodu (HAZIRLAYANTERMINAL)
//   teslimatMesajiGonder(anahtar, musteriKodu, mesaj)
//                                         the message to the customer is written to the server's log; true
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace TorbeLix.Server
{
    internal sealed class SoapService : IEndpoint
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://tempuri.org/";

        public bool Accepts(HttpListenerRequest request)
        {
            return Http.PathEndsWith(request, "service1.asmx");
        }

        public void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod != "POST")
            {
                Http.Reply(context, 200, "text/plain", "Service1 (stand-in)\n");
                return;
            }
            string method = "?";
            try
            {
                XmlDocument envelope = new XmlDocument();
                envelope.LoadXml(Http.ReadBody(request));
                XmlNamespaceManager ns = new XmlNamespaceManager(envelope.NameTable);
                ns.AddNamespace("soap", SoapNs);
                XmlElement call = null;
                XmlNode body = envelope.SelectSingleNode("/soap:Envelope/soap:Body", ns);
                if (body != null)
                {
                    foreach (XmlNode node in body.ChildNodes)
                    {
                        if (node is XmlElement) { call = (XmlElement)node; break; }
                    }
                }
                if (call == null)
                    throw new ArgumentException("No method in the SOAP body.");
                method = call.LocalName;
                Dictionary<string, string> args = new Dictionary<string, string>(StringComparer.Ordinal);
                foreach (XmlNode node in call.ChildNodes)
                {
                    if (node is XmlElement) args[node.LocalName] = node.InnerText;
                }

                object result = Call(method, args);
                Log(method, args, "ok");
                Http.Reply(context, 200, "text/xml; charset=utf-8", Answer(method, result));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("soap " + method + ": ERROR " + ex.Message);
                Http.Reply(context, 500, "text/xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs +
                                                   "\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>" +
                                                   System.Security.SecurityElement.Escape(ex.Message) + "</faultstring><detail /></soap:Fault></soap:Body></soap:Envelope>");
            }
        }

        /// <summary>The method's answer: a bool, a float or a DataSet.</summary>
        private static object Call(string method, Dictionary<string, string> a)
        {
            switch (method)
            {
                case "baglantiTesti":
                    return true;
                case "kontrolluAktar":
                    return KontrolluAktar(Arg(a, "sql"), Arg(a, "tablo"), Arg(a, "id"), Arg(a, "evrakSeri"), Arg(a, "evrakSira"), Arg(a, "plasiyerKodu"));
                case "logoDepodakiMiktar":
                    return DepodakiMiktar(Arg(a, "db"), Arg(a, "sirketDonemi"), Arg(a, "calismaDonemi"), Arg(a, "depoKodu"), Arg(a, "stokKodu"));
                case "logodaSeriVarmi":
                    return SeriVarmi(Arg(a, "stokKodu"), Arg(a, "seriNo"));
                case "logoSevkiyazIzleme":
                    return Sevkiyatlar(Date(Arg(a, "baslangic")), Date(Arg(a, "bitis")), Arg(a, "durumu"), "");
                case "logoTeslimEdeceklerim":
                    return Sevkiyatlar(Date(Arg(a, "baslangic")), Date(Arg(a, "bitis")), Arg(a, "durumu"), Arg(a, "plasiyerKodu"));
                case "teslimatMesajiGonder":
                    Console.Error.WriteLine("soap teslimatMesajiGonder: to " + Arg(a, "musteriKodu") + ": " + Arg(a, "mesaj"));
                    return true;
                default:
                    throw new ArgumentException("Unknown method " + method + ".");
            }
        }

        // ---------------------------------------------------------------- the methods

        private static bool KontrolluAktar(string sql, string tablo, string id, string evrakSeri, string evrakSira, string plasiyerKodu)
        {
            string sirket = SirketKatalogu();
            List<string> kolonlar = Kolonlar(sirket, Ad(tablo));
            if (kolonlar.Contains("TERMINALID") && kolonlar.Contains("PLASIYERKODU") && kolonlar.Contains("EVRAKSERI"))
            {
                string sira = kolonlar.Contains("EVRAKSIRA") ? "EVRAKSIRA" : kolonlar.Contains("EVRAKSIRANO") ? "EVRAKSIRANO" : null;
                if (sira != null)
                {
                    DataTable varmi = Query(sirket, "SELECT COUNT(*) FROM " + tablo + " WHERE TERMINALID=@p0 AND PLASIYERKODU=@p1 AND EVRAKSERI=@p2 AND " + sira + "=@p3",
                                            id, plasiyerKodu, evrakSeri, evrakSira);
                    if (Convert.ToInt32(varmi.Rows[0][0], CultureInfo.InvariantCulture) > 0)
                        return true;
                }
            }
            RdaAgent.Submit("Initial Catalog=" + sirket, sql);
            return true;
        }

        private static float DepodakiMiktar(string db, string sirketDonemi, string calismaDonemi, string depoKodu, string stokKodu)
        {
            string firma = Ad(sirketDonemi), donem = firma + Ad(calismaDonemi);
            DataTable satirlar = Query(db,
                "SELECT L.AMOUNT, COALESCE(F.TRCODE, I.TRCODE, 0) AS TRCODE FROM " + donem + "STLINE L" +
                " INNER JOIN " + firma + "ITEMS S ON S.LOGICALREF=L.STOCKREF" +
                " LEFT JOIN " + donem + "STFICHE F ON F.LOGICALREF=L.STFICHEREF" +
                " LEFT JOIN " + donem + "INVOICE I ON I.LOGICALREF=L.INVOICEREF" +
                " WHERE S.CODE=@p0 AND L.LINETYPE=0 AND L.SOURCEINDEX IN (SELECT NR FROM L_CAPIWHOUSE WHERE CAST(NR AS NVARCHAR(10))=@p1 OR NAME=@p1)",
                stokKodu, depoKodu);
            double miktar = 0;
            foreach (DataRow satir in satirlar.Rows)
            {
                int trcode = Convert.ToInt32(satir["TRCODE"], CultureInfo.InvariantCulture);
                double amount = Convert.ToDouble(satir["AMOUNT"], CultureInfo.InvariantCulture);
                miktar += trcode >= 1 && trcode <= 4 ? amount : -amount;
            }
            return (float)miktar;
        }

        private static bool SeriVarmi(string stokKodu, string seriNo)
        {
            string[] erp = Erp();
            DataTable varmi = Query(erp[0],
                "SELECT COUNT(*) FROM " + erp[1] + erp[2] + "SERILOTN N INNER JOIN " + erp[1] + "ITEMS S ON S.LOGICALREF=N.ITEMREF WHERE S.CODE=@p0 AND N.CODE=@p1",
                stokKodu, seriNo);
            return Convert.ToInt32(varmi.Rows[0][0], CultureInfo.InvariantCulture) > 0;
        }

        private static DataSet Sevkiyatlar(DateTime baslangic, DateTime bitis, string durumu, string plasiyerKodu)
        {
            DataTable tablo = Query(SirketKatalogu(),
                "SELECT ID,MUSTERIKODU,'' AS UNVAN,KOLISAYISI,EVRAKSERI,EVRAKSIRA,FATURAEVRAKSERI,FATURAEVRAKSIRA,ADRESNO,ADRESKODU FROM SEVKIYATIZLEME" +
                " WHERE TARIH>=@p0 AND TARIH<@p1 AND ACIK=@p2 AND (@p3='' OR HAZIRLAYANTERMINAL=@p3) ORDER BY ID",
                baslangic.Date, bitis.Date.AddDays(1), int.Parse(durumu, CultureInfo.InvariantCulture), plasiyerKodu);
            string[] erp = Erp();
            foreach (DataRow satir in tablo.Rows)
            {
                DataTable kart = Query(erp[0], "SELECT DEFINITION_ FROM " + erp[1] + "CLCARD WHERE CODE=@p0", satir["MUSTERIKODU"]);
                if (kart.Rows.Count > 0) satir["UNVAN"] = kart.Rows[0][0];
            }
            tablo.TableName = "Table";
            DataSet ds = new DataSet("NewDataSet");
            ds.Tables.Add(tablo);
            ds.AcceptChanges();
            return ds;
        }

        // ---------------------------------------------------------------- the server's databases

        /// <summary>The catalog of the company the service works for (NORVELIA.SIRKETLER).</summary>
        private static string SirketKatalogu()
        {
            DataTable sirket = Query("NORVELIA", "SELECT TOP (1) SIRKETADI FROM SIRKETLER WHERE AKTIF=1 ORDER BY ID");
            if (sirket.Rows.Count == 0)
                throw new InvalidOperationException("No active company in NORVELIA.SIRKETLER.");
            return sirket.Rows[0][0].ToString();
        }

        /// <summary>The company's ERP: catalog, firm prefix and period prefix (NORVELIA.TICARISISTEM).</summary>
        private static string[] Erp()
        {
            DataTable erp = Query("NORVELIA", "SELECT VERITABANI,SIRKETADI,CALISMADONEMI FROM TICARISISTEM WHERE NORVELIASIRKETADI=@p0", SirketKatalogu());
            if (erp.Rows.Count == 0)
                throw new InvalidOperationException("The company has no ERP in NORVELIA.TICARISISTEM.");
            return new string[] { erp.Rows[0][0].ToString(), Ad(erp.Rows[0][1].ToString()), Ad(erp.Rows[0][2].ToString()) };
        }

        private static List<string> Kolonlar(string catalog, string tablo)
        {
            List<string> kolonlar = new List<string>();
            foreach (DataRow satir in Query(catalog, "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@p0", tablo).Rows)
                kolonlar.Add(satir[0].ToString().ToUpperInvariant());
            return kolonlar;
        }

        private static DataTable Query(string catalog, string sql, params object[] values)
        {
            DataTable table = new DataTable();
            lock (Databases.Lock)
            {
                string file = Databases.FileOf("Initial Catalog=" + catalog);
                Databases.Current = file;
                try
                {
                    using (SqlCeConnection conn = new SqlCeConnection(Databases.ConnectionStringOf(file)))
                    using (SqlCeCommand command = new SqlCeCommand(sql, conn))
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                    {
                        for (int i = 0; i < values.Length; i++)
                            command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                        conn.Open();
                        adapter.Fill(table);
                    }
                }
                finally
                {
                    Databases.Current = null;
                }
            }
            return table;
        }

        // ---------------------------------------------------------------- SOAP helpers

        private static readonly Regex ad = new Regex(@"^\w*$");

        /// <summary>A table name or name part from a request, refused unless it is a plain name.</summary>
        private static string Ad(string s)
        {
            if (s == null || !ad.IsMatch(s))
                throw new ArgumentException("Not a table name: " + s);
            return s;
        }

        private static string Arg(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : "";
        }

        private static DateTime Date(string s)
        {
            return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Local);
        }

        /// <summary>The SOAP envelope of an answer; a DataSet goes as .NET's web services send it, its schema
        /// and then its rows as a diffgram.</summary>
        private static byte[] Answer(string method, object result)
        {
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("Body", SoapNs);
                writer.WriteStartElement(method + "Response", ServiceNs);
                writer.WriteStartElement(method + "Result", ServiceNs);
                if (result is DataSet)
                {
                    ((DataSet)result).WriteXmlSchema(writer);
                    ((DataSet)result).WriteXml(writer, XmlWriteMode.DiffGram);
                }
                else if (result is bool)
                {
                    writer.WriteString((bool)result ? "true" : "false");
                }
                else
                {
                    writer.WriteString(XmlConvert.ToString((float)result));
                }
                writer.WriteEndDocument();
            }
            return stream.ToArray();
        }

        private static void Log(string method, Dictionary<string, string> args, string outcome)
        {
            string s = string.Join(", ", new List<string>(args.Keys).ConvertAll(k => k + "=" + args[k]).ToArray()).Replace('\r', ' ').Replace('\n', ' ');
            if (s.Length > 160) s = s.Substring(0, 160) + "...";
            Console.Error.WriteLine("soap " + method + "(" + s + ") -> " + outcome);
        }
    }
}

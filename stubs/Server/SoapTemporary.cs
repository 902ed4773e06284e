// Stand-in for the company's SOAP web service (service1.asmx), TEMPORARY: only the methods the warehouse
// screens of frmAracYukleme call (baglantiTesti, logoSevkiyazIzleme, logoTeslimEdeceklerim,
// teslimatMesajiGonder), until the full service stand-in of the transfer work (SoapService.cs) is merged;
// then this file goes. SOAP 1.1 document/literal, namespace http://tempuri.org/, POST to a path ending in
// service1.asmx. The shipment lists are the SEVKIYATIZLEME rows of the company database (the first active
// company of NORVELIA.SIRKETLER) dated between the two days with ACIK = durumu (0 to load, 1 loaded,
// 2 delivered); the deliveries only those loaded by plasiyerKodu (HAZIRLAYANTERMINAL). A DataSet goes as
// its schema and a diffgram, as .NET web services send it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace TorbeLix.Server
{
    internal sealed class SoapTemporary : IEndpoint
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://tempuri.org/";

        public bool Accepts(HttpListenerRequest request)
        {
            return request.HttpMethod == "POST" && Http.PathEndsWith(request, "service1.asmx");
        }

        public void Handle(HttpListenerContext context)
        {
            XmlDocument envelope = new XmlDocument();
            envelope.LoadXml(Http.ReadBody(context.Request));
            XmlElement call = null;
            foreach (XmlNode node in envelope.GetElementsByTagName("Body", SoapNs)[0].ChildNodes)
            {
                if (node is XmlElement) { call = (XmlElement)node; break; }
            }
            Dictionary<string, string> a = new Dictionary<string, string>();
            foreach (XmlNode node in call.ChildNodes)
            {
                if (node is XmlElement) a[node.LocalName] = node.InnerText;
            }
            object result;
            switch (call.LocalName)
            {
                case "baglantiTesti":
                    result = true;
                    break;
                case "logoSevkiyazIzleme":
                case "logoTeslimEdeceklerim":
                    result = Sevkiyatlar(a["baslangic"], a["bitis"], a["durumu"], call.LocalName == "logoTeslimEdeceklerim" ? a["plasiyerKodu"] : "");
                    break;
                case "teslimatMesajiGonder":
                    Console.Error.WriteLine("soap teslimatMesajiGonder: to " + a["musteriKodu"] + ": " + a["mesaj"]);
                    result = true;
                    break;
                default:
                    throw new ArgumentException("Unknown method " + call.LocalName + ".");
            }
            Http.Reply(context, 200, "text/xml; charset=utf-8", Answer(call.LocalName, result));
        }

        private static DataSet Sevkiyatlar(string baslangic, string bitis, string durumu, string plasiyerKodu)
        {
            DataTable tablo = new DataTable("Table");
            lock (Databases.Lock)
            {
                string file;
                using (SqlCeConnection conn = new SqlCeConnection(Databases.ConnectionStringOf(Databases.FileOf("Initial Catalog=NORVELIA"))))
                {
                    conn.Open();
                    file = Databases.FileOf("Initial Catalog=" + new SqlCeCommand("SELECT TOP (1) SIRKETADI FROM SIRKETLER WHERE AKTIF=1 ORDER BY ID", conn).ExecuteScalar());
                }
                using (SqlCeConnection conn = new SqlCeConnection(Databases.ConnectionStringOf(file)))
                {
                    SqlCeCommand command = new SqlCeCommand("SELECT S.ID,S.MUSTERIKODU,M.UNVAN,S.KOLISAYISI,S.EVRAKSERI,S.EVRAKSIRA,S.FATURAEVRAKSERI,S.FATURAEVRAKSIRA,S.ADRESNO,S.ADRESKODU" +
                        " FROM SEVKIYATIZLEME S LEFT JOIN MUSTERI M ON M.MUSTERIKODU=S.MUSTERIKODU WHERE S.TARIH>=@p0 AND S.TARIH<@p1 AND S.ACIK=@p2 AND (@p3='' OR S.HAZIRLAYANTERMINAL=@p3) ORDER BY S.ID", conn);
                    command.Parameters.AddWithValue("@p0", XmlConvert.ToDateTime(baslangic, XmlDateTimeSerializationMode.Local).Date);
                    command.Parameters.AddWithValue("@p1", XmlConvert.ToDateTime(bitis, XmlDateTimeSerializationMode.Local).Date.AddDays(1));
                    command.Parameters.AddWithValue("@p2", int.Parse(durumu));
                    command.Parameters.AddWithValue("@p3", plasiyerKodu);
                    conn.Open();
                    new SqlCeDataAdapter(command).Fill(tablo);
                }
            }
            DataSet ds = new DataSet("NewDataSet");
            ds.Tables.Add(tablo);
            ds.AcceptChanges();
            return ds;
        }

        private static byte[] Answer(string method, object result)
        {
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteStartElement("Body", SoapNs);
                writer.WriteStartElement(method + "Response", ServiceNs);
                writer.WriteStartElement(method + "Result", ServiceNs);
                if (result is DataSet)
                {
                    ((DataSet)result).WriteXmlSchema(writer);
                    ((DataSet)result).WriteXml(writer, XmlWriteMode.DiffGram);
                }
                else
                {
                    writer.WriteString((bool)result ? "true" : "false");
                }
                writer.WriteEndDocument();
            }
            return stream.ToArray();
        }
    }
}

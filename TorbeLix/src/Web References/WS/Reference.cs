//------------------------------------------------------------------------------
// Web reference to the company's SOAP service (service1.asmx): the client proxy for the
// methods the program calls. The address is set by the caller from the settings
// (frmGiris.kullanilacalWS, WebServisUrlIc, WebServisUrlDis).
//------------------------------------------------------------------------------

namespace TorbeLix.WS {
    using System;
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// This is only the default address; the callers in clsIslemler assign mbtws.Url from
        /// frmGiris.kullanilacalWS before using the proxy.
        /// </summary>
        public Service1() {
            this.Url = "http://localhost/ws/service1.asmx";
        }
        
        /// <summary>
        /// Each method is bound to a SOAP action under the tempuri.org namespace with
        /// document/literal wrapped parameters, so operation names, parameter names and parameter
        /// order must match the service's.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/baglantiTesti", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool baglantiTesti() {
            // The operation takes no arguments; the first element of the reply is unboxed as the
            // boolean result.
            object[] results = this.Invoke("baglantiTesti", new object[0]);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/kontrolluAktar", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool kontrolluAktar(string anahtar, string sql, string tablo, string id, string evrakSeri, string evrakSira, string plasiyerKodu) {
            // The arguments anahtar, sql, tablo, id, evrakSeri, evrakSira and plasiyerKodu are
            // sent positionally in this order. In this program, sql is always a complete INSERT
            // statement built on the device.
            object[] results = this.Invoke("kontrolluAktar", new object[] {
                        anahtar,
                        sql,
                        tablo,
                        id,
                        evrakSeri,
                        evrakSira,
                        plasiyerKodu});
            // The callers in clsIslemler treat false as a failed transfer and throw.
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/logoDepodakiMiktar", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public float logoDepodakiMiktar(string db, string sirketDonemi, string calismaDonemi, string depoKodu, string stokKodu) {
            // The five strings are sent in their declared order; the first element of the reply is
            // unboxed directly as float.
            object[] results = this.Invoke("logoDepodakiMiktar", new object[] {
                        db,
                        sirketDonemi,
                        calismaDonemi,
                        depoKodu,
                        stokKodu});
            return ((float)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/logodaSeriVarmi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool logodaSeriVarmi(string stokKodu, string seriNo) {
            // Sends the stock code and the serial number; the reply is read as a boolean.
            object[] results = this.Invoke("logodaSeriVarmi", new object[] {
                        stokKodu,
                        seriNo});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/logoSevkiyazIzleme", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet logoSevkiyazIzleme(DateTime baslangic, DateTime bitis, string durumu, string plasiyerKodu) {
            // The DateTime range and the two filter strings are serialized by the SOAP layer; the
            // result comes back as a DataSet deserialized from the response.
            object[] results = this.Invoke("logoSevkiyazIzleme", new object[] {
                        baslangic,
                        bitis,
                        durumu,
                        plasiyerKodu});
            return ((DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/logoTeslimEdeceklerim", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet logoTeslimEdeceklerim(DateTime baslangic, DateTime bitis, string durumu, string plasiyerKodu) {
            // This call has the same signature and argument order as logoSevkiyazIzleme; only the
            // operation name differs.
            object[] results = this.Invoke("logoTeslimEdeceklerim", new object[] {
                        baslangic,
                        bitis,
                        durumu,
                        plasiyerKodu});
            return ((DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/teslimatMesajiGonder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool teslimatMesajiGonder(string anahtar, string musteriKodu, string mesaj) {
            // Sends the three strings in order and returns the boolean from the first element of
            // the reply.
            object[] results = this.Invoke("teslimatMesajiGonder", new object[] {
                        anahtar,
                        musteriKodu,
                        mesaj});
            return ((bool)(results[0]));
        }
    }
}

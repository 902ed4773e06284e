//------------------------------------------------------------------------------
// Web reference to the licence service: the client proxy for the one method setup calls.
// No licence server runs for this program, so the call fails and setup's licence check
// refuses.
//------------------------------------------------------------------------------

namespace TorbeLix.alestaws {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Service1() {
            this.Url = "http://localhost/alestaws/service1.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/androidLisansiBilgileriSirket", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string androidLisansiBilgileriSirket(string lisansNo, string ip) {
            object[] results = this.Invoke("androidLisansiBilgileriSirket", new object[] {
                        lisansNo,
                        ip});
            return ((string)(results[0]));
        }
    }
}

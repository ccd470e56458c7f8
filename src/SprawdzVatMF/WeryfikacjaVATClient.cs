namespace SprawdzVatMF
{
    // Klient usługi MF "Sprawdź status VAT" (WeryfikacjaVAT), w postaci generowanej przez dotnet-svcutil.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01", ConfigurationName="SprawdzVatMF.WeryfikacjaVAT")]
    public interface WeryfikacjaVAT
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01/WeryfikacjaVAT/SprawdzNIP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<SprawdzVatMF.SprawdzNIPOdpowiedz> SprawdzNIPAsync(SprawdzVatMF.SprawdzNIPZapytanie request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public interface WeryfikacjaVATChannel : SprawdzVatMF.WeryfikacjaVAT, System.ServiceModel.IClientChannel
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public partial class WeryfikacjaVATClient : System.ServiceModel.ClientBase<SprawdzVatMF.WeryfikacjaVAT>, SprawdzVatMF.WeryfikacjaVAT
    {
        public WeryfikacjaVATClient() :
                base(WeryfikacjaVATClient.GetDefaultBinding(), WeryfikacjaVATClient.GetDefaultEndpointAddress())
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SprawdzVatMF.SprawdzNIPOdpowiedz> SprawdzVatMF.WeryfikacjaVAT.SprawdzNIPAsync(SprawdzVatMF.SprawdzNIPZapytanie request)
        {
            return base.Channel.SprawdzNIPAsync(request);
        }

        public System.Threading.Tasks.Task<SprawdzVatMF.SprawdzNIPOdpowiedz> SprawdzNIPAsync(string NIP)
        {
            SprawdzVatMF.SprawdzNIPZapytanie inValue = new SprawdzVatMF.SprawdzNIPZapytanie();
            inValue.NIP = NIP;
            return ((SprawdzVatMF.WeryfikacjaVAT)(this)).SprawdzNIPAsync(inValue);
        }

        private static System.ServiceModel.Channels.Binding GetDefaultBinding()
        {
            System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
            result.MaxBufferSize = int.MaxValue;
            result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            result.MaxReceivedMessageSize = int.MaxValue;
            result.AllowCookies = true;
            return result;
        }

        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
        {
            return new System.ServiceModel.EndpointAddress("https://sprawdz-status-vat.mf.gov.pl/");
        }
    }
}

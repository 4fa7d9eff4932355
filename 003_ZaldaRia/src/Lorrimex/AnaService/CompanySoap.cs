#pragma warning disable 1591

namespace ZaldaRia.Lorrimex.AnaService {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Lorrimex.AnaService.CompanySoap")]
    public interface CompanySoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Languages", ReplyAction="*")]
        LanguagesResponse Languages(ZaldaRia.Lorrimex.AnaService.LanguagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserControl", ReplyAction="*")]
        UserControlResponse UserControl(ZaldaRia.Lorrimex.AnaService.UserControlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetErrorDesc", ReplyAction="*")]
        GetErrorDescResponse GetErrorDesc(ZaldaRia.Lorrimex.AnaService.GetErrorDescRequest request);
    }
}
#pragma warning restore 1591

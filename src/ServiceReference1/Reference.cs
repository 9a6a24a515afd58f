/*
 * Holds the data contract and WCF client for the update query: ErisimKodClient sends a program
 * name over a channel built from the binding and address it is given, and the SOAP reply is read
 * into a clsGuncelleme. The contract Name and Namespace must equal those of the XML elements the
 * service returns, or no member is filled.
 */
namespace Guncelleme.ServiceReference1 {
    [System.Runtime.Serialization.DataContractAttribute(Name="clsGuncelleme", Namespace="http://schemas.datacontract.org/2004/07/ErisimKod")]
    public partial class clsGuncelleme {
        
        /// <summary>
        /// With no Order set, the serializer expects members in alphabetical order of name, which
        /// these five keep; an element arriving out of that order is not read.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AciklamaUrl { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EkGuncellemeLink { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GuncellemeLink { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KisaAciklama { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Versiyon { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="clsErisimKod", Namespace="http://schemas.datacontract.org/2004/07/ErisimKod")]
    public partial class clsErisimKod {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Security", Namespace="http://schemas.datacontract.org/2004/07/ErisimKod")]
    public partial class Security {
    }
    
    public partial class ErisimKodClient : System.ServiceModel.ClientBase<Guncelleme.ServiceReference1.IErisimKod> {
        
        public ErisimKodClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Guncelleme.ServiceReference1.clsGuncelleme GetProgramGuncelleme(string ProgramAd) {
            return base.Channel.GetProgramGuncelleme(ProgramAd);
        }
    }
}

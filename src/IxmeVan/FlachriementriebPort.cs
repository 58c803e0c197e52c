namespace AirCon.IxmeVan {
    using System.ServiceModel;
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://localhost:8091/IxmeVan", ConfigurationName="AirCon.IxmeVan.FlachriementriebPort")]
    public interface FlachriementriebPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8091/IxmeVan/Flachriementrieb", ReplyAction="*")]
        AirCon.IxmeVan.FlachriementriebResponse Flachriementrieb(AirCon.IxmeVan.FlachriementriebRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FlachriementriebRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Flachriementrieb", Namespace="http://localhost:8091/IxmeVan", Order=0)]
        public FlachriementriebRequestBody Body;
        
        public FlachriementriebRequest() {
        }
        
        public FlachriementriebRequest(FlachriementriebRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="FlachriementriebInfo", Namespace="http://localhost:8091/IxmeVan", ItemName="Keilriementriebe")]
    [System.SerializableAttribute()]
    public class FlachriementriebInfo : System.Collections.Generic.List<AirCon.IxmeVan.Keilriementriebe> {
    }
}

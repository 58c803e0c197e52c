namespace AirCon.IxmeVan {
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FlachriementriebResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FlachriementriebResponse", Namespace="http://localhost:8091/IxmeVan", Order=0)]
        public FlachriementriebResponseBody Body;
        
        public FlachriementriebResponse() {
        }
        
        public FlachriementriebResponse(FlachriementriebResponseBody Body) {
            this.Body = Body;
        }
    }
}

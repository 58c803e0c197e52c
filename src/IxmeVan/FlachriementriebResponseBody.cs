namespace AirCon.IxmeVan {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://localhost:8091/IxmeVan")]
    public class FlachriementriebResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string VERSION;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ANZAHLERROR;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ANZAHLRESULT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string STATUS;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public FlachriementriebInfo RESULTATE;
        
        public FlachriementriebResponseBody() {
        }
        
        public FlachriementriebResponseBody(string VERSION, int ANZAHLERROR, int ANZAHLRESULT, string STATUS, FlachriementriebInfo RESULTATE) {
            this.VERSION = VERSION;
            this.ANZAHLERROR = ANZAHLERROR;
            this.ANZAHLRESULT = ANZAHLRESULT;
            this.STATUS = STATUS;
            this.RESULTATE = RESULTATE;
        }
    }
}

namespace AirCon.IxmeVan {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="VentilatorInfo", Namespace="http://localhost:8091/IxmeVan", ItemName="RESULTAT")]
    [System.SerializableAttribute()]
    public class VentilatorInfo : System.Collections.Generic.List<AirCon.IxmeVan.RESULTAT> {
    }
}

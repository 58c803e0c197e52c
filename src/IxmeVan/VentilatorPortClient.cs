namespace AirCon.IxmeVan {
    using System.ServiceModel;
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://localhost:8091/IxmeVan", ConfigurationName="AirCon.IxmeVan.VentilatorPort")]
    public interface VentilatorPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8091/IxmeVan/Blackbox", ReplyAction="*")]
        AirCon.IxmeVan.BlackboxResponse Blackbox(AirCon.IxmeVan.BlackboxRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BlackboxRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Blackbox", Namespace="http://localhost:8091/IxmeVan", Order=0)]
        public BlackboxRequestBody Body;
        
        public BlackboxRequest() {
        }
        
        public BlackboxRequest(BlackboxRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://localhost:8091/IxmeVan")]
    public class BlackboxRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public Antriebsart ANTRIEBART;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public Baureihe BAUREIHE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string AUSFUEHRUNG;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public Atex ATEX;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public Entraucher ENTRAUCH_KLASSE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public double T;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public Einheit_T T_EINHEIT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public double V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public Einheit_V V_EINHEIT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double DPT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public double DPFA;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public Einheit_P P_EINHEIT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public Einbauart EINBAUART;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public double RHO1;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public Einheit_D RHO_EINHEIT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public int BAUGROESSE_MIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int BAUGROESSE_MAX;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public double SUCH_MIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public double SUCH_MAX;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public double DREHZAHLRESERVE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public double VERLUSTBEIWERT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string ETA_FILTER;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string C2_FILTER;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public double BREITE_FILTER;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public Einheit_L BREITE_EINHEIT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public double HOEHE_FILTER;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public Einheit_L HOEHE_EINHEIT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public Freq FREQU_SP_STROM;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public Zub ZUBEHOER;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public JN ZUBEHOER_ALLES;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string WEBSERVICE_VER;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=31)]
        public Sprache SPRACHE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
        public JN POLYNOM;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string PMOT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string NMOT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string WELLD;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string FQMAX;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string FP_MIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string A_MIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string A_MAX;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string C2_SOLL;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string DREHZAHLTOLERANZ;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string ETAMOT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string TAZUL;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=44)]
        public JN KENNFELD_IMAGE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=45)]
        public JN MASSBILD_IMAGE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=46)]
        public JN MASSBILD_DXF_IMAGE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=47)]
        public string MOTHER;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public string POLZAHL;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public string SINGLE_VENTI;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BlackboxResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BlackboxResponse", Namespace="http://localhost:8091/IxmeVan", Order=0)]
        public BlackboxResponseBody Body;
        
        public BlackboxResponse() {
        }
        
        public BlackboxResponse(BlackboxResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://localhost:8091/IxmeVan")]
    public class BlackboxResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string VERSION;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int RETURNCODE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PROPCODE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string RETVAL_STR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public VentilatorInfo RESULTATE;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VentilatorPortClient : System.ServiceModel.ClientBase<AirCon.IxmeVan.VentilatorPort>, AirCon.IxmeVan.VentilatorPort {
        
        public VentilatorPortClient() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AirCon.IxmeVan.BlackboxResponse AirCon.IxmeVan.VentilatorPort.Blackbox(AirCon.IxmeVan.BlackboxRequest request) {
            return base.Channel.Blackbox(request);
        }
        
        public string Blackbox(AirCon.IxmeVan.Antriebsart ANTRIEBART, AirCon.IxmeVan.Baureihe BAUREIHE, string AUSFUEHRUNG, AirCon.IxmeVan.Atex ATEX, AirCon.IxmeVan.Entraucher ENTRAUCH_KLASSE, double T, AirCon.IxmeVan.Einheit_T T_EINHEIT, double V, AirCon.IxmeVan.Einheit_V V_EINHEIT, double DPT, double DPFA, AirCon.IxmeVan.Einheit_P P_EINHEIT, AirCon.IxmeVan.Einbauart EINBAUART, double RHO1, AirCon.IxmeVan.Einheit_D RHO_EINHEIT, int BAUGROESSE_MIN, int BAUGROESSE_MAX, double SUCH_MIN, double SUCH_MAX, double DREHZAHLRESERVE, double VERLUSTBEIWERT, string ETA_FILTER, string C2_FILTER, double BREITE_FILTER, AirCon.IxmeVan.Einheit_L BREITE_EINHEIT, double HOEHE_FILTER, AirCon.IxmeVan.Einheit_L HOEHE_EINHEIT, AirCon.IxmeVan.Freq FREQU_SP_STROM, AirCon.IxmeVan.Zub ZUBEHOER, AirCon.IxmeVan.JN ZUBEHOER_ALLES, string WEBSERVICE_VER, AirCon.IxmeVan.Sprache SPRACHE, AirCon.IxmeVan.JN POLYNOM, string PMOT, string NMOT, string WELLD, string FQMAX, string FP_MIN, string A_MIN, string A_MAX, string C2_SOLL, string DREHZAHLTOLERANZ, string ETAMOT, string TAZUL, AirCon.IxmeVan.JN KENNFELD_IMAGE, AirCon.IxmeVan.JN MASSBILD_IMAGE, AirCon.IxmeVan.JN MASSBILD_DXF_IMAGE, string MOTHER, string POLZAHL, string SINGLE_VENTI, out int RETURNCODE, out int PROPCODE, out string RETVAL_STR, out AirCon.IxmeVan.VentilatorInfo RESULTATE) {
            AirCon.IxmeVan.BlackboxRequest inValue = new AirCon.IxmeVan.BlackboxRequest();
            inValue.Body = new AirCon.IxmeVan.BlackboxRequestBody();
            inValue.Body.ANTRIEBART = ANTRIEBART;
            inValue.Body.BAUREIHE = BAUREIHE;
            inValue.Body.AUSFUEHRUNG = AUSFUEHRUNG;
            inValue.Body.ATEX = ATEX;
            inValue.Body.ENTRAUCH_KLASSE = ENTRAUCH_KLASSE;
            inValue.Body.T = T;
            inValue.Body.T_EINHEIT = T_EINHEIT;
            inValue.Body.V = V;
            inValue.Body.V_EINHEIT = V_EINHEIT;
            inValue.Body.DPT = DPT;
            inValue.Body.DPFA = DPFA;
            inValue.Body.P_EINHEIT = P_EINHEIT;
            inValue.Body.EINBAUART = EINBAUART;
            inValue.Body.RHO1 = RHO1;
            inValue.Body.RHO_EINHEIT = RHO_EINHEIT;
            inValue.Body.BAUGROESSE_MIN = BAUGROESSE_MIN;
            inValue.Body.BAUGROESSE_MAX = BAUGROESSE_MAX;
            inValue.Body.SUCH_MIN = SUCH_MIN;
            inValue.Body.SUCH_MAX = SUCH_MAX;
            inValue.Body.DREHZAHLRESERVE = DREHZAHLRESERVE;
            inValue.Body.VERLUSTBEIWERT = VERLUSTBEIWERT;
            inValue.Body.ETA_FILTER = ETA_FILTER;
            inValue.Body.C2_FILTER = C2_FILTER;
            inValue.Body.BREITE_FILTER = BREITE_FILTER;
            inValue.Body.BREITE_EINHEIT = BREITE_EINHEIT;
            inValue.Body.HOEHE_FILTER = HOEHE_FILTER;
            inValue.Body.HOEHE_EINHEIT = HOEHE_EINHEIT;
            inValue.Body.FREQU_SP_STROM = FREQU_SP_STROM;
            inValue.Body.ZUBEHOER = ZUBEHOER;
            inValue.Body.ZUBEHOER_ALLES = ZUBEHOER_ALLES;
            inValue.Body.WEBSERVICE_VER = WEBSERVICE_VER;
            inValue.Body.SPRACHE = SPRACHE;
            inValue.Body.POLYNOM = POLYNOM;
            inValue.Body.PMOT = PMOT;
            inValue.Body.NMOT = NMOT;
            inValue.Body.WELLD = WELLD;
            inValue.Body.FQMAX = FQMAX;
            inValue.Body.FP_MIN = FP_MIN;
            inValue.Body.A_MIN = A_MIN;
            inValue.Body.A_MAX = A_MAX;
            inValue.Body.C2_SOLL = C2_SOLL;
            inValue.Body.DREHZAHLTOLERANZ = DREHZAHLTOLERANZ;
            inValue.Body.ETAMOT = ETAMOT;
            inValue.Body.TAZUL = TAZUL;
            inValue.Body.KENNFELD_IMAGE = KENNFELD_IMAGE;
            inValue.Body.MASSBILD_IMAGE = MASSBILD_IMAGE;
            inValue.Body.MASSBILD_DXF_IMAGE = MASSBILD_DXF_IMAGE;
            inValue.Body.MOTHER = MOTHER;
            inValue.Body.POLZAHL = POLZAHL;
            inValue.Body.SINGLE_VENTI = SINGLE_VENTI;
            AirCon.IxmeVan.BlackboxResponse retVal = ((AirCon.IxmeVan.VentilatorPort)(this)).Blackbox(inValue);
            RETURNCODE = retVal.Body.RETURNCODE;
            PROPCODE = retVal.Body.PROPCODE;
            RETVAL_STR = retVal.Body.RETVAL_STR;
            RESULTATE = retVal.Body.RESULTATE;
            return retVal.Body.VERSION;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Atex", Namespace="http://localhost:8091/IxmeVan")]
    public enum Atex : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ID_KEIN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ID_2G = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ID_3G = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Entraucher", Namespace="http://localhost:8091/IxmeVan")]
    public enum Entraucher : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ID_KEIN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        F200 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        F300 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        F400 = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Einheit_T", Namespace="http://localhost:8091/IxmeVan")]
    public enum Einheit_T : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        C = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        F = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        K = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Einheit_D", Namespace="http://localhost:8091/IxmeVan")]
    public enum Einheit_D : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="kg/m3")]
        kgm3 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="lb/ft3")]
        lbft3 = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JN", Namespace="http://localhost:8091/IxmeVan")]
    public enum JN : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JA = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEIN = 1,
    }
}

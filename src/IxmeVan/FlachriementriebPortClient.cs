namespace AirCon.IxmeVan {
    using System.ServiceModel;
    using System.ServiceModel.Channels;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FlachriementriebPortClient : System.ServiceModel.ClientBase<AirCon.IxmeVan.FlachriementriebPort>, AirCon.IxmeVan.FlachriementriebPort {
        
        public FlachriementriebPortClient() {
        }
        
        public FlachriementriebPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FlachriementriebPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FlachriementriebPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FlachriementriebPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AirCon.IxmeVan.FlachriementriebResponse AirCon.IxmeVan.FlachriementriebPort.Flachriementrieb(AirCon.IxmeVan.FlachriementriebRequest request) {
            return base.Channel.Flachriementrieb(request);
        }
        
        public string Flachriementrieb(double A_MIN, double A_V, double B_V, double C_DYN_V, double C_V, double C2_SOLL, double D_M_MAX, double DL_V, double DW_V, double DREH_TOLERANZ, double EXP_P, double FP_MIN, double FQMAX, double G_R_V, double G_W_V, double L10_H_MIN, string LR_ANORD, double MIN_ANTR, double N_V_ZUL, double N_V, double NMOT, double P_W_ZUL, double P_W, double PMOT, double WELLD, string WEBSERVICE_VER, out int ANZAHLERROR, out int ANZAHLRESULT, out string STATUS, out AirCon.IxmeVan.FlachriementriebInfo RESULTATE) {
            AirCon.IxmeVan.FlachriementriebRequest inValue = new AirCon.IxmeVan.FlachriementriebRequest();
            inValue.Body = new AirCon.IxmeVan.FlachriementriebRequestBody();
            inValue.Body.A_MIN = A_MIN;
            inValue.Body.A_V = A_V;
            inValue.Body.B_V = B_V;
            inValue.Body.C_DYN_V = C_DYN_V;
            inValue.Body.C_V = C_V;
            inValue.Body.C2_SOLL = C2_SOLL;
            inValue.Body.D_M_MAX = D_M_MAX;
            inValue.Body.DL_V = DL_V;
            inValue.Body.DW_V = DW_V;
            inValue.Body.DREH_TOLERANZ = DREH_TOLERANZ;
            inValue.Body.EXP_P = EXP_P;
            inValue.Body.FP_MIN = FP_MIN;
            inValue.Body.FQMAX = FQMAX;
            inValue.Body.G_R_V = G_R_V;
            inValue.Body.G_W_V = G_W_V;
            inValue.Body.L10_H_MIN = L10_H_MIN;
            inValue.Body.LR_ANORD = LR_ANORD;
            inValue.Body.MIN_ANTR = MIN_ANTR;
            inValue.Body.N_V_ZUL = N_V_ZUL;
            inValue.Body.N_V = N_V;
            inValue.Body.NMOT = NMOT;
            inValue.Body.P_W_ZUL = P_W_ZUL;
            inValue.Body.P_W = P_W;
            inValue.Body.PMOT = PMOT;
            inValue.Body.WELLD = WELLD;
            inValue.Body.WEBSERVICE_VER = WEBSERVICE_VER;
            AirCon.IxmeVan.FlachriementriebResponse retVal = ((AirCon.IxmeVan.FlachriementriebPort)(this)).Flachriementrieb(inValue);
            ANZAHLERROR = retVal.Body.ANZAHLERROR;
            ANZAHLRESULT = retVal.Body.ANZAHLRESULT;
            STATUS = retVal.Body.STATUS;
            RESULTATE = retVal.Body.RESULTATE;
            return retVal.Body.VERSION;
        }
    }
}

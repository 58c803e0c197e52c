namespace AirCon.IxmeVan {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://localhost:8091/IxmeVan")]
    public class FlachriementriebRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public double A_MIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public double A_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public double B_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public double C_DYN_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public double C_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public double C2_SOLL;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public double D_M_MAX;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public double DL_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public double DW_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double DREH_TOLERANZ;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public double EXP_P;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public double FP_MIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public double FQMAX;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public double G_R_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public double G_W_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public double L10_H_MIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string LR_ANORD;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public double MIN_ANTR;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public double N_V_ZUL;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public double N_V;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public double NMOT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public double P_W_ZUL;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public double P_W;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public double PMOT;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public double WELLD;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string WEBSERVICE_VER;
        
        public FlachriementriebRequestBody() {
        }
        
        public FlachriementriebRequestBody(double A_MIN, double A_V, double B_V, double C_DYN_V, double C_V, double C2_SOLL, double D_M_MAX, double DL_V, double DW_V, double DREH_TOLERANZ, double EXP_P, double FP_MIN, double FQMAX, double G_R_V, double G_W_V, double L10_H_MIN, string LR_ANORD, double MIN_ANTR, double N_V_ZUL, double N_V, double NMOT, double P_W_ZUL, double P_W, double PMOT, double WELLD, string WEBSERVICE_VER) {
            this.A_MIN = A_MIN;
            this.A_V = A_V;
            this.B_V = B_V;
            this.C_DYN_V = C_DYN_V;
            this.C_V = C_V;
            this.C2_SOLL = C2_SOLL;
            this.D_M_MAX = D_M_MAX;
            this.DL_V = DL_V;
            this.DW_V = DW_V;
            this.DREH_TOLERANZ = DREH_TOLERANZ;
            this.EXP_P = EXP_P;
            this.FP_MIN = FP_MIN;
            this.FQMAX = FQMAX;
            this.G_R_V = G_R_V;
            this.G_W_V = G_W_V;
            this.L10_H_MIN = L10_H_MIN;
            this.LR_ANORD = LR_ANORD;
            this.MIN_ANTR = MIN_ANTR;
            this.N_V_ZUL = N_V_ZUL;
            this.N_V = N_V;
            this.NMOT = NMOT;
            this.P_W_ZUL = P_W_ZUL;
            this.P_W = P_W;
            this.PMOT = PMOT;
            this.WELLD = WELLD;
            this.WEBSERVICE_VER = WEBSERVICE_VER;
        }
    }
}

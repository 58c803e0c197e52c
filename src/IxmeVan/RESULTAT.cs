namespace AirCon.IxmeVan {
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Definition einer SOAP-Ergebnisstruktur.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RESULTAT", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public class RESULTAT : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string TYPField;
        
        private string BAUGROESSEField;
        
        private string AUSFUEHRUNGField;
        
        private string BEZEICHNUNGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ERPField;
        
        private string PREISField;
        
        private string PREISARTField;
        
        private double VField;
        
        private double DPFA_XField;
        
        private double DPT_XField;
        
        private double PD2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PVField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double STROMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ETA_FASField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ETA_TSField;
        
        private double ETA_FAField;
        
        private double ETA_TField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SFPField;
        
        private double DREHZAHLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double DREHZAHLRESERVEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double BETRIEBSFREQUENZField;
        
        private double PWField;
        
        private int LW_DRUCK_INDEXField;
        
        private int LW_SAUG_INDEXField;
        
        private int LWA_DRUCKField;
        
        private int LWA_SAUGField;
        
        private int LWOKT_DRUCK_63Field;
        
        private int LWOKT_DRUCK_125Field;
        
        private int LWOKT_DRUCK_250Field;
        
        private int LWOKT_DRUCK_500Field;
        
        private int LWOKT_DRUCK_1000Field;
        
        private int LWOKT_DRUCK_2000Field;
        
        private int LWOKT_DRUCK_4000Field;
        
        private int LWOKT_DRUCK_8000Field;
        
        private int LWOKT_SAUG_63Field;
        
        private int LWOKT_SAUG_125Field;
        
        private int LWOKT_SAUG_250Field;
        
        private int LWOKT_SAUG_500Field;
        
        private int LWOKT_SAUG_1000Field;
        
        private int LWOKT_SAUG_2000Field;
        
        private int LWOKT_SAUG_4000Field;
        
        private int LWOKT_SAUG_8000Field;
        
        private double U2Field;
        
        private double C2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MAX_PWField;
        
        private double MAX_PMField;
        
        private int T_MINField;
        
        private int T_MAXField;
        
        private double DUES_KALIBRIERFAKTORField;
        
        private double DUES_DIFFERENZDRUCKField;
        
        private double MASSE_VENTIField;
        
        private double J_TRAEGField;
        
        private double P1SField;
        
        private int NV_MAXField;
        
        private double D_WELLEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PMOT_MINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double D2_LRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double B_MAXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double H_MAXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KENNFELD_IMAGEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WARNUNGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MotorInfo MOTORField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ErPInfo ERP_DATEN_IM_EFFIZIENZOPTIMUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Keilriementriebe KEILRIEMENTRIEBEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ZubehoerInfo ZUBEHOEREField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Eta PY_ETAField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Rpm PY_RPMField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Power PY_POWERField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Sound PY_SOUNDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Limits PY_LIMITSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PtSound PYST_SOUNDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataDirekt POLYNOME_DIREKTField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string TYP {
            get {
                return this.TYPField;
            }
            set {
                if ((object.ReferenceEquals(this.TYPField, value) != true)) {
                    this.TYPField = value;
                    this.RaisePropertyChanged("TYP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string BAUGROESSE {
            get {
                return this.BAUGROESSEField;
            }
            set {
                if ((object.ReferenceEquals(this.BAUGROESSEField, value) != true)) {
                    this.BAUGROESSEField = value;
                    this.RaisePropertyChanged("BAUGROESSE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string AUSFUEHRUNG {
            get {
                return this.AUSFUEHRUNGField;
            }
            set {
                if ((object.ReferenceEquals(this.AUSFUEHRUNGField, value) != true)) {
                    this.AUSFUEHRUNGField = value;
                    this.RaisePropertyChanged("AUSFUEHRUNG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string BEZEICHNUNG {
            get {
                return this.BEZEICHNUNGField;
            }
            set {
                if ((object.ReferenceEquals(this.BEZEICHNUNGField, value) != true)) {
                    this.BEZEICHNUNGField = value;
                    this.RaisePropertyChanged("BEZEICHNUNG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ERP {
            get {
                return this.ERPField;
            }
            set {
                if ((object.ReferenceEquals(this.ERPField, value) != true)) {
                    this.ERPField = value;
                    this.RaisePropertyChanged("ERP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string PREIS {
            get {
                return this.PREISField;
            }
            set {
                if ((object.ReferenceEquals(this.PREISField, value) != true)) {
                    this.PREISField = value;
                    this.RaisePropertyChanged("PREIS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string PREISART {
            get {
                return this.PREISARTField;
            }
            set {
                if ((object.ReferenceEquals(this.PREISARTField, value) != true)) {
                    this.PREISARTField = value;
                    this.RaisePropertyChanged("PREISART");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public double V {
            get {
                return this.VField;
            }
            set {
                if ((this.VField.Equals(value) != true)) {
                    this.VField = value;
                    this.RaisePropertyChanged("V");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public double DPFA_X {
            get {
                return this.DPFA_XField;
            }
            set {
                if ((this.DPFA_XField.Equals(value) != true)) {
                    this.DPFA_XField = value;
                    this.RaisePropertyChanged("DPFA_X");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public double DPT_X {
            get {
                return this.DPT_XField;
            }
            set {
                if ((this.DPT_XField.Equals(value) != true)) {
                    this.DPT_XField = value;
                    this.RaisePropertyChanged("DPT_X");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public double PD2 {
            get {
                return this.PD2Field;
            }
            set {
                if ((this.PD2Field.Equals(value) != true)) {
                    this.PD2Field = value;
                    this.RaisePropertyChanged("PD2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public double PV {
            get {
                return this.PVField;
            }
            set {
                if ((this.PVField.Equals(value) != true)) {
                    this.PVField = value;
                    this.RaisePropertyChanged("PV");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public double STROM {
            get {
                return this.STROMField;
            }
            set {
                if ((this.STROMField.Equals(value) != true)) {
                    this.STROMField = value;
                    this.RaisePropertyChanged("STROM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public double ETA_FAS {
            get {
                return this.ETA_FASField;
            }
            set {
                if ((this.ETA_FASField.Equals(value) != true)) {
                    this.ETA_FASField = value;
                    this.RaisePropertyChanged("ETA_FAS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public double ETA_TS {
            get {
                return this.ETA_TSField;
            }
            set {
                if ((this.ETA_TSField.Equals(value) != true)) {
                    this.ETA_TSField = value;
                    this.RaisePropertyChanged("ETA_TS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public double ETA_FA {
            get {
                return this.ETA_FAField;
            }
            set {
                if ((this.ETA_FAField.Equals(value) != true)) {
                    this.ETA_FAField = value;
                    this.RaisePropertyChanged("ETA_FA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public double ETA_T {
            get {
                return this.ETA_TField;
            }
            set {
                if ((this.ETA_TField.Equals(value) != true)) {
                    this.ETA_TField = value;
                    this.RaisePropertyChanged("ETA_T");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public double SFP {
            get {
                return this.SFPField;
            }
            set {
                if ((this.SFPField.Equals(value) != true)) {
                    this.SFPField = value;
                    this.RaisePropertyChanged("SFP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public double DREHZAHL {
            get {
                return this.DREHZAHLField;
            }
            set {
                if ((this.DREHZAHLField.Equals(value) != true)) {
                    this.DREHZAHLField = value;
                    this.RaisePropertyChanged("DREHZAHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public double DREHZAHLRESERVE {
            get {
                return this.DREHZAHLRESERVEField;
            }
            set {
                if ((this.DREHZAHLRESERVEField.Equals(value) != true)) {
                    this.DREHZAHLRESERVEField = value;
                    this.RaisePropertyChanged("DREHZAHLRESERVE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public double BETRIEBSFREQUENZ {
            get {
                return this.BETRIEBSFREQUENZField;
            }
            set {
                if ((this.BETRIEBSFREQUENZField.Equals(value) != true)) {
                    this.BETRIEBSFREQUENZField = value;
                    this.RaisePropertyChanged("BETRIEBSFREQUENZ");
                }
            }
        }
        
        /// <summary>
        /// Wellenleistung
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public double PW {
            get {
                return this.PWField;
            }
            set {
                if ((this.PWField.Equals(value) != true)) {
                    this.PWField = value;
                    this.RaisePropertyChanged("PW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        public int LW_DRUCK_INDEX {
            get {
                return this.LW_DRUCK_INDEXField;
            }
            set {
                if ((this.LW_DRUCK_INDEXField.Equals(value) != true)) {
                    this.LW_DRUCK_INDEXField = value;
                    this.RaisePropertyChanged("LW_DRUCK_INDEX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=23)]
        public int LW_SAUG_INDEX {
            get {
                return this.LW_SAUG_INDEXField;
            }
            set {
                if ((this.LW_SAUG_INDEXField.Equals(value) != true)) {
                    this.LW_SAUG_INDEXField = value;
                    this.RaisePropertyChanged("LW_SAUG_INDEX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=24)]
        public int LWA_DRUCK {
            get {
                return this.LWA_DRUCKField;
            }
            set {
                if ((this.LWA_DRUCKField.Equals(value) != true)) {
                    this.LWA_DRUCKField = value;
                    this.RaisePropertyChanged("LWA_DRUCK");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=25)]
        public int LWA_SAUG {
            get {
                return this.LWA_SAUGField;
            }
            set {
                if ((this.LWA_SAUGField.Equals(value) != true)) {
                    this.LWA_SAUGField = value;
                    this.RaisePropertyChanged("LWA_SAUG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=26)]
        public int LWOKT_DRUCK_63 {
            get {
                return this.LWOKT_DRUCK_63Field;
            }
            set {
                if ((this.LWOKT_DRUCK_63Field.Equals(value) != true)) {
                    this.LWOKT_DRUCK_63Field = value;
                    this.RaisePropertyChanged("LWOKT_DRUCK_63");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=27)]
        public int LWOKT_DRUCK_125 {
            get {
                return this.LWOKT_DRUCK_125Field;
            }
            set {
                if ((this.LWOKT_DRUCK_125Field.Equals(value) != true)) {
                    this.LWOKT_DRUCK_125Field = value;
                    this.RaisePropertyChanged("LWOKT_DRUCK_125");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=28)]
        public int LWOKT_DRUCK_250 {
            get {
                return this.LWOKT_DRUCK_250Field;
            }
            set {
                if ((this.LWOKT_DRUCK_250Field.Equals(value) != true)) {
                    this.LWOKT_DRUCK_250Field = value;
                    this.RaisePropertyChanged("LWOKT_DRUCK_250");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=29)]
        public int LWOKT_DRUCK_500 {
            get {
                return this.LWOKT_DRUCK_500Field;
            }
            set {
                if ((this.LWOKT_DRUCK_500Field.Equals(value) != true)) {
                    this.LWOKT_DRUCK_500Field = value;
                    this.RaisePropertyChanged("LWOKT_DRUCK_500");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=30)]
        public int LWOKT_DRUCK_1000 {
            get {
                return this.LWOKT_DRUCK_1000Field;
            }
            set {
                if ((this.LWOKT_DRUCK_1000Field.Equals(value) != true)) {
                    this.LWOKT_DRUCK_1000Field = value;
                    this.RaisePropertyChanged("LWOKT_DRUCK_1000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=31)]
        public int LWOKT_DRUCK_2000 {
            get {
                return this.LWOKT_DRUCK_2000Field;
            }
            set {
                if ((this.LWOKT_DRUCK_2000Field.Equals(value) != true)) {
                    this.LWOKT_DRUCK_2000Field = value;
                    this.RaisePropertyChanged("LWOKT_DRUCK_2000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=32)]
        public int LWOKT_DRUCK_4000 {
            get {
                return this.LWOKT_DRUCK_4000Field;
            }
            set {
                if ((this.LWOKT_DRUCK_4000Field.Equals(value) != true)) {
                    this.LWOKT_DRUCK_4000Field = value;
                    this.RaisePropertyChanged("LWOKT_DRUCK_4000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=33)]
        public int LWOKT_DRUCK_8000 {
            get {
                return this.LWOKT_DRUCK_8000Field;
            }
            set {
                if ((this.LWOKT_DRUCK_8000Field.Equals(value) != true)) {
                    this.LWOKT_DRUCK_8000Field = value;
                    this.RaisePropertyChanged("LWOKT_DRUCK_8000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=34)]
        public int LWOKT_SAUG_63 {
            get {
                return this.LWOKT_SAUG_63Field;
            }
            set {
                if ((this.LWOKT_SAUG_63Field.Equals(value) != true)) {
                    this.LWOKT_SAUG_63Field = value;
                    this.RaisePropertyChanged("LWOKT_SAUG_63");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=35)]
        public int LWOKT_SAUG_125 {
            get {
                return this.LWOKT_SAUG_125Field;
            }
            set {
                if ((this.LWOKT_SAUG_125Field.Equals(value) != true)) {
                    this.LWOKT_SAUG_125Field = value;
                    this.RaisePropertyChanged("LWOKT_SAUG_125");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=36)]
        public int LWOKT_SAUG_250 {
            get {
                return this.LWOKT_SAUG_250Field;
            }
            set {
                if ((this.LWOKT_SAUG_250Field.Equals(value) != true)) {
                    this.LWOKT_SAUG_250Field = value;
                    this.RaisePropertyChanged("LWOKT_SAUG_250");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=37)]
        public int LWOKT_SAUG_500 {
            get {
                return this.LWOKT_SAUG_500Field;
            }
            set {
                if ((this.LWOKT_SAUG_500Field.Equals(value) != true)) {
                    this.LWOKT_SAUG_500Field = value;
                    this.RaisePropertyChanged("LWOKT_SAUG_500");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=38)]
        public int LWOKT_SAUG_1000 {
            get {
                return this.LWOKT_SAUG_1000Field;
            }
            set {
                if ((this.LWOKT_SAUG_1000Field.Equals(value) != true)) {
                    this.LWOKT_SAUG_1000Field = value;
                    this.RaisePropertyChanged("LWOKT_SAUG_1000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=39)]
        public int LWOKT_SAUG_2000 {
            get {
                return this.LWOKT_SAUG_2000Field;
            }
            set {
                if ((this.LWOKT_SAUG_2000Field.Equals(value) != true)) {
                    this.LWOKT_SAUG_2000Field = value;
                    this.RaisePropertyChanged("LWOKT_SAUG_2000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=40)]
        public int LWOKT_SAUG_4000 {
            get {
                return this.LWOKT_SAUG_4000Field;
            }
            set {
                if ((this.LWOKT_SAUG_4000Field.Equals(value) != true)) {
                    this.LWOKT_SAUG_4000Field = value;
                    this.RaisePropertyChanged("LWOKT_SAUG_4000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=41)]
        public int LWOKT_SAUG_8000 {
            get {
                return this.LWOKT_SAUG_8000Field;
            }
            set {
                if ((this.LWOKT_SAUG_8000Field.Equals(value) != true)) {
                    this.LWOKT_SAUG_8000Field = value;
                    this.RaisePropertyChanged("LWOKT_SAUG_8000");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=42)]
        public double U2 {
            get {
                return this.U2Field;
            }
            set {
                if ((this.U2Field.Equals(value) != true)) {
                    this.U2Field = value;
                    this.RaisePropertyChanged("U2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=43)]
        public double C2 {
            get {
                return this.C2Field;
            }
            set {
                if ((this.C2Field.Equals(value) != true)) {
                    this.C2Field = value;
                    this.RaisePropertyChanged("C2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=44)]
        public double MAX_PW {
            get {
                return this.MAX_PWField;
            }
            set {
                if ((this.MAX_PWField.Equals(value) != true)) {
                    this.MAX_PWField = value;
                    this.RaisePropertyChanged("MAX_PW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=45)]
        public double MAX_PM {
            get {
                return this.MAX_PMField;
            }
            set {
                if ((this.MAX_PMField.Equals(value) != true)) {
                    this.MAX_PMField = value;
                    this.RaisePropertyChanged("MAX_PM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=46)]
        public int T_MIN {
            get {
                return this.T_MINField;
            }
            set {
                if ((this.T_MINField.Equals(value) != true)) {
                    this.T_MINField = value;
                    this.RaisePropertyChanged("T_MIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=47)]
        public int T_MAX {
            get {
                return this.T_MAXField;
            }
            set {
                if ((this.T_MAXField.Equals(value) != true)) {
                    this.T_MAXField = value;
                    this.RaisePropertyChanged("T_MAX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=48)]
        public double DUES_KALIBRIERFAKTOR {
            get {
                return this.DUES_KALIBRIERFAKTORField;
            }
            set {
                if ((this.DUES_KALIBRIERFAKTORField.Equals(value) != true)) {
                    this.DUES_KALIBRIERFAKTORField = value;
                    this.RaisePropertyChanged("DUES_KALIBRIERFAKTOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=49)]
        public double DUES_DIFFERENZDRUCK {
            get {
                return this.DUES_DIFFERENZDRUCKField;
            }
            set {
                if ((this.DUES_DIFFERENZDRUCKField.Equals(value) != true)) {
                    this.DUES_DIFFERENZDRUCKField = value;
                    this.RaisePropertyChanged("DUES_DIFFERENZDRUCK");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=50)]
        public double MASSE_VENTI {
            get {
                return this.MASSE_VENTIField;
            }
            set {
                if ((this.MASSE_VENTIField.Equals(value) != true)) {
                    this.MASSE_VENTIField = value;
                    this.RaisePropertyChanged("MASSE_VENTI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=51)]
        public double J_TRAEG {
            get {
                return this.J_TRAEGField;
            }
            set {
                if ((this.J_TRAEGField.Equals(value) != true)) {
                    this.J_TRAEGField = value;
                    this.RaisePropertyChanged("J_TRAEG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=52)]
        public double P1S {
            get {
                return this.P1SField;
            }
            set {
                if ((this.P1SField.Equals(value) != true)) {
                    this.P1SField = value;
                    this.RaisePropertyChanged("P1S");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=53)]
        public int NV_MAX {
            get {
                return this.NV_MAXField;
            }
            set {
                if ((this.NV_MAXField.Equals(value) != true)) {
                    this.NV_MAXField = value;
                    this.RaisePropertyChanged("NV_MAX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=54)]
        public double D_WELLE {
            get {
                return this.D_WELLEField;
            }
            set {
                if ((this.D_WELLEField.Equals(value) != true)) {
                    this.D_WELLEField = value;
                    this.RaisePropertyChanged("D_WELLE");
                }
            }
        }
        
        /// <summary>
        /// Mindestmotorleistung
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=55)]
        public double PMOT_MIN {
            get {
                return this.PMOT_MINField;
            }
            set {
                if ((this.PMOT_MINField.Equals(value) != true)) {
                    this.PMOT_MINField = value;
                    this.RaisePropertyChanged("PMOT_MIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=56)]
        public double D2_LR {
            get {
                return this.D2_LRField;
            }
            set {
                if ((this.D2_LRField.Equals(value) != true)) {
                    this.D2_LRField = value;
                    this.RaisePropertyChanged("D2_LR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=57)]
        public double B_MAX {
            get {
                return this.B_MAXField;
            }
            set {
                if ((this.B_MAXField.Equals(value) != true)) {
                    this.B_MAXField = value;
                    this.RaisePropertyChanged("B_MAX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=58)]
        public double H_MAX {
            get {
                return this.H_MAXField;
            }
            set {
                if ((this.H_MAXField.Equals(value) != true)) {
                    this.H_MAXField = value;
                    this.RaisePropertyChanged("H_MAX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=59)]
        public string KENNFELD_IMAGE {
            get {
                return this.KENNFELD_IMAGEField;
            }
            set {
                if ((object.ReferenceEquals(this.KENNFELD_IMAGEField, value) != true)) {
                    this.KENNFELD_IMAGEField = value;
                    this.RaisePropertyChanged("KENNFELD_IMAGE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=60)]
        public string WARNUNG {
            get {
                return this.WARNUNGField;
            }
            set {
                if ((object.ReferenceEquals(this.WARNUNGField, value) != true)) {
                    this.WARNUNGField = value;
                    this.RaisePropertyChanged("WARNUNG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=61)]
        public MotorInfo MOTOR {
            get {
                return this.MOTORField;
            }
            set {
                if ((object.ReferenceEquals(this.MOTORField, value) != true)) {
                    this.MOTORField = value;
                    this.RaisePropertyChanged("MOTOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=62)]
        public ErPInfo ERP_DATEN_IM_EFFIZIENZOPTIMUM {
            get {
                return this.ERP_DATEN_IM_EFFIZIENZOPTIMUMField;
            }
            set {
                if ((object.ReferenceEquals(this.ERP_DATEN_IM_EFFIZIENZOPTIMUMField, value) != true)) {
                    this.ERP_DATEN_IM_EFFIZIENZOPTIMUMField = value;
                    this.RaisePropertyChanged("ERP_DATEN_IM_EFFIZIENZOPTIMUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=63)]
        public Keilriementriebe KEILRIEMENTRIEBE {
            get {
                return this.KEILRIEMENTRIEBEField;
            }
            set {
                if ((object.ReferenceEquals(this.KEILRIEMENTRIEBEField, value) != true)) {
                    this.KEILRIEMENTRIEBEField = value;
                    this.RaisePropertyChanged("KEILRIEMENTRIEBE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=64)]
        public ZubehoerInfo ZUBEHOERE {
            get {
                return this.ZUBEHOEREField;
            }
            set {
                if ((object.ReferenceEquals(this.ZUBEHOEREField, value) != true)) {
                    this.ZUBEHOEREField = value;
                    this.RaisePropertyChanged("ZUBEHOERE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=65)]
        public Eta PY_ETA {
            get {
                return this.PY_ETAField;
            }
            set {
                if ((object.ReferenceEquals(this.PY_ETAField, value) != true)) {
                    this.PY_ETAField = value;
                    this.RaisePropertyChanged("PY_ETA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=66)]
        public Rpm PY_RPM {
            get {
                return this.PY_RPMField;
            }
            set {
                if ((object.ReferenceEquals(this.PY_RPMField, value) != true)) {
                    this.PY_RPMField = value;
                    this.RaisePropertyChanged("PY_RPM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=67)]
        public Power PY_POWER {
            get {
                return this.PY_POWERField;
            }
            set {
                if ((object.ReferenceEquals(this.PY_POWERField, value) != true)) {
                    this.PY_POWERField = value;
                    this.RaisePropertyChanged("PY_POWER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=68)]
        public Sound PY_SOUND {
            get {
                return this.PY_SOUNDField;
            }
            set {
                if ((object.ReferenceEquals(this.PY_SOUNDField, value) != true)) {
                    this.PY_SOUNDField = value;
                    this.RaisePropertyChanged("PY_SOUND");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=69)]
        public Limits PY_LIMITS {
            get {
                return this.PY_LIMITSField;
            }
            set {
                if ((object.ReferenceEquals(this.PY_LIMITSField, value) != true)) {
                    this.PY_LIMITSField = value;
                    this.RaisePropertyChanged("PY_LIMITS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=70)]
        public PtSound PYST_SOUND {
            get {
                return this.PYST_SOUNDField;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUNDField, value) != true)) {
                    this.PYST_SOUNDField = value;
                    this.RaisePropertyChanged("PYST_SOUND");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=71)]
        public DataDirekt POLYNOME_DIREKT {
            get {
                return this.POLYNOME_DIREKTField;
            }
            set {
                if ((object.ReferenceEquals(this.POLYNOME_DIREKTField, value) != true)) {
                    this.POLYNOME_DIREKTField = value;
                    this.RaisePropertyChanged("POLYNOME_DIREKT");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

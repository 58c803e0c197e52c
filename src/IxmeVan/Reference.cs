namespace AirCon.IxmeVan {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MotorInfo", Namespace="http://localhost:8091/IxmeVan")]
    public class MotorInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PHASEN_SPANNUNG_FREQUENZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BAUGROESSE_POLZAHLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BAUGROESSEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POLZAHLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NENNLEISTUNGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NENNDREHZAHLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NENNSTROMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ANLAUFZEITField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MAX_FREQUENZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FQMAXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MAX_WELLENLEISTUNGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TEMPERATURBEREICHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string I_MAXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string P_MAX_SYSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PMOT_INPUTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PMOT1_INPUTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETAMOT_INPUTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETAMOT1_INPUTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TAZUL_INPUTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POLUMSCHALT_INPUTField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PHASEN_SPANNUNG_FREQUENZ {
            get {
                return this.PHASEN_SPANNUNG_FREQUENZField;
            }
            set {
                if ((object.ReferenceEquals(this.PHASEN_SPANNUNG_FREQUENZField, value) != true)) {
                    this.PHASEN_SPANNUNG_FREQUENZField = value;
                    this.RaisePropertyChanged("PHASEN_SPANNUNG_FREQUENZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string BAUGROESSE_POLZAHL {
            get {
                return this.BAUGROESSE_POLZAHLField;
            }
            set {
                if ((object.ReferenceEquals(this.BAUGROESSE_POLZAHLField, value) != true)) {
                    this.BAUGROESSE_POLZAHLField = value;
                    this.RaisePropertyChanged("BAUGROESSE_POLZAHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string POLZAHL {
            get {
                return this.POLZAHLField;
            }
            set {
                if ((object.ReferenceEquals(this.POLZAHLField, value) != true)) {
                    this.POLZAHLField = value;
                    this.RaisePropertyChanged("POLZAHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string NENNLEISTUNG {
            get {
                return this.NENNLEISTUNGField;
            }
            set {
                if ((object.ReferenceEquals(this.NENNLEISTUNGField, value) != true)) {
                    this.NENNLEISTUNGField = value;
                    this.RaisePropertyChanged("NENNLEISTUNG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string NENNDREHZAHL {
            get {
                return this.NENNDREHZAHLField;
            }
            set {
                if ((object.ReferenceEquals(this.NENNDREHZAHLField, value) != true)) {
                    this.NENNDREHZAHLField = value;
                    this.RaisePropertyChanged("NENNDREHZAHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string NENNSTROM {
            get {
                return this.NENNSTROMField;
            }
            set {
                if ((object.ReferenceEquals(this.NENNSTROMField, value) != true)) {
                    this.NENNSTROMField = value;
                    this.RaisePropertyChanged("NENNSTROM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string ANLAUFZEIT {
            get {
                return this.ANLAUFZEITField;
            }
            set {
                if ((object.ReferenceEquals(this.ANLAUFZEITField, value) != true)) {
                    this.ANLAUFZEITField = value;
                    this.RaisePropertyChanged("ANLAUFZEIT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string MAX_FREQUENZ {
            get {
                return this.MAX_FREQUENZField;
            }
            set {
                if ((object.ReferenceEquals(this.MAX_FREQUENZField, value) != true)) {
                    this.MAX_FREQUENZField = value;
                    this.RaisePropertyChanged("MAX_FREQUENZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string FQMAX {
            get {
                return this.FQMAXField;
            }
            set {
                if ((object.ReferenceEquals(this.FQMAXField, value) != true)) {
                    this.FQMAXField = value;
                    this.RaisePropertyChanged("FQMAX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string MAX_WELLENLEISTUNG {
            get {
                return this.MAX_WELLENLEISTUNGField;
            }
            set {
                if ((object.ReferenceEquals(this.MAX_WELLENLEISTUNGField, value) != true)) {
                    this.MAX_WELLENLEISTUNGField = value;
                    this.RaisePropertyChanged("MAX_WELLENLEISTUNG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string TEMPERATURBEREICH {
            get {
                return this.TEMPERATURBEREICHField;
            }
            set {
                if ((object.ReferenceEquals(this.TEMPERATURBEREICHField, value) != true)) {
                    this.TEMPERATURBEREICHField = value;
                    this.RaisePropertyChanged("TEMPERATURBEREICH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string I_MAX {
            get {
                return this.I_MAXField;
            }
            set {
                if ((object.ReferenceEquals(this.I_MAXField, value) != true)) {
                    this.I_MAXField = value;
                    this.RaisePropertyChanged("I_MAX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string P_MAX_SYS {
            get {
                return this.P_MAX_SYSField;
            }
            set {
                if ((object.ReferenceEquals(this.P_MAX_SYSField, value) != true)) {
                    this.P_MAX_SYSField = value;
                    this.RaisePropertyChanged("P_MAX_SYS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string PMOT_INPUT {
            get {
                return this.PMOT_INPUTField;
            }
            set {
                if ((object.ReferenceEquals(this.PMOT_INPUTField, value) != true)) {
                    this.PMOT_INPUTField = value;
                    this.RaisePropertyChanged("PMOT_INPUT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string PMOT1_INPUT {
            get {
                return this.PMOT1_INPUTField;
            }
            set {
                if ((object.ReferenceEquals(this.PMOT1_INPUTField, value) != true)) {
                    this.PMOT1_INPUTField = value;
                    this.RaisePropertyChanged("PMOT1_INPUT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string ETAMOT_INPUT {
            get {
                return this.ETAMOT_INPUTField;
            }
            set {
                if ((object.ReferenceEquals(this.ETAMOT_INPUTField, value) != true)) {
                    this.ETAMOT_INPUTField = value;
                    this.RaisePropertyChanged("ETAMOT_INPUT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string ETAMOT1_INPUT {
            get {
                return this.ETAMOT1_INPUTField;
            }
            set {
                if ((object.ReferenceEquals(this.ETAMOT1_INPUTField, value) != true)) {
                    this.ETAMOT1_INPUTField = value;
                    this.RaisePropertyChanged("ETAMOT1_INPUT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string TAZUL_INPUT {
            get {
                return this.TAZUL_INPUTField;
            }
            set {
                if ((object.ReferenceEquals(this.TAZUL_INPUTField, value) != true)) {
                    this.TAZUL_INPUTField = value;
                    this.RaisePropertyChanged("TAZUL_INPUT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string POLUMSCHALT_INPUT {
            get {
                return this.POLUMSCHALT_INPUTField;
            }
            set {
                if ((object.ReferenceEquals(this.POLUMSCHALT_INPUTField, value) != true)) {
                    this.POLUMSCHALT_INPUTField = value;
                    this.RaisePropertyChanged("POLUMSCHALT_INPUT");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErPInfo", Namespace="http://localhost:8091/IxmeVan")]
    public class ErPInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double DICHTEField;
        
        private string EINBAUART_ERPField;
        
        private string EFF_KATEGField;
        
        private string N_REGELUNGField;
        
        private string ETA_S_OPTField;
        
        private string N_ISTField;
        
        private double N_2013Field;
        
        private double N_2015Field;
        
        private double V_OPTField;
        
        private double DP_OPTField;
        
        private double NV_OPTField;
        
        private string P1_OPTField;
        
        private double D_DP_OPTField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double DICHTE {
            get {
                return this.DICHTEField;
            }
            set {
                if ((this.DICHTEField.Equals(value) != true)) {
                    this.DICHTEField = value;
                    this.RaisePropertyChanged("DICHTE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string EINBAUART_ERP {
            get {
                return this.EINBAUART_ERPField;
            }
            set {
                if ((object.ReferenceEquals(this.EINBAUART_ERPField, value) != true)) {
                    this.EINBAUART_ERPField = value;
                    this.RaisePropertyChanged("EINBAUART_ERP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string EFF_KATEG {
            get {
                return this.EFF_KATEGField;
            }
            set {
                if ((object.ReferenceEquals(this.EFF_KATEGField, value) != true)) {
                    this.EFF_KATEGField = value;
                    this.RaisePropertyChanged("EFF_KATEG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string N_REGELUNG {
            get {
                return this.N_REGELUNGField;
            }
            set {
                if ((object.ReferenceEquals(this.N_REGELUNGField, value) != true)) {
                    this.N_REGELUNGField = value;
                    this.RaisePropertyChanged("N_REGELUNG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string ETA_S_OPT {
            get {
                return this.ETA_S_OPTField;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_S_OPTField, value) != true)) {
                    this.ETA_S_OPTField = value;
                    this.RaisePropertyChanged("ETA_S_OPT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string N_IST {
            get {
                return this.N_ISTField;
            }
            set {
                if ((object.ReferenceEquals(this.N_ISTField, value) != true)) {
                    this.N_ISTField = value;
                    this.RaisePropertyChanged("N_IST");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public double N_2013 {
            get {
                return this.N_2013Field;
            }
            set {
                if ((this.N_2013Field.Equals(value) != true)) {
                    this.N_2013Field = value;
                    this.RaisePropertyChanged("N_2013");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public double N_2015 {
            get {
                return this.N_2015Field;
            }
            set {
                if ((this.N_2015Field.Equals(value) != true)) {
                    this.N_2015Field = value;
                    this.RaisePropertyChanged("N_2015");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public double V_OPT {
            get {
                return this.V_OPTField;
            }
            set {
                if ((this.V_OPTField.Equals(value) != true)) {
                    this.V_OPTField = value;
                    this.RaisePropertyChanged("V_OPT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public double DP_OPT {
            get {
                return this.DP_OPTField;
            }
            set {
                if ((this.DP_OPTField.Equals(value) != true)) {
                    this.DP_OPTField = value;
                    this.RaisePropertyChanged("DP_OPT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public double NV_OPT {
            get {
                return this.NV_OPTField;
            }
            set {
                if ((this.NV_OPTField.Equals(value) != true)) {
                    this.NV_OPTField = value;
                    this.RaisePropertyChanged("NV_OPT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=11)]
        public string P1_OPT {
            get {
                return this.P1_OPTField;
            }
            set {
                if ((object.ReferenceEquals(this.P1_OPTField, value) != true)) {
                    this.P1_OPTField = value;
                    this.RaisePropertyChanged("P1_OPT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public double D_DP_OPT {
            get {
                return this.D_DP_OPTField;
            }
            set {
                if ((this.D_DP_OPTField.Equals(value) != true)) {
                    this.D_DP_OPTField = value;
                    this.RaisePropertyChanged("D_DP_OPT");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Keilriementriebe", Namespace="http://localhost:8091/IxmeVan")]
    public class Keilriementriebe : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_15Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_16Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_17Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_18Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_19Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KeilriementriebeInfo KRT_20Field;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_1 {
            get {
                return this.KRT_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_1Field, value) != true)) {
                    this.KRT_1Field = value;
                    this.RaisePropertyChanged("KRT_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_2 {
            get {
                return this.KRT_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_2Field, value) != true)) {
                    this.KRT_2Field = value;
                    this.RaisePropertyChanged("KRT_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_3 {
            get {
                return this.KRT_3Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_3Field, value) != true)) {
                    this.KRT_3Field = value;
                    this.RaisePropertyChanged("KRT_3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_4 {
            get {
                return this.KRT_4Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_4Field, value) != true)) {
                    this.KRT_4Field = value;
                    this.RaisePropertyChanged("KRT_4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_5 {
            get {
                return this.KRT_5Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_5Field, value) != true)) {
                    this.KRT_5Field = value;
                    this.RaisePropertyChanged("KRT_5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_6 {
            get {
                return this.KRT_6Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_6Field, value) != true)) {
                    this.KRT_6Field = value;
                    this.RaisePropertyChanged("KRT_6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_7 {
            get {
                return this.KRT_7Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_7Field, value) != true)) {
                    this.KRT_7Field = value;
                    this.RaisePropertyChanged("KRT_7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_8 {
            get {
                return this.KRT_8Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_8Field, value) != true)) {
                    this.KRT_8Field = value;
                    this.RaisePropertyChanged("KRT_8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KeilriementriebeInfo KRT_9 {
            get {
                return this.KRT_9Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_9Field, value) != true)) {
                    this.KRT_9Field = value;
                    this.RaisePropertyChanged("KRT_9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public KeilriementriebeInfo KRT_10 {
            get {
                return this.KRT_10Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_10Field, value) != true)) {
                    this.KRT_10Field = value;
                    this.RaisePropertyChanged("KRT_10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public KeilriementriebeInfo KRT_11 {
            get {
                return this.KRT_11Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_11Field, value) != true)) {
                    this.KRT_11Field = value;
                    this.RaisePropertyChanged("KRT_11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public KeilriementriebeInfo KRT_12 {
            get {
                return this.KRT_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_12Field, value) != true)) {
                    this.KRT_12Field = value;
                    this.RaisePropertyChanged("KRT_12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public KeilriementriebeInfo KRT_13 {
            get {
                return this.KRT_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_13Field, value) != true)) {
                    this.KRT_13Field = value;
                    this.RaisePropertyChanged("KRT_13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public KeilriementriebeInfo KRT_14 {
            get {
                return this.KRT_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_14Field, value) != true)) {
                    this.KRT_14Field = value;
                    this.RaisePropertyChanged("KRT_14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public KeilriementriebeInfo KRT_15 {
            get {
                return this.KRT_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_15Field, value) != true)) {
                    this.KRT_15Field = value;
                    this.RaisePropertyChanged("KRT_15");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public KeilriementriebeInfo KRT_16 {
            get {
                return this.KRT_16Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_16Field, value) != true)) {
                    this.KRT_16Field = value;
                    this.RaisePropertyChanged("KRT_16");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public KeilriementriebeInfo KRT_17 {
            get {
                return this.KRT_17Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_17Field, value) != true)) {
                    this.KRT_17Field = value;
                    this.RaisePropertyChanged("KRT_17");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public KeilriementriebeInfo KRT_18 {
            get {
                return this.KRT_18Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_18Field, value) != true)) {
                    this.KRT_18Field = value;
                    this.RaisePropertyChanged("KRT_18");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public KeilriementriebeInfo KRT_19 {
            get {
                return this.KRT_19Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_19Field, value) != true)) {
                    this.KRT_19Field = value;
                    this.RaisePropertyChanged("KRT_19");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public KeilriementriebeInfo KRT_20 {
            get {
                return this.KRT_20Field;
            }
            set {
                if ((object.ReferenceEquals(this.KRT_20Field, value) != true)) {
                    this.KRT_20Field = value;
                    this.RaisePropertyChanged("KRT_20");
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

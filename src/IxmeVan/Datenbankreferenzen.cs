namespace AirCon.IxmeVan {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PtSound", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public partial class PtSound : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYST_SOUND_15Field;
        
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
        public string PYST_SOUND_1 {
            get {
                return this.PYST_SOUND_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_1Field, value) != true)) {
                    this.PYST_SOUND_1Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYST_SOUND_2 {
            get {
                return this.PYST_SOUND_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_2Field, value) != true)) {
                    this.PYST_SOUND_2Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYST_SOUND_3 {
            get {
                return this.PYST_SOUND_3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_3Field, value) != true)) {
                    this.PYST_SOUND_3Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYST_SOUND_4 {
            get {
                return this.PYST_SOUND_4Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_4Field, value) != true)) {
                    this.PYST_SOUND_4Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYST_SOUND_5 {
            get {
                return this.PYST_SOUND_5Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_5Field, value) != true)) {
                    this.PYST_SOUND_5Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYST_SOUND_6 {
            get {
                return this.PYST_SOUND_6Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_6Field, value) != true)) {
                    this.PYST_SOUND_6Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYST_SOUND_7 {
            get {
                return this.PYST_SOUND_7Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_7Field, value) != true)) {
                    this.PYST_SOUND_7Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYST_SOUND_8 {
            get {
                return this.PYST_SOUND_8Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_8Field, value) != true)) {
                    this.PYST_SOUND_8Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYST_SOUND_9 {
            get {
                return this.PYST_SOUND_9Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_9Field, value) != true)) {
                    this.PYST_SOUND_9Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string PYST_SOUND_10 {
            get {
                return this.PYST_SOUND_10Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_10Field, value) != true)) {
                    this.PYST_SOUND_10Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string PYST_SOUND_11 {
            get {
                return this.PYST_SOUND_11Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_11Field, value) != true)) {
                    this.PYST_SOUND_11Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string PYST_SOUND_12 {
            get {
                return this.PYST_SOUND_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_12Field, value) != true)) {
                    this.PYST_SOUND_12Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string PYST_SOUND_13 {
            get {
                return this.PYST_SOUND_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_13Field, value) != true)) {
                    this.PYST_SOUND_13Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string PYST_SOUND_14 {
            get {
                return this.PYST_SOUND_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_14Field, value) != true)) {
                    this.PYST_SOUND_14Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string PYST_SOUND_15 {
            get {
                return this.PYST_SOUND_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYST_SOUND_15Field, value) != true)) {
                    this.PYST_SOUND_15Field = value;
                    this.RaisePropertyChanged("PYST_SOUND_15");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataDirekt", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public partial class DataDirekt : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYDIR_DRUCK_STATISCH_AC_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYDIR_DRUCK_TOTAL_BD_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYDIR_DRUCK_STATISCH_AC_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYDIR_DRUCK_TOTAL_BD_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYDIR_LWA_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYDIR_LEISTUNG_1Field;
        
        private double RHOField;
        
        private double A_AUSField;
        
        private double F_LICHTField;

        private double V_MIN_1Field;
        
        private double V_MAX_1Field;
        
        private double V_ZUL_1Field;
        
        private double V_OPT_1Field;

        private double V_MIN_2Field;
        
        private double V_MAX_2Field;
        
        private double V_ZUL_2Field;
        
        private double V_OPT_2Field;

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
        public string PYDIR_DRUCK_STATISCH_AC_1 {
            get {
                return this.PYDIR_DRUCK_STATISCH_AC_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYDIR_DRUCK_STATISCH_AC_1Field, value) != true)) {
                    this.PYDIR_DRUCK_STATISCH_AC_1Field = value;
                    this.RaisePropertyChanged("PYDIR_DRUCK_STATISCH_AC_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PYDIR_DRUCK_TOTAL_BD_1 {
            get {
                return this.PYDIR_DRUCK_TOTAL_BD_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYDIR_DRUCK_TOTAL_BD_1Field, value) != true)) {
                    this.PYDIR_DRUCK_TOTAL_BD_1Field = value;
                    this.RaisePropertyChanged("PYDIR_DRUCK_TOTAL_BD_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string PYDIR_DRUCK_STATISCH_AC_2 {
            get {
                return this.PYDIR_DRUCK_STATISCH_AC_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYDIR_DRUCK_STATISCH_AC_2Field, value) != true)) {
                    this.PYDIR_DRUCK_STATISCH_AC_2Field = value;
                    this.RaisePropertyChanged("PYDIR_DRUCK_STATISCH_AC_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PYDIR_DRUCK_TOTAL_BD_2 {
            get {
                return this.PYDIR_DRUCK_TOTAL_BD_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYDIR_DRUCK_TOTAL_BD_2Field, value) != true)) {
                    this.PYDIR_DRUCK_TOTAL_BD_2Field = value;
                    this.RaisePropertyChanged("PYDIR_DRUCK_TOTAL_BD_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string PYDIR_LWA_1 {
            get {
                return this.PYDIR_LWA_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYDIR_LWA_1Field, value) != true)) {
                    this.PYDIR_LWA_1Field = value;
                    this.RaisePropertyChanged("PYDIR_LWA_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string PYDIR_LEISTUNG_1 {
            get {
                return this.PYDIR_LEISTUNG_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PYDIR_LEISTUNG_1Field, value) != true)) {
                    this.PYDIR_LEISTUNG_1Field = value;
                    this.RaisePropertyChanged("PYDIR_LEISTUNG_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public double RHO {
            get {
                return this.RHOField;
            }
            set {
                if ((this.RHOField.Equals(value) != true)) {
                    this.RHOField = value;
                    this.RaisePropertyChanged("RHO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public double A_AUS {
            get {
                return this.A_AUSField;
            }
            set {
                if ((this.A_AUSField.Equals(value) != true)) {
                    this.A_AUSField = value;
                    this.RaisePropertyChanged("A_AUS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public double F_LICHT {
            get {
                return this.F_LICHTField;
            }
            set {
                if ((this.F_LICHTField.Equals(value) != true)) {
                    this.F_LICHTField = value;
                    this.RaisePropertyChanged("F_LICHT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public double V_MIN_1 {
            get {
                return this.V_MIN_1Field;
            }
            set {
                if ((this.V_MIN_1Field.Equals(value) != true)) {
                    this.V_MIN_1Field = value;
                    this.RaisePropertyChanged("V_MIN_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public double V_MAX_1 {
            get {
                return this.V_MAX_1Field;
            }
            set {
                if ((this.V_MAX_1Field.Equals(value) != true)) {
                    this.V_MAX_1Field = value;
                    this.RaisePropertyChanged("V_MAX_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public double V_ZUL_1 {
            get {
                return this.V_ZUL_1Field;
            }
            set {
                if ((this.V_ZUL_1Field.Equals(value) != true)) {
                    this.V_ZUL_1Field = value;
                    this.RaisePropertyChanged("V_ZUL_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public double V_OPT_1 {
            get {
                return this.V_OPT_1Field;
            }
            set {
                if ((this.V_OPT_1Field.Equals(value) != true)) {
                    this.V_OPT_1Field = value;
                    this.RaisePropertyChanged("V_OPT_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public double V_MIN_2 {
            get {
                return this.V_MIN_2Field;
            }
            set {
                if ((this.V_MIN_2Field.Equals(value) != true)) {
                    this.V_MIN_2Field = value;
                    this.RaisePropertyChanged("V_MIN_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public double V_MAX_2 {
            get {
                return this.V_MAX_2Field;
            }
            set {
                if ((this.V_MAX_2Field.Equals(value) != true)) {
                    this.V_MAX_2Field = value;
                    this.RaisePropertyChanged("V_MAX_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public double V_ZUL_2 {
            get {
                return this.V_ZUL_2Field;
            }
            set {
                if ((this.V_ZUL_2Field.Equals(value) != true)) {
                    this.V_ZUL_2Field = value;
                    this.RaisePropertyChanged("V_ZUL_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public double V_OPT_2 {
            get {
                return this.V_OPT_2Field;
            }
            set {
                if ((this.V_OPT_2Field.Equals(value) != true)) {
                    this.V_OPT_2Field = value;
                    this.RaisePropertyChanged("V_OPT_2");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ZubehoerInfo", Namespace="http://localhost:8091/IxmeVan", ItemName="ZUBEHOER")]
    [System.SerializableAttribute()]
    public class ZubehoerInfo : System.Collections.Generic.List<AirCon.IxmeVan.ZUBEHOER> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeilriementriebeInfo", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public partial class KeilriementriebeInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string d_MField;
        
        private string d_VField;
        
        private string M_BUCHSEField;
        
        private string V_BUCHSEField;
        
        private string PROFILField;
        
        private string RILL_ZField;
        
        private string A_EFFField;
        
        private string LW_EFFField;
        
        private string F_pruefField;
        
        private string b_pruefField;
        
        private string fr_pruefField;
        
        private string F_DYN_RIEMENField;
        
        private string L10_HField;
        
        private string HINWEISField;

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
        public string d_M {
            get {
                return this.d_MField;
            }
            set {
                if ((object.ReferenceEquals(this.d_MField, value) != true)) {
                    this.d_MField = value;
                    this.RaisePropertyChanged("d_M");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string d_V {
            get {
                return this.d_VField;
            }
            set {
                if ((object.ReferenceEquals(this.d_VField, value) != true)) {
                    this.d_VField = value;
                    this.RaisePropertyChanged("d_V");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string M_BUCHSE {
            get {
                return this.M_BUCHSEField;
            }
            set {
                if ((object.ReferenceEquals(this.M_BUCHSEField, value) != true)) {
                    this.M_BUCHSEField = value;
                    this.RaisePropertyChanged("M_BUCHSE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string V_BUCHSE {
            get {
                return this.V_BUCHSEField;
            }
            set {
                if ((object.ReferenceEquals(this.V_BUCHSEField, value) != true)) {
                    this.V_BUCHSEField = value;
                    this.RaisePropertyChanged("V_BUCHSE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string PROFIL {
            get {
                return this.PROFILField;
            }
            set {
                if ((object.ReferenceEquals(this.PROFILField, value) != true)) {
                    this.PROFILField = value;
                    this.RaisePropertyChanged("PROFIL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string RILL_Z {
            get {
                return this.RILL_ZField;
            }
            set {
                if ((object.ReferenceEquals(this.RILL_ZField, value) != true)) {
                    this.RILL_ZField = value;
                    this.RaisePropertyChanged("RILL_Z");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string A_EFF {
            get {
                return this.A_EFFField;
            }
            set {
                if ((object.ReferenceEquals(this.A_EFFField, value) != true)) {
                    this.A_EFFField = value;
                    this.RaisePropertyChanged("A_EFF");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string LW_EFF {
            get {
                return this.LW_EFFField;
            }
            set {
                if ((object.ReferenceEquals(this.LW_EFFField, value) != true)) {
                    this.LW_EFFField = value;
                    this.RaisePropertyChanged("LW_EFF");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string F_pruef {
            get {
                return this.F_pruefField;
            }
            set {
                if ((object.ReferenceEquals(this.F_pruefField, value) != true)) {
                    this.F_pruefField = value;
                    this.RaisePropertyChanged("F_pruef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string b_pruef {
            get {
                return this.b_pruefField;
            }
            set {
                if ((object.ReferenceEquals(this.b_pruefField, value) != true)) {
                    this.b_pruefField = value;
                    this.RaisePropertyChanged("b_pruef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=10)]
        public string fr_pruef {
            get {
                return this.fr_pruefField;
            }
            set {
                if ((object.ReferenceEquals(this.fr_pruefField, value) != true)) {
                    this.fr_pruefField = value;
                    this.RaisePropertyChanged("fr_pruef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=11)]
        public string F_DYN_RIEMEN {
            get {
                return this.F_DYN_RIEMENField;
            }
            set {
                if ((object.ReferenceEquals(this.F_DYN_RIEMENField, value) != true)) {
                    this.F_DYN_RIEMENField = value;
                    this.RaisePropertyChanged("F_DYN_RIEMEN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=12)]
        public string L10_H {
            get {
                return this.L10_HField;
            }
            set {
                if ((object.ReferenceEquals(this.L10_HField, value) != true)) {
                    this.L10_HField = value;
                    this.RaisePropertyChanged("L10_H");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=13)]
        public string HINWEIS {
            get {
                return this.HINWEISField;
            }
            set {
                if ((object.ReferenceEquals(this.HINWEISField, value) != true)) {
                    this.HINWEISField = value;
                    this.RaisePropertyChanged("HINWEIS");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZUBEHOER", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public partial class ZUBEHOER : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ZUBEHOER_ANZAHLField;
        
        private string ZUBEHOER_IDENTField;
        
        private string ZUBEHOER_BEZField;
        
        private string ZUBEHOER_TYPField;
        
        private string ZUBEHOER_PREISField;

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
        public string ZUBEHOER_ANZAHL {
            get {
                return this.ZUBEHOER_ANZAHLField;
            }
            set {
                if ((object.ReferenceEquals(this.ZUBEHOER_ANZAHLField, value) != true)) {
                    this.ZUBEHOER_ANZAHLField = value;
                    this.RaisePropertyChanged("ZUBEHOER_ANZAHL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string ZUBEHOER_IDENT {
            get {
                return this.ZUBEHOER_IDENTField;
            }
            set {
                if ((object.ReferenceEquals(this.ZUBEHOER_IDENTField, value) != true)) {
                    this.ZUBEHOER_IDENTField = value;
                    this.RaisePropertyChanged("ZUBEHOER_IDENT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string ZUBEHOER_BEZ {
            get {
                return this.ZUBEHOER_BEZField;
            }
            set {
                if ((object.ReferenceEquals(this.ZUBEHOER_BEZField, value) != true)) {
                    this.ZUBEHOER_BEZField = value;
                    this.RaisePropertyChanged("ZUBEHOER_BEZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string ZUBEHOER_TYP {
            get {
                return this.ZUBEHOER_TYPField;
            }
            set {
                if ((object.ReferenceEquals(this.ZUBEHOER_TYPField, value) != true)) {
                    this.ZUBEHOER_TYPField = value;
                    this.RaisePropertyChanged("ZUBEHOER_TYP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string ZUBEHOER_PREIS {
            get {
                return this.ZUBEHOER_PREISField;
            }
            set {
                if ((object.ReferenceEquals(this.ZUBEHOER_PREISField, value) != true)) {
                    this.ZUBEHOER_PREISField = value;
                    this.RaisePropertyChanged("ZUBEHOER_PREIS");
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

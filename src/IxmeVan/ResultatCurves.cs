namespace AirCon.IxmeVan {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Eta", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public class Eta : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETA_15Field;
        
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
        public string ETA_1 {
            get {
                return this.ETA_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_1Field, value) != true)) {
                    this.ETA_1Field = value;
                    this.RaisePropertyChanged("ETA_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ETA_2 {
            get {
                return this.ETA_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_2Field, value) != true)) {
                    this.ETA_2Field = value;
                    this.RaisePropertyChanged("ETA_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ETA_3 {
            get {
                return this.ETA_3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_3Field, value) != true)) {
                    this.ETA_3Field = value;
                    this.RaisePropertyChanged("ETA_3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ETA_4 {
            get {
                return this.ETA_4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_4Field, value) != true)) {
                    this.ETA_4Field = value;
                    this.RaisePropertyChanged("ETA_4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ETA_5 {
            get {
                return this.ETA_5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_5Field, value) != true)) {
                    this.ETA_5Field = value;
                    this.RaisePropertyChanged("ETA_5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ETA_6 {
            get {
                return this.ETA_6Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_6Field, value) != true)) {
                    this.ETA_6Field = value;
                    this.RaisePropertyChanged("ETA_6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ETA_7 {
            get {
                return this.ETA_7Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_7Field, value) != true)) {
                    this.ETA_7Field = value;
                    this.RaisePropertyChanged("ETA_7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ETA_8 {
            get {
                return this.ETA_8Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_8Field, value) != true)) {
                    this.ETA_8Field = value;
                    this.RaisePropertyChanged("ETA_8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ETA_9 {
            get {
                return this.ETA_9Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_9Field, value) != true)) {
                    this.ETA_9Field = value;
                    this.RaisePropertyChanged("ETA_9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ETA_10 {
            get {
                return this.ETA_10Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_10Field, value) != true)) {
                    this.ETA_10Field = value;
                    this.RaisePropertyChanged("ETA_10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string ETA_11 {
            get {
                return this.ETA_11Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_11Field, value) != true)) {
                    this.ETA_11Field = value;
                    this.RaisePropertyChanged("ETA_11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string ETA_12 {
            get {
                return this.ETA_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_12Field, value) != true)) {
                    this.ETA_12Field = value;
                    this.RaisePropertyChanged("ETA_12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string ETA_13 {
            get {
                return this.ETA_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_13Field, value) != true)) {
                    this.ETA_13Field = value;
                    this.RaisePropertyChanged("ETA_13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string ETA_14 {
            get {
                return this.ETA_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_14Field, value) != true)) {
                    this.ETA_14Field = value;
                    this.RaisePropertyChanged("ETA_14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ETA_15 {
            get {
                return this.ETA_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.ETA_15Field, value) != true)) {
                    this.ETA_15Field = value;
                    this.RaisePropertyChanged("ETA_15");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Rpm", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public class Rpm : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPM_15Field;
        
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
        public string RPM_1 {
            get {
                return this.RPM_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_1Field, value) != true)) {
                    this.RPM_1Field = value;
                    this.RaisePropertyChanged("RPM_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RPM_2 {
            get {
                return this.RPM_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_2Field, value) != true)) {
                    this.RPM_2Field = value;
                    this.RaisePropertyChanged("RPM_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RPM_3 {
            get {
                return this.RPM_3Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_3Field, value) != true)) {
                    this.RPM_3Field = value;
                    this.RaisePropertyChanged("RPM_3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RPM_4 {
            get {
                return this.RPM_4Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_4Field, value) != true)) {
                    this.RPM_4Field = value;
                    this.RaisePropertyChanged("RPM_4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RPM_5 {
            get {
                return this.RPM_5Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_5Field, value) != true)) {
                    this.RPM_5Field = value;
                    this.RaisePropertyChanged("RPM_5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RPM_6 {
            get {
                return this.RPM_6Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_6Field, value) != true)) {
                    this.RPM_6Field = value;
                    this.RaisePropertyChanged("RPM_6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RPM_7 {
            get {
                return this.RPM_7Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_7Field, value) != true)) {
                    this.RPM_7Field = value;
                    this.RaisePropertyChanged("RPM_7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RPM_8 {
            get {
                return this.RPM_8Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_8Field, value) != true)) {
                    this.RPM_8Field = value;
                    this.RaisePropertyChanged("RPM_8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RPM_9 {
            get {
                return this.RPM_9Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_9Field, value) != true)) {
                    this.RPM_9Field = value;
                    this.RaisePropertyChanged("RPM_9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string RPM_10 {
            get {
                return this.RPM_10Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_10Field, value) != true)) {
                    this.RPM_10Field = value;
                    this.RaisePropertyChanged("RPM_10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string RPM_11 {
            get {
                return this.RPM_11Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_11Field, value) != true)) {
                    this.RPM_11Field = value;
                    this.RaisePropertyChanged("RPM_11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string RPM_12 {
            get {
                return this.RPM_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_12Field, value) != true)) {
                    this.RPM_12Field = value;
                    this.RaisePropertyChanged("RPM_12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string RPM_13 {
            get {
                return this.RPM_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_13Field, value) != true)) {
                    this.RPM_13Field = value;
                    this.RaisePropertyChanged("RPM_13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string RPM_14 {
            get {
                return this.RPM_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_14Field, value) != true)) {
                    this.RPM_14Field = value;
                    this.RaisePropertyChanged("RPM_14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string RPM_15 {
            get {
                return this.RPM_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.RPM_15Field, value) != true)) {
                    this.RPM_15Field = value;
                    this.RaisePropertyChanged("RPM_15");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Power", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public class Power : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POWER_15Field;
        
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
        public string POWER_1 {
            get {
                return this.POWER_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_1Field, value) != true)) {
                    this.POWER_1Field = value;
                    this.RaisePropertyChanged("POWER_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string POWER_2 {
            get {
                return this.POWER_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_2Field, value) != true)) {
                    this.POWER_2Field = value;
                    this.RaisePropertyChanged("POWER_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string POWER_3 {
            get {
                return this.POWER_3Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_3Field, value) != true)) {
                    this.POWER_3Field = value;
                    this.RaisePropertyChanged("POWER_3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string POWER_4 {
            get {
                return this.POWER_4Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_4Field, value) != true)) {
                    this.POWER_4Field = value;
                    this.RaisePropertyChanged("POWER_4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string POWER_5 {
            get {
                return this.POWER_5Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_5Field, value) != true)) {
                    this.POWER_5Field = value;
                    this.RaisePropertyChanged("POWER_5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string POWER_6 {
            get {
                return this.POWER_6Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_6Field, value) != true)) {
                    this.POWER_6Field = value;
                    this.RaisePropertyChanged("POWER_6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string POWER_7 {
            get {
                return this.POWER_7Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_7Field, value) != true)) {
                    this.POWER_7Field = value;
                    this.RaisePropertyChanged("POWER_7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string POWER_8 {
            get {
                return this.POWER_8Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_8Field, value) != true)) {
                    this.POWER_8Field = value;
                    this.RaisePropertyChanged("POWER_8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string POWER_9 {
            get {
                return this.POWER_9Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_9Field, value) != true)) {
                    this.POWER_9Field = value;
                    this.RaisePropertyChanged("POWER_9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string POWER_10 {
            get {
                return this.POWER_10Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_10Field, value) != true)) {
                    this.POWER_10Field = value;
                    this.RaisePropertyChanged("POWER_10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string POWER_11 {
            get {
                return this.POWER_11Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_11Field, value) != true)) {
                    this.POWER_11Field = value;
                    this.RaisePropertyChanged("POWER_11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string POWER_12 {
            get {
                return this.POWER_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_12Field, value) != true)) {
                    this.POWER_12Field = value;
                    this.RaisePropertyChanged("POWER_12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string POWER_13 {
            get {
                return this.POWER_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_13Field, value) != true)) {
                    this.POWER_13Field = value;
                    this.RaisePropertyChanged("POWER_13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string POWER_14 {
            get {
                return this.POWER_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_14Field, value) != true)) {
                    this.POWER_14Field = value;
                    this.RaisePropertyChanged("POWER_14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string POWER_15 {
            get {
                return this.POWER_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.POWER_15Field, value) != true)) {
                    this.POWER_15Field = value;
                    this.RaisePropertyChanged("POWER_15");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Sound", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public class Sound : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SOUND_15Field;
        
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
        public string SOUND_1 {
            get {
                return this.SOUND_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_1Field, value) != true)) {
                    this.SOUND_1Field = value;
                    this.RaisePropertyChanged("SOUND_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SOUND_2 {
            get {
                return this.SOUND_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_2Field, value) != true)) {
                    this.SOUND_2Field = value;
                    this.RaisePropertyChanged("SOUND_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SOUND_3 {
            get {
                return this.SOUND_3Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_3Field, value) != true)) {
                    this.SOUND_3Field = value;
                    this.RaisePropertyChanged("SOUND_3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SOUND_4 {
            get {
                return this.SOUND_4Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_4Field, value) != true)) {
                    this.SOUND_4Field = value;
                    this.RaisePropertyChanged("SOUND_4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SOUND_5 {
            get {
                return this.SOUND_5Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_5Field, value) != true)) {
                    this.SOUND_5Field = value;
                    this.RaisePropertyChanged("SOUND_5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SOUND_6 {
            get {
                return this.SOUND_6Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_6Field, value) != true)) {
                    this.SOUND_6Field = value;
                    this.RaisePropertyChanged("SOUND_6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SOUND_7 {
            get {
                return this.SOUND_7Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_7Field, value) != true)) {
                    this.SOUND_7Field = value;
                    this.RaisePropertyChanged("SOUND_7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SOUND_8 {
            get {
                return this.SOUND_8Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_8Field, value) != true)) {
                    this.SOUND_8Field = value;
                    this.RaisePropertyChanged("SOUND_8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SOUND_9 {
            get {
                return this.SOUND_9Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_9Field, value) != true)) {
                    this.SOUND_9Field = value;
                    this.RaisePropertyChanged("SOUND_9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string SOUND_10 {
            get {
                return this.SOUND_10Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_10Field, value) != true)) {
                    this.SOUND_10Field = value;
                    this.RaisePropertyChanged("SOUND_10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string SOUND_11 {
            get {
                return this.SOUND_11Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_11Field, value) != true)) {
                    this.SOUND_11Field = value;
                    this.RaisePropertyChanged("SOUND_11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string SOUND_12 {
            get {
                return this.SOUND_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_12Field, value) != true)) {
                    this.SOUND_12Field = value;
                    this.RaisePropertyChanged("SOUND_12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string SOUND_13 {
            get {
                return this.SOUND_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_13Field, value) != true)) {
                    this.SOUND_13Field = value;
                    this.RaisePropertyChanged("SOUND_13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string SOUND_14 {
            get {
                return this.SOUND_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_14Field, value) != true)) {
                    this.SOUND_14Field = value;
                    this.RaisePropertyChanged("SOUND_14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string SOUND_15 {
            get {
                return this.SOUND_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.SOUND_15Field, value) != true)) {
                    this.SOUND_15Field = value;
                    this.RaisePropertyChanged("SOUND_15");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Limits", Namespace="http://localhost:8091/IxmeVan")]
    [System.SerializableAttribute()]
    public class Limits : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LIMITS_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LIMITS_2Field;
        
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
        public string LIMITS_1 {
            get {
                return this.LIMITS_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.LIMITS_1Field, value) != true)) {
                    this.LIMITS_1Field = value;
                    this.RaisePropertyChanged("LIMITS_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LIMITS_2 {
            get {
                return this.LIMITS_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LIMITS_2Field, value) != true)) {
                    this.LIMITS_2Field = value;
                    this.RaisePropertyChanged("LIMITS_2");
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

namespace AirCon.IxmeVan {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Freq", Namespace="http://localhost:8091/IxmeVan")]
    public enum Freq : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="3-400-50")]
        _340050 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="3-440-60")]
        _344060 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="3-460-60")]
        _346060 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="1-230-50")]
        _123050 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="1-230-60")]
        _123060 = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Einheit_V", Namespace="http://localhost:8091/IxmeVan")]
    public enum Einheit_V : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="m3/h")]
        m3h = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="m3/min")]
        m3min = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="m3/s")]
        m3s = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="ft3/h")]
        ft3h = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="ft3/min")]
        ft3min = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="ft3/s")]
        ft3s = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Einheit_L", Namespace="http://localhost:8091/IxmeVan")]
    public enum Einheit_L : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MM = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CM = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        M = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INCH = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FOOT = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Einheit_P", Namespace="http://localhost:8091/IxmeVan")]
    public enum Einheit_P : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PA = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="mm wg")]
        mmwg = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="inch wg")]
        inchwg = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        torr = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Sprache", Namespace="http://localhost:8091/IxmeVan")]
    public enum Sprache : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ES = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FR = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HU = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IT = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PL = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RU = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SWE = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Einbauart", Namespace="http://localhost:8091/IxmeVan")]
    public enum Einbauart : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        A = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        B = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        C = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        D = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Antriebsart", Namespace="http://localhost:8091/IxmeVan")]
    public enum Antriebsart : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RIEMEN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DIR_FU_FREI = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DIR_FU_KUP = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DIR_FU_AUS = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DIREKT = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Zub", Namespace="http://localhost:8091/IxmeVan")]
    public enum Zub : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JA = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEIN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        S = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        K = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        H = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        P = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Baureihe", Namespace="http://localhost:8091/IxmeVan")]
    public enum Baureihe : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="ADH 00")]
        ADH00 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="ADH 00-Z")]
        ADH00Z = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AT = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="AT-Z")]
        ATZ = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DD = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DDM = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DDMB = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DDME = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="FDA 31")]
        FDA31 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RBA 21-EC-SE")]
        RBA21ECSE = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 00")]
        RDA00 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 21")]
        RDA21 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 21-AC-ST")]
        RDA21ACST = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 21-AC-STe")]
        RDA21ACSTe = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 21-EC-SE")]
        RDA21ECSE = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 31")]
        RDA31 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 31-AC-ST")]
        RDA31ACST = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 31-AC-STe")]
        RDA31ACSTe = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 31-EC-ST")]
        RDA31ECST = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 31-EC-SE")]
        RDA31ECSE = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDA 32")]
        RDA32 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDH 00")]
        RDH00 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDH 00-Z")]
        RDH00Z = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDM 31")]
        RDM31 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDM 31_A")]
        RDM31_A = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDM 32")]
        RDM32 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDM 32_A")]
        RDM32_A = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDM 56")]
        RDM56 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RDM 57")]
        RDM57 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="REM 10")]
        REM10 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="REM 40")]
        REM40 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="REM BI")]
        REMBI = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="REM BU")]
        REMBU = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RER 10")]
        RER10 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RGA 31")]
        RGA31 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLE 20-EC")]
        RLE20EC = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLE 30-EC")]
        RLE30EC = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLE E0-EC")]
        RLEE0EC = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM 50-EFF1")]
        RLM50EFF1 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-IE2")]
        RLME0IE2 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-IE2-V")]
        RLME0IE2V = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-IE3")]
        RLME0IE3 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-BE")]
        RLME0BE = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-BE-M")]
        RLME0BEM = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-BE-M-V")]
        RLME0BEMV = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-BI")]
        RLME0BI = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-BI-M")]
        RLME0BIM = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RLM E0-BI-M-V")]
        RLME0BIMV = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RVM F1")]
        RVMF1 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RWM 57")]
        RWM57 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RZA 10")]
        RZA10 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RZM 10-IE2")]
        RZM10IE2 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RZP 10")]
        RZP10 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RZR 10")]
        RZR10 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SLCS = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SLCS_e_300 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SLCS_e_400 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="TEM 00")]
        TEM00 = 57,
    }
}

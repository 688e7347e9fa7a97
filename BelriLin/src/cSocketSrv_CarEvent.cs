namespace BelriLin
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("CarEvent", Namespace="", IsNullable=false)]
public partial class cSocketSrv_CarEvent {
    
    private string keyField;
    
    private string eventTypeField;
    
    private System.DateTime eventStartedField;
    
    private System.DateTime eventFinishedField;
    
    private int spotIDField;
    
    private string spotNameField;
    
    private string operatorField;
    
    private string numberPlateField;
    
    private string correctedNumberPlateField;
    
    private string directionField;
    
    private bool blackListedField;
    
    private bool permittedField;
    
    private float parkingFeeField;
    
    private long timeSpentInField;
    
    /// <remarks/>
    public string Key {
        get {
            return this.keyField;
        }
        set {
            this.keyField = value;
        }
    }
    
    /// <remarks/>
    public string EventType {
        get {
            return this.eventTypeField;
        }
        set {
            this.eventTypeField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime EventStarted {
        get {
            return this.eventStartedField;
        }
        set {
            this.eventStartedField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime EventFinished {
        get {
            return this.eventFinishedField;
        }
        set {
            this.eventFinishedField = value;
        }
    }
    
    /// <remarks/>
    public int SpotID {
        get {
            return this.spotIDField;
        }
        set {
            this.spotIDField = value;
        }
    }
    
    /// <remarks/>
    public string SpotName {
        get {
            return this.spotNameField;
        }
        set {
            this.spotNameField = value;
        }
    }
    
    /// <remarks/>
    public string Operator {
        get {
            return this.operatorField;
        }
        set {
            this.operatorField = value;
        }
    }
    
    /// <remarks/>
    public string NumberPlate {
        get {
            return this.numberPlateField;
        }
        set {
            this.numberPlateField = value;
        }
    }
    
    /// <remarks/>
    public string CorrectedNumberPlate {
        get {
            return this.correctedNumberPlateField;
        }
        set {
            this.correctedNumberPlateField = value;
        }
    }
    
    /// <remarks/>
    public string Direction {
        get {
            return this.directionField;
        }
        set {
            this.directionField = value;
        }
    }
    
    /// <remarks/>
    public bool BlackListed {
        get {
            return this.blackListedField;
        }
        set {
            this.blackListedField = value;
        }
    }
    
    /// <remarks/>
    public bool Permitted {
        get {
            return this.permittedField;
        }
        set {
            this.permittedField = value;
        }
    }
    
    /// <remarks/>
    public float ParkingFee {
        get {
            return this.parkingFeeField;
        }
        set {
            this.parkingFeeField = value;
        }
    }
    
    /// <remarks/>
    public long TimeSpentIn {
        get {
            return this.timeSpentInField;
        }
        set {
            this.timeSpentInField = value;
        }
    }
}
}

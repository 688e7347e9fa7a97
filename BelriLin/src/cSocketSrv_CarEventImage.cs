using System.Xml.Serialization;

namespace BelriLin
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute("CarEventImage", Namespace="", IsNullable=false)]
	public partial class cSocketSrv_CarEventImage
	{
        /// <remarks/>
        public string Key { get{ return this.keyField;} set{this.keyField = value;}
        }

        private string keyField;

        /// <remarks/>
        public string TransactionID { get{ return this.transactionIDField;} set{this.transactionIDField = value;}
        }

        private string transactionIDField;

        /// <remarks/>
        public int SpotID { get{ return this.spotIDField;} set{this.spotIDField = value;}
        }

        private int spotIDField;

        /// <remarks/>
        public System.DateTime EventFinished { get{ return this.eventFinishedField;} set{this.eventFinishedField = value;}
        }

        private System.DateTime eventFinishedField;

        /// <remarks/>
        public int ImageIndex { get{ return this.imageIndexField;} set{this.imageIndexField = value;}
        }

        private int imageIndexField;

        /// <remarks/>
        public byte[] Image { get{ return this.imageField;} set{this.imageField = value;}
        }

        private byte[] imageField;
    }
}

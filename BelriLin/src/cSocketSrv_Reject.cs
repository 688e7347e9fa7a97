using System.Xml.Serialization;

namespace BelriLin
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute("Reject", Namespace="", IsNullable=false)]
	public partial class cSocketSrv_Reject
	{
        /// <remarks/>
        public string Key { get{ return this.keyField;} set{this.keyField = value;}
        }

        private string keyField;

        /// <remarks/>
        public int RejectCode { get{ return this.rejectCodeField;} set{this.rejectCodeField = value;}
        }

        private int rejectCodeField;

        /// <remarks/>
        public string Reason { get{ return this.reasonField;} set{this.reasonField = value;}
        }

        private string reasonField;
    }
}

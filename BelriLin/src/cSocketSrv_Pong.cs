using System.Xml.Serialization;

namespace BelriLin
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute("Pong", Namespace="", IsNullable=false)]
	public partial class cSocketSrv_Pong
	{
        /// <remarks/>
        public string Key { get{ return this.keyField;} set{this.keyField = value;}
        }

        private string keyField;
    }
}

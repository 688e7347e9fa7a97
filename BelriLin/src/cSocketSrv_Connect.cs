using System.Xml.Serialization;

namespace BelriLin
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute("Connect", Namespace="", IsNullable=false)]
	public partial class cSocketSrv_Connect
	{
        /// <remarks/>
        public string LoginName { get{ return this.loginNameField;} set{this.loginNameField = value;}
        }

        private string loginNameField;

        /// <remarks/>
        public string Password { get{ return this.passwordField;} set{this.passwordField = value;}
        }

        private string passwordField;

        /// <remarks/>
        public string EventSubscribe { get{ return this.eventSubscribeField;} set{this.eventSubscribeField = value;}
        }

        private string eventSubscribeField;

        /// <remarks/>
        public string Origin { get{ return this.originField;} set{this.originField = value;}
        }

        private string originField;
    }
}

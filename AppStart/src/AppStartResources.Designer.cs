namespace AppStart {
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class AppStartResources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal AppStartResources() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AppStart.AppStartResources", typeof(AppStartResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static string AppDisplayname {
			get {
				return ResourceManager.GetString("AppDisplayname", resourceCulture);
			}
		}
		
		internal static string Copyright {
			get {
				return ResourceManager.GetString("Copyright", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Login {
			get {
				object obj = ResourceManager.GetObject("frm2Login", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Login_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2Login_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Main {
			get {
				object obj = ResourceManager.GetObject("frm2Main", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Main_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2Main_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Main_left {
			get {
				object obj = ResourceManager.GetObject("frm2Main_left", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Main_left_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2Main_left_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Main_right {
			get {
				object obj = ResourceManager.GetObject("frm2Main_right", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Main_right_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2Main_right_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2QuitPanel {
			get {
				object obj = ResourceManager.GetObject("frm2QuitPanel", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2QuitPanel_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2QuitPanel_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap logo_animation001 {
			get {
				object obj = ResourceManager.GetObject("logo_animation001", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap logo_animation002 {
			get {
				object obj = ResourceManager.GetObject("logo_animation002", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap logo_animation003 {
			get {
				object obj = ResourceManager.GetObject("logo_animation003", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap logo_animation004 {
			get {
				object obj = ResourceManager.GetObject("logo_animation004", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap logo_animation005 {
			get {
				object obj = ResourceManager.GetObject("logo_animation005", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap logo_animation006 {
			get {
				object obj = ResourceManager.GetObject("logo_animation006", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap logo_animation007 {
			get {
				object obj = ResourceManager.GetObject("logo_animation007", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap logo_animation008 {
			get {
				object obj = ResourceManager.GetObject("logo_animation008", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}

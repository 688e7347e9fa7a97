namespace AppStart.Properties {
	
	// The screens' pictures. The menu_lanes* frames have no property: ucBlinkingMenuItem looks
	// them up by name through ResourceManager.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal Resources() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AppStart.Properties.Resources", typeof(Resources).Assembly);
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
		
		internal static global::System.Drawing.Bitmap _01_inactive {
			get {
				object obj = ResourceManager.GetObject("_01_inactive", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap _02_inactive {
			get {
				object obj = ResourceManager.GetObject("_02_inactive", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap _03_inactive {
			get {
				object obj = ResourceManager.GetObject("_03_inactive", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap _04_inactive {
			get {
				object obj = ResourceManager.GetObject("_04_inactive", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap _05_inactive {
			get {
				object obj = ResourceManager.GetObject("_05_inactive", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap _06_inactive {
			get {
				object obj = ResourceManager.GetObject("_06_inactive", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Config {
			get {
				object obj = ResourceManager.GetObject("frm2Config", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Config_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2Config_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Main {
			get {
				object obj = ResourceManager.GetObject("frm2Main", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Permission {
			get {
				object obj = ResourceManager.GetObject("frm2Permission", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2PermissionDetails {
			get {
				object obj = ResourceManager.GetObject("frm2PermissionDetails", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2PermissionDetails_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2PermissionDetails_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Permission_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2Permission_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Reports {
			get {
				object obj = ResourceManager.GetObject("frm2Reports", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2Reports_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2Reports_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2WeeklyPerm {
			get {
				object obj = ResourceManager.GetObject("frm2WeeklyPerm", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap frm2WeeklyPerm_hdready {
			get {
				object obj = ResourceManager.GetObject("frm2WeeklyPerm_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigBlacklist {
			get {
				object obj = ResourceManager.GetObject("pnlConfigBlacklist", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigBlacklistMaintain {
			get {
				object obj = ResourceManager.GetObject("pnlConfigBlacklistMaintain", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigBlacklistMaintain_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigBlacklistMaintain_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigBlacklist_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigBlacklist_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigCameras {
			get {
				object obj = ResourceManager.GetObject("pnlConfigCameras", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigCamerasMaintain {
			get {
				object obj = ResourceManager.GetObject("pnlConfigCamerasMaintain", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigCamerasMaintain_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigCamerasMaintain_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigCameras_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigCameras_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigLickey {
			get {
				object obj = ResourceManager.GetObject("pnlConfigLickey", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigLickey_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigLickey_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigParkingFee {
			get {
				object obj = ResourceManager.GetObject("pnlConfigParkingFee", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigParkingFee_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigParkingFee_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigSystem {
			get {
				object obj = ResourceManager.GetObject("pnlConfigSystem", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigSystemLog {
			get {
				object obj = ResourceManager.GetObject("pnlConfigSystemLog", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigSystemLog_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigSystemLog_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigSystem_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigSystem_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigUsers {
			get {
				object obj = ResourceManager.GetObject("pnlConfigUsers", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigUsersMaintain {
			get {
				object obj = ResourceManager.GetObject("pnlConfigUsersMaintain", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigUsersMaintain_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigUsersMaintain_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlConfigUsers_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlConfigUsers_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlEvents {
			get {
				object obj = ResourceManager.GetObject("pnlEvents", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlEvents_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlEvents_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlParking {
			get {
				object obj = ResourceManager.GetObject("pnlParking", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap pnlParking_hdready {
			get {
				object obj = ResourceManager.GetObject("pnlParking_hdready", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}

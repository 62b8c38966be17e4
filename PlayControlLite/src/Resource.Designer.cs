#pragma warning disable 1591

namespace PlayControlLite {
	
	
	/// <summary>IDs of all resources included in this app.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		
		public partial class Attribute {
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>IDs of all Boolean resources included in this app.</summary>
		public class Boolean {
			/// <summary>Resource ID for resource <c>abc_action_bar_embed_tabs</c> with value <c>0x7f040000</c>.</summary>
			public const int abc_action_bar_embed_tabs = 2130968576;
			/// <summary>Resource ID for resource <c>abc_config_actionMenuItemAllCaps</c> with value <c>0x7f040001</c>.</summary>
			public const int abc_config_actionMenuItemAllCaps = 2130968577;
			/// <summary>Resource ID for resource <c>mtrl_btn_textappearance_all_caps</c> with value <c>0x7f040002</c>.</summary>
			public const int mtrl_btn_textappearance_all_caps = 2130968578;
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
	}
}

#pragma warning restore 1591

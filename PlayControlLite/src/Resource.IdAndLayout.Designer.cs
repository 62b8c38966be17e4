#pragma warning disable 1591

namespace PlayControlLite {
	
	public partial class Resource {
		
		/// <summary>IDs of all Id resources included in this app.</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
		public class Id {
			/// <summary>Resource ID for resource <c>groups</c> with value <c>0x7f080000</c>.</summary>
			public const int groups = 2131230720;
			/// <summary>Resource ID for resource <c>discover</c> with value <c>0x7f080001</c>.</summary>
			public const int discover = 2131230721;
			/// <summary>Resource ID for resource <c>play</c> with value <c>0x7f080002</c>.</summary>
			public const int play = 2131230722;
			/// <summary>Resource ID for resource <c>pause</c> with value <c>0x7f080003</c>.</summary>
			public const int pause = 2131230723;
			/// <summary>Resource ID for resource <c>previous</c> with value <c>0x7f080004</c>.</summary>
			public const int previous = 2131230724;
			/// <summary>Resource ID for resource <c>next</c> with value <c>0x7f080005</c>.</summary>
			public const int next = 2131230725;
			/// <summary>Resource ID for resource <c>volume</c> with value <c>0x7f080006</c>.</summary>
			public const int volume = 2131230726;
			/// <summary>Resource ID for resource <c>voldown</c> with value <c>0x7f080007</c>.</summary>
			public const int voldown = 2131230727;
			/// <summary>Resource ID for resource <c>volup</c> with value <c>0x7f080008</c>.</summary>
			public const int volup = 2131230728;
			/// <summary>Resource ID for resource <c>mute</c> with value <c>0x7f080009</c>.</summary>
			public const int mute = 2131230729;
			/// <summary>Resource ID for resource <c>bass</c> with value <c>0x7f08000a</c>.</summary>
			public const int bass = 2131230730;
			/// <summary>Resource ID for resource <c>favourites</c> with value <c>0x7f08000b</c>.</summary>
			public const int favourites = 2131230731;
			/// <summary>Resource ID for resource <c>favid</c> with value <c>0x7f08000c</c>.</summary>
			public const int favid = 2131230732;
			/// <summary>Resource ID for resource <c>loadfav</c> with value <c>0x7f08000d</c>.</summary>
			public const int loadfav = 2131230733;
			/// <summary>Resource ID for resource <c>household</c> with value <c>0x7f08000e</c>.</summary>
			public const int household = 2131230734;
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		/// <summary>IDs of all Layout resources included in this app.</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
		public class Layout {
			/// <summary>Resource ID for resource <c>activity_main</c> with value <c>0x7f0b0000</c>.</summary>
			public const int activity_main = 2131427328;
			/// <summary>Resource ID for resource <c>list_item</c> with value <c>0x7f0b0001</c>.</summary>
			public const int list_item = 2131427329;
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
	}
}

#pragma warning restore 1591

#pragma warning disable 1591


namespace XamarinTest1 {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {



		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues() {
		}

		public class Attribute {

			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Attribute() {
			}
		}

		public class Drawable {

			// aapt resource value: 0x7f020000
			public const int ic_launcher = 2130837504;

			// aapt resource value: 0x7f020001
			public const int ic_stat_notification = 2130837505;

			// aapt resource value: 0x7f020002
			public const int Icon = 2130837506;

			// aapt resource value: 0x7f020003
			public const int park = 2130837507;

			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable() {
			}
		}

		public class Id {

			// aapt resource value: 0x7f050003
			public const int cpuButton = 2131034115;

			// aapt resource value: 0x7f050006
			public const int dialogButton = 2131034118;

			// aapt resource value: 0x7f050005
			public const int diskButton = 2131034117;

			// aapt resource value: 0x7f050001
			public const int imageView = 2131034113;

			// aapt resource value: 0x7f050004
			public const int memoryButton = 2131034116;

			// aapt resource value: 0x7f050002
			public const int notifyButton = 2131034114;

			// aapt resource value: 0x7f050008
			public const int smsButton = 2131034120;

			// aapt resource value: 0x7f050000
			public const int textView1 = 2131034112;

			// aapt resource value: 0x7f050007
			public const int txtPhoneNumber = 2131034119;

			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id() {
			}
		}

		public class Layout {

			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;

			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout() {
			}
		}

		public class String {

			// aapt resource value: 0x7f040001
			public const int ApplicationName = 2130968577;

			// aapt resource value: 0x7f040000
			public const int Hello = 2130968576;

			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private String() {
			}
		}
	}
}

/*
 * Lists the phone type codes, kept as strings, that go in CommonDataKindsPhone's Type column.
 */
using Android.Provider;
using Android.Database;
using Android.Content;
using Android.Syncs;
using Android.Content.Res;
using Java.Lang;

namespace Framework.Android.Api {
	public class CommonDataKindsPhoneType {
		public const string Custom = "0";
		public const string Home = "1";
		/// <summary>
		/// A code only has meaning together with its kind: "2" is Mobile here but Work for email.
		/// </summary>
		public const string Mobile = "2";
		public const string Work = "3";
		public const string FaxWork = "4";
		public const string FaxHome = "5";
	}
}

/*
 * Lists the email type codes, kept as strings, that go in CommonDataKindsEmail's Type column.
 */
using Android.Provider;
using Android.Database;
using Android.Content;
using Android.Syncs;
using Android.Content.Res;
using Java.Lang;

namespace Framework.Android.Api {
	public class CommonDataKindsEmailType {
		public const string Custom = "0";
		public const string Home = "1";
		public const string Work = "2";
		public const string Other = "3";
		public const string Mobile = "4";
	}
}

/*
 * Names the phone row's number, type code and label columns, the same three columns that email
 * rows use.
 */
using System;
using Android.Provider;
using Android.Database;
using Android.Content;
using Android.Syncs;
using Android.Content.Res;
using Java.Lang;

namespace Framework.Android.Api {
	public class CommonDataKindsPhone {
		public const string Number = "DATA1";
		public const string Type = "DATA2";
		public const string Label = "DATA3";
	}
}

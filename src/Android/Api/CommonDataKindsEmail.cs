/*
 * Names the generic data columns that hold an email row's address, type code and label.
 */
using System;
using Android.Provider;
using Android.Database;
using Android.Content;
using Android.Syncs;
using Android.Content.Res;
using Java.Lang;

namespace Framework.Android.Api {
	public class CommonDataKindsEmail {
		public const string Email = "DATA1";
		public const string Type = "DATA2";
		public const string Label = "DATA3";
	}
}

// Stand-in for the Xamarin.Android namespaces that src/Android/Api imports. Xamarin.Android can't be
// had here and those files use none of its types, so the namespaces are declared empty.
namespace Android.Provider { }
namespace Android.Database { }
namespace Android.Content { }
namespace Android.Syncs { }
namespace Android.Content.Res { }
namespace Java.Lang { }

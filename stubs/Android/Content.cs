// Stand-in for Mono.Android's Android.Content, Android.Content.PM, Android.OS, Android.Net,
// Android.Provider, Android.Runtime, Android.Graphics, Java.IO and Android.Support.V4.App: only the
// members the app calls. Preferences and external storage lie in the phone's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.App;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }
    public enum DialogButtonType { Positive = -1, Negative = -2 }

    public class DialogClickEventArgs : EventArgs { }

    public class Context
    {
        /// <summary>
        /// mode is ignored and each call reads the JSON file into a new object, while Android hands
        /// out one shared instance per name.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new SharedPreferences(name);
        public PM.PackageManager PackageManager => new PM.PackageManager();
        public string PackageName => (string)Phone.Manifest.Attribute("package");
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        public Type Component { get; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }

        public Intent() { }
        public Intent(string action) => Action = action;
        public Intent(Context packageContext, Type type) => Component = type;

        public void PutExtra(string name, object value) => extras[name] = value;
        public object GetExtra(string name) => extras.TryGetValue(name, out var v) ? v : null;
        public string GetStringExtra(string name) => GetExtra(name) as string;
        public int GetIntExtra(string name, int defaultValue) => GetExtra(name) is int i ? i : defaultValue;
        public void SetAction(string action) => Action = action;

        public void SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
        }
    }

    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
    }

    /// <summary>One JSON file a name in the phone's folder.</summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string file;
        readonly Dictionary<string, string> values;

        public SharedPreferences(string name)
        {
            file = Path.Combine(Phone.Folder, "shared_prefs", name + ".json");
            values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
                                       : new Dictionary<string, string>();
        }

        /// <summary>
        /// Every value is kept as a string, so a value put with PutString is parsed here (or throws
        /// FormatException), whereas Android throws ClassCastException.
        /// </summary>
        public int GetInt(string key, int defValue) => values.TryGetValue(key, out var v) ? int.Parse(v) : defValue;
        public string GetString(string key, string defValue) => values.TryGetValue(key, out var v) ? v : defValue;
        /// <summary>
        /// The editor is the preferences object itself, so a Put shows in the getters before Apply,
        /// unlike Android, where edits appear only on apply or commit.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        public ISharedPreferencesEditor PutInt(string key, int value) => PutString(key, value.ToString());

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            values[key] = value;
            return this;
        }

        public void Apply()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonSerializer.Serialize(values));
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }

    public class PackageInfo
    {
        public string VersionName { get; internal set; }
    }

    public class PackageManager
    {
        /// <summary>
        /// Both arguments are ignored: any package name gives this app's own manifest version,
        /// whereas Android throws NameNotFoundException for an unknown package.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags) =>
            new PackageInfo { VersionName = (string)Phone.Manifest.Attribute(Phone.A + "versionName") };
    }
}

namespace Android.OS
{
    public class Bundle { }

    /// <summary>External storage is the folder "storage" in the phone's folder.</summary>
    public static class Environment
    {
        public static string DirectoryPictures = "Pictures";
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Path.Combine(Phone.Folder, "storage"));
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(ExternalStorageDirectory, type);
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;
        Uri(string text) => this.text = text;
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        /// <summary>Lets the app's Resource class give the libraries their resource ids.</summary>
        public static void UpdateIdValues()
        {
            Phone.R("Id").DeclaringType.GetMethod("UpdateIdValues")?.Invoke(null, null);
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        /// <summary>
        /// The channels are discarded in this stub, unlike Android's Color, which keeps them.
        /// </summary>
        public Color(int r, int g, int b) { }
    }

    /// <summary>No image work is done here: nothing the app runs draws a bitmap.</summary>
    public class Bitmap
    {
        public enum CompressFormat { Jpeg }
        public bool Compress(CompressFormat format, int quality, Stream stream) => throw new NotSupportedException();
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => throw new NotSupportedException();
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable { }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { }
    }
}

namespace Java.IO
{
    public class File
    {
        public string AbsolutePath { get; }
        public File(string path) => AbsolutePath = Path.GetFullPath(path);
        public File(File parent, string child) : this(Path.Combine(parent.AbsolutePath, child)) { }
        public bool Exists() => System.IO.File.Exists(AbsolutePath) || Directory.Exists(AbsolutePath);

        public bool Mkdirs()
        {
            // True is returned even when the folder already existed, unlike Java, where mkdirs
            // then returns false.
            Directory.CreateDirectory(AbsolutePath);
            return true;
        }

        public override string ToString() => AbsolutePath;
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        /// <summary>The phone grants every permission.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) { }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
        }
    }

    /// <summary>Android's own resource ids, with Android's values.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }

        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}

// Namespaces the app imports and takes nothing from; a namespace needs a type to exist.
namespace Android.Locations { class None { } }
namespace Android.Media { class None { } }
namespace Android.Util { class None { } }
namespace Android.Preferences { class None { } }
namespace Android.Views.Animations { class None { } }
namespace Java.Lang { class None { } }

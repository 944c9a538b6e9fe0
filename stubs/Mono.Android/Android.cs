// Stand-in for the Android device and the part of its API (Mono.Android) that XamarinTest1 calls.
// What the device's screen, notification shade and SMS radio would show is printed to standard
// output; the app's resources are read from Resources/ beside the app's assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App {
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute {
        public string Label, Icon;
        public bool MainLauncher;
    }

    public class Activity : Context {
        private readonly Dictionary<int, View> views = new Dictionary<int, View>();

        // Host side: creates the activity and runs its OnCreate, as Android does when it starts one.
        public static T Launch<T>() where T : Activity, new() {
            T activity = new T();
            activity.OnCreate(null);
            return activity;
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        // Inflates the layout: a widget of the element's class, holding its android:text, for each
        // element that has an android:id.
        public void SetContentView(int layoutResID) {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            foreach (XElement element in XDocument.Load(Resources.FileOf(layoutResID)).Descendants()) {
                string id = (string)element.Attribute(android + "id");
                if (id != null) {
                    Type type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName) ?? typeof(View);
                    View view = (View)Activator.CreateInstance(type, this);
                    if (view is TextView textView) {
                        textView.Text = (string)element.Attribute(android + "text") ?? "";
                    }
                    views[Resources.IdOf(id.Substring(id.IndexOf('/') + 1))] = view;
                }
            }
        }

        public View FindViewById(int id) {
            return views.TryGetValue(id, out View view) ? view : null;
        }

        public T FindViewById<T>(int id) where T : View {
            return (T)FindViewById(id);
        }
    }

    public class Dialog {
        private View contentView;
        private string title;

        public Dialog(Context context) { }
        public void SetContentView(View view) { contentView = view; }
        public void SetTitle(string title) { this.title = title; }

        public void Show() {
            Console.WriteLine("[Dialog] " + title + ": " + (contentView as TextView)?.Text);
        }
    }

    public class PendingIntent {
        internal Intent Intent;

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, int flags) {
            return new PendingIntent { Intent = intent };
        }
    }

    public class Notification {
        internal string Title, Text, SubText;
        internal int SmallIcon;
        internal Bitmap LargeIcon;
        internal PendingIntent ContentIntent;
        internal bool AutoCancel;

        public class Builder {
            private readonly Notification notification = new Notification();

            public Builder(Context context) { }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetLargeIcon(Bitmap icon) { notification.LargeIcon = icon; return this; }
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetSubText(string text) { notification.SubText = text; return this; }
            public Notification Build() { return notification; }
        }
    }

    public class NotificationManager : Java.Lang.Object {
        // The notification shade shows what the notification holds and what a tap on it opens.
        public void Notify(int id, Notification notification) {
            Bitmap large = notification.LargeIcon;
            Intent intent = notification.ContentIntent?.Intent;
            Console.WriteLine($"[Notification {id}] {notification.Title} | {notification.Text} | {notification.SubText}"
                + $" | small icon {notification.SmallIcon} | large icon {(large == null ? "none" : large.Width + "x" + large.Height)}"
                + $" | tap: {intent?.Action} {intent?.Data} | auto-cancel {notification.AutoCancel}");
        }
    }
}

namespace Android.Content {
    public enum FileCreationMode { Private }

    public abstract class Context : Java.Lang.Object {
        public const string NotificationService = "notification";

        public Resources Resources => new Resources(GetType());

        // The app's data folder is the one that ANDROID_APP_DATA names, else one named after the
        // app's namespace in the system's temp folder.
        public Java.IO.File GetDir(string name, FileCreationMode mode) {
            string data = Environment.GetEnvironmentVariable("ANDROID_APP_DATA") ?? Path.Combine(Path.GetTempPath(), GetType().Namespace);
            return new Java.IO.File(Directory.CreateDirectory(Path.Combine(data, "app_" + name)).FullName);
        }

        public Java.Lang.Object GetSystemService(string name) {
            return name == NotificationService ? new NotificationManager() : null;
        }
    }

    public class Intent {
        public const string ActionView = "android.intent.action.VIEW";

        internal readonly string Action;
        internal readonly Android.Net.Uri Data;

        public Intent(string action, Android.Net.Uri uri) {
            Action = action;
            Data = uri;
        }
    }
}

namespace Android.Content.Res {
    // The app's resources, found from its own Resource class: a nested class names the folder under
    // Resources/ beside the app's assembly, a field of it the file.
    public class Resources {
        private readonly Type app;

        internal Resources(Type app) { this.app = app; }

        private IEnumerable<FieldInfo> Fields() {
            return app.Assembly.GetType(app.Namespace + ".Resource").GetNestedTypes().SelectMany(type => type.GetFields());
        }

        internal string FileOf(int id) {
            FieldInfo field = Fields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id);
            string folder = field == null ? "" : Path.Combine(Path.GetDirectoryName(app.Assembly.Location), "Resources", field.DeclaringType.Name.ToLowerInvariant());
            return Directory.Exists(folder) ? Directory.GetFiles(folder, field.Name + ".*").FirstOrDefault() : null;
        }

        internal int IdOf(string name) {
            return (int)Fields().First(f => f.DeclaringType.Name == "Id" && f.Name == name).GetRawConstantValue();
        }
    }
}

namespace Android.Graphics {
    public class Bitmap {
        public int Width { get; internal set; }
        public int Height { get; internal set; }
    }

    public static class BitmapFactory {
        private static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        /// <summary>
        /// Reads the drawable's PNG, whose width and height stand big-endian at bytes 16 and 20; null
        /// where the file is missing or is not a PNG.
        /// </summary>
        public static Bitmap DecodeResource(Resources res, int id) {
            string file = res.FileOf(id);
            byte[] png = file == null ? new byte[0] : File.ReadAllBytes(file);
            if (png.Length < 24 || !png.Take(8).SequenceEqual(Signature)) {
                return null;
            }
            Func<int, int> bigEndian = at => png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
            return new Bitmap { Width = bigEndian(16), Height = bigEndian(20) };
        }
    }
}

namespace Android.Net {
    public class Uri {
        private string text;

        public static Uri Parse(string uriString) { return new Uri { text = uriString }; }
        public override string ToString() { return text; }
    }
}

namespace Android.OS {
    public class Bundle { }
}

namespace Android.Runtime {
    public static class ResourceIdManager {
        // Nothing to update here: the ids are the constants of the app's Resource class.
        public static void UpdateIdValues() { }
    }
}

namespace Android.Telephony {
    public class SmsManager {
        public static SmsManager Default { get; } = new SmsManager();

        // An empty destination throws, as on Android.
        public void SendTextMessage(string destinationAddress, string scAddress, string text, PendingIntent sentIntent, PendingIntent deliveryIntent) {
            if (string.IsNullOrEmpty(destinationAddress)) {
                throw new Java.Lang.IllegalArgumentException("Invalid destinationAddress");
            }
            Console.WriteLine("[SMS] to " + destinationAddress + ": " + text);
        }
    }
}

namespace Android.Views {
    public class View {
        public View(Context context) { }

        public event EventHandler Click;

        public bool PerformClick() {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }
}

namespace Android.Widget {
    public class TextView : View {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; } = "";
    }

    public class Button : TextView {
        public Button(Context context) : base(context) { }
    }

    public class EditText : TextView {
        public EditText(Context context) : base(context) { }
    }
}

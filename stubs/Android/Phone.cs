// Stand-in for the Android OS that runs the app (not part of the Android API): one UI thread with a
// SynchronizationContext, the activity stack, the app's resources read from its Resources folder,
// the device's folder, connectivity and camera, and the log of what the phone shows besides the screen
// (toasts, progress dialogs, intents to other apps). The console in stubs/Device drives it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Content;

namespace Android.App
{
    public static class Phone
    {
        public static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        public static string Folder { get; private set; }
        public static Assembly App { get; private set; }
        public static bool Online = true;
        public static string CameraPicture;
        public static readonly List<Activity> Stack = new List<Activity>();
        static readonly List<string> events = new List<string>();
        static BlockingCollection<Action> queue;
        static Thread ui;
        static int pending;
        static readonly UiScheduler scheduler = new UiScheduler();

        public static string AppDir => Path.GetDirectoryName(App.Location);
        public static Activity Top => Stack.LastOrDefault();

        /// <summary>Boots a new phone on the folder; the app's Application context goes with it.</summary>
        public static void Boot(string folder, Assembly app)
        {
            queue?.CompleteAdding();
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
            // the app's private files folder (Personal, $HOME/Documents here) exists on a phone
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            App = app;
            Online = true;
            CameraPicture = null;
            Stack.Clear();
            pending = 0;
            TakeEvents();
            queue = new BlockingCollection<Action>();
            ui = new Thread(Loop) { IsBackground = true, Name = "UI" };
            ui.Start(queue);
        }

        static void Loop(object q)
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            foreach (Action action in ((BlockingCollection<Action>)q).GetConsumingEnumerable())
            {
                var task = new Task(action);
                task.RunSynchronously(scheduler);
                if (task.Exception != null)
                    Event("La aplicación se detuvo: " + task.Exception.InnerException.GetType().Name + ": " + task.Exception.InnerException.Message);
                Interlocked.Decrement(ref pending);
            }
        }

        public static bool OnUiThread => Thread.CurrentThread == ui;

        public static void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        /// <summary>Waits until nothing is queued for the UI thread and no task the app started runs.</summary>
        public static void WaitIdle(int seconds = 60)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            // the dialogs are read only once nothing runs that could change them
            while ((Volatile.Read(ref pending) > 0 || Stack.Any(a => a.Dialogs.OfType<ProgressDialog>().Any()))
                   && DateTime.UtcNow < end)
                Thread.Sleep(5);
        }

        public static void Event(string text)
        {
            lock (events) events.Add(text);
        }

        public static List<string> TakeEvents()
        {
            lock (events)
            {
                var taken = events.ToList();
                events.Clear();
                return taken;
            }
        }

        /// <summary>Starts an activity the way Android does: after the current UI work.</summary>
        public static void Launch(Intent intent, Activity caller, int requestCode)
        {
            Post(() =>
            {
                if (intent.Component != null)
                {
                    var activity = (Activity)Activator.CreateInstance(intent.Component);
                    activity.Intent = intent;
                    Stack.Add(activity);
                    activity.OnCreate(null);
                    _ = activity.OptionsMenu;
                }
                else if (intent.Action == Android.Provider.MediaStore.ActionImageCapture)
                {
                    var output = intent.GetExtra(Android.Provider.MediaStore.ExtraOutput)?.ToString().Replace("file://", "");
                    bool ok = CameraPicture != null && File.Exists(CameraPicture);
                    if (ok) File.Copy(CameraPicture, output, true);
                    Event(ok ? "Cámara: foto en " + output : "Cámara: cancelada");
                    Post(() => caller.OnActivityResult(requestCode, ok ? Result.Ok : Result.Canceled, intent));
                }
                else
                    Event("Abrir: " + intent.Data + " (" + intent.Type + ")");
            });
        }

        public static void Finish(Activity activity)
        {
            bool top = activity == Top;
            Stack.Remove(activity);
            if (Stack.Count == 0)
                Event("Aplicación cerrada");
            else if (top)
            {
                var below = Top;
                Post(() => below.OnRestart());
            }
        }

        // ---- resources ----

        public static Type R(string kind) => App.GetTypes().First(t => t.Name == kind && t.DeclaringType?.Name == "Resource"
                                                                       && t.DeclaringType.DeclaringType == null);

        static IEnumerable<FieldInfo> Fields(Type type) => type.GetFields(BindingFlags.Public | BindingFlags.Static)
                                                               .Where(f => f.FieldType == typeof(int));

        /// <summary>The name of a resource value, as the app's Resource class gives it, and its kind.</summary>
        public static (string kind, string name) Name(int value)
        {
            foreach (var kind in R("Id").DeclaringType.GetNestedTypes())
                foreach (var f in Fields(kind))
                    if ((int)f.GetValue(null) == value) return (kind.Name, f.Name);
            return (null, null);
        }

        public static int Id(string name)
        {
            var f = Fields(R("Id")).FirstOrDefault(x => x.Name == name);
            return f == null ? 0 : (int)f.GetValue(null);
        }

        public static XElement Xml(string folder, int value) =>
            XElement.Load(Path.Combine(AppDir, "Resources", folder, Name(value).name + ".xml"));

        /// <summary>The text of a value resource (string, colour, ...), by id or by "@kind/name".</summary>
        public static string Value(int value) => Lookup(Name(value).name);

        public static string Text(string text)
        {
            if (text == null || !text.StartsWith("@")) return text;
            return Lookup(text.Substring(text.IndexOf('/') + 1));
        }

        static string Lookup(string name) => Directory.GetFiles(Path.Combine(AppDir, "Resources", "values"), "*.xml")
            .SelectMany(f => XElement.Load(f).Elements()).FirstOrDefault(e => (string)e.Attribute("name") == name)?.Value ?? name;

        public static XElement Manifest => XElement.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml"));

        class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Phone.Post(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        /// <summary>The scheduler of the UI thread's work: tasks it starts run on the pool, and are counted.</summary>
        class UiScheduler : TaskScheduler
        {
            protected override void QueueTask(Task task)
            {
                Interlocked.Increment(ref pending);
                ThreadPool.UnsafeQueueUserWorkItem(_ =>
                {
                    TryExecuteTask(task);
                    Interlocked.Decrement(ref pending);
                }, null);
            }

            protected override bool TryExecuteTaskInline(Task task, bool queued) => OnUiThread && TryExecuteTask(task);
            protected override IEnumerable<Task> GetScheduledTasks() => Enumerable.Empty<Task>();
        }
    }
}

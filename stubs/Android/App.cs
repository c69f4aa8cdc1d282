// Stand-in for Mono.Android's Android.App: activities on the phone's stack, the application context,
// the action bar, alert and progress dialogs. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1 }

    public class Application : Context
    {
        static readonly Application app = new Application();
        public static Context Context => app;
        internal static Application Instance => app;
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; private set; }
        public Application Application => Application.Instance;
        public MenuInflater MenuInflater => new MenuInflater();
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public View Content { get; private set; }
        public readonly List<Dialog> Dialogs = new List<Dialog>();
        Menu menu;

        public Activity()
        {
            var attribute = (ActivityAttribute)GetType().GetCustomAttributes(typeof(ActivityAttribute), false).FirstOrDefault();
            ActionBar = new ActionBar { Title = attribute?.Label };
        }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>The options menu, created on first use as Android does.</summary>
        public Menu OptionsMenu
        {
            get
            {
                if (menu == null) OnCreateOptionsMenu(menu = new Menu());
                return menu;
            }
        }

        public bool RequestWindowFeature(WindowFeatures feature)
        {
            // Any feature passed removes the action bar in this stub, whereas Android drops it
            // only for features such as NoTitle.
            ActionBar = null;
            return true;
        }

        public void SetContentView(int layoutResId) => Content = LayoutInflater.Inflate(layoutResId, null);

        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void StartActivity(Intent intent) => Phone.Launch(intent, this, -1);
        public void StartActivityForResult(Intent intent, int requestCode) => Phone.Launch(intent, this, requestCode);

        public void Finish() => Phone.Finish(this);
        public void RunOnUiThread(Action action) => Phone.Post(action);

        public bool MoveTaskToBack(bool nonRoot)
        {
            // nonRoot is ignored and true is returned every time, whereas Android returns false
            // when nonRoot is false and this activity is not the root of its task.
            Phone.Event("Aplicación en segundo plano");
            return true;
        }
    }

    public enum ActionBarNavigationMode { Standard = 0 }

    public class ActionBar
    {
        public string Title { get; internal set; }
        public bool ShowTitle { get; private set; } = true;
        public bool HomeAsUp { get; private set; }
        public ActionBarNavigationMode NavigationMode { get; set; }

        internal ActionBar() { }
        public void SetTitle(int resId) => Title = Phone.Value(resId);
        public void SetDisplayShowTitleEnabled(bool show) => ShowTitle = show;
        public void SetDisplayHomeAsUpEnabled(bool up) => HomeAsUp = up;
        /// <summary>
        /// The icon and background setters do nothing in this stub, whereas Android draws them on
        /// the action bar.
        /// </summary>
        public void SetIcon(int resId) { }
        public void SetIcon(Drawable icon) { }
        public void SetBackgroundDrawable(Drawable background) { }
    }

    public class Dialog
    {
        protected readonly Activity owner;
        public string Title { get; protected set; }

        protected Dialog(Context context) => owner = context as Activity ?? Phone.Top;

        public void Show()
        {
            if (!owner.Dialogs.Contains(this)) owner.Dialogs.Add(this);
        }

        public void Dismiss() => owner.Dialogs.Remove(this);
        public void Hide() => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        readonly Dictionary<int, (Button button, EventHandler<DialogClickEventArgs> listener)> buttons =
            new Dictionary<int, (Button, EventHandler<DialogClickEventArgs>)>();

        AlertDialog(Context context) : base(context) { }

        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var b) ? b.button : null;
        public IEnumerable<Button> Buttons => buttons.Values.Select(b => b.button);

        /// <summary>A tap on a button: a Click the app set replaces the default, which calls the
        /// builder's listener and dismisses the dialog.</summary>
        public void Press(Button button)
        {
            if (button.HasClick)
            {
                button.PerformClick();
                return;
            }
            var entry = buttons.Values.First(b => b.button == button);
            entry.listener?.Invoke(this, new DialogClickEventArgs());
            Dismiss();
        }

        public class Builder
        {
            readonly AlertDialog dialog;

            public Builder(Context context) => dialog = new AlertDialog(context);

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) =>
                Add((int)DialogButtonType.Positive, text, handler);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) =>
                Add((int)DialogButtonType.Negative, text, handler);

            Builder Add(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons[which] = (new Button(dialog.owner) { Text = text }, handler);
                return this;
            }

            public AlertDialog Create() => dialog;
        }
    }

    public class ProgressDialog : Dialog
    {
        ProgressDialog(Context context) : base(context) { }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var progress = new ProgressDialog(context) { Title = title };
            progress.Show();
            // The indeterminate argument is ignored and nothing is drawn: the dialog exists only
            // as a logged event and an entry in its owner's Dialogs list, not as a window on
            // screen as in Android.
            Phone.Event("Progreso: " + title + " - " + message);
            return progress;
        }
    }
}

// Stand-in for Mono.Android's Android.Views and Android.Widget: views inflated from the app's layout
// files, their events, adapters, menus and toasts. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using Android.Widget;

namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }

    public class View
    {
        public int Id { get; set; }
        public List<View> Children { get; } = new List<View>();
        public event EventHandler Click;

        public View(Context context) { }

        public bool HasClick => Click != null;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        public View FindViewById(int id) =>
            Id == id ? this : Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu { }

    public class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
    }

    public class Menu : IMenu
    {
        public List<MenuItem> Items { get; } = new List<MenuItem>();
    }

    public class MenuInflater
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in Phone.Xml("menu", menuRes).Elements("item"))
                ((Menu)menu).Items.Add(new MenuItem { ItemId = IdOf(item), Title = Phone.Text((string)item.Attribute(Phone.A + "title")) });
        }

        internal static int IdOf(XElement e)
        {
            var id = (string)e.Attribute(Phone.A + "id");
            return id == null ? 0 : Phone.Id(id.Substring(id.IndexOf('/') + 1));
        }
    }

    public class LayoutInflater
    {
        readonly Context context;
        public LayoutInflater(Context context) => this.context = context;

        /// <summary>
        /// root is ignored and the view is never attached to it, unlike Android, which adds the
        /// inflated view to a non-null root.
        /// </summary>
        public View Inflate(int resource, ViewGroup root) => Build(Phone.Xml("layout", resource));

        /// <summary>An element of a layout file becomes the Android.Widget view of its name.</summary>
        View Build(XElement e)
        {
            // Names with no Android.Widget type, such as fully qualified custom views, become a
            // plain ViewGroup here, whereas Android inflates that class or throws
            // InflateException.
            var type = typeof(TextView).Assembly.GetType("Android.Widget." + e.Name.LocalName) ?? typeof(ViewGroup);
            var view = (View)Activator.CreateInstance(type, context);
            view.Id = MenuInflater.IdOf(e);
            if (view is TextView text) text.Text = Phone.Text((string)e.Attribute(Phone.A + "text")) ?? "";
            if (view is ImageView image) image.Drawable = ((string)e.Attribute(Phone.A + "src"))?.Split('/').Last();
            foreach (var child in e.Elements()) view.Children.Add(Build(child));
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Done = 6 }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class TextView : View
    {
        public string Text { get; set; } = "";
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public TextView(Context context) : base(context) { }

        /// <summary>The keyboard's action key on this field.</summary>
        public bool OnEditorAction(ImeAction action)
        {
            var args = new EditorActionEventArgs(action);
            EditorAction?.Invoke(this, args);
            return args.Handled;
        }

        public class EditorActionEventArgs : EventArgs
        {
            public ImeAction ActionId { get; }
            public bool Handled { get; set; }
            public EditorActionEventArgs(ImeAction actionId) => ActionId = actionId;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public string Drawable { get; set; }
        public ImageView(Context context) : base(context) { }
        public void SetImageResource(int resId) => Drawable = Phone.Name(resId).name;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly T[] objects;

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
        {
            this.context = context;
            this.objects = objects;
        }

        public void SetDropDownViewResource(int resource) { }
        public override int Count => objects.Length;
        public override T this[int position] => objects[position];
        public override long GetItemId(int position) => position;
        /// <summary>
        /// textViewResourceId and convertView are ignored: each call builds a new TextView, whereas
        /// Android inflates the given layout and reuses convertView.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) =>
            new TextView(context) { Text = objects[position]?.ToString() };
    }

    public class AdapterView : ViewGroup
    {
        public BaseAdapter Adapter { get; set; }
        public int SelectedItemPosition { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public AdapterView(Context context) : base(context) { }

        public void PerformItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(position));

        public class ItemClickEventArgs : EventArgs
        {
            public int Position { get; }
            public ItemClickEventArgs(int position) => Position = position;
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
    }

    public enum ToastLength { Short = 0 }

    public class Toast
    {
        readonly string text;
        Toast(string text) => this.text = text;
        /// <summary>
        /// context and duration are ignored, and Show only logs the text as a phone event instead
        /// of showing it on screen as Android does.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => Phone.Event("Toast: " + text);
    }
}

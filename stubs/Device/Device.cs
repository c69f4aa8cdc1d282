// The phone (not part of the app): starts the app's MainLauncher activity on the Android stand-in and
// lets a person use it by typed commands, printing the screen after each once the work the command
// set going has finished. Tests drive the app through the same class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

public class Device
{
    public const string Help = "Órdenes: type ID TEXTO | tap ID (en un diálogo: el texto del botón) | done ID | pick ID N | "
                             + "option ID (home = flecha atrás) | back | net off|on | camera ARCHIVO | quit";

    /// <summary>Boots the phone on its folder (preferences, external storage) with the app installed.</summary>
    public Device(string folder) => Phone.Boot(folder, Assembly.Load("WelsaFen"));

    public string Start()
    {
        var launcher = Phone.App.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        Phone.Launch(new Intent(null, launcher), null, -1);
        Phone.WaitIdle();
        return Screen();
    }

    /// <summary>Runs one command and returns the screen once the work it set going has finished.</summary>
    public string Run(string line)
    {
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return Screen();
        string arg = words.Length > 1 ? words[1] : "", rest = words.Length > 2 ? words[2] : "";
        var top = Phone.Top;
        var dialog = top?.Dialogs.OfType<AlertDialog>().LastOrDefault();
        View view = Phone.Id(arg) == 0 ? null : top?.FindViewById(Phone.Id(arg));
        Action action = null;
        switch (words[0])
        {
            case "net":
                Phone.Online = arg == "on";
                return Screen();
            case "camera":
                Phone.CameraPicture = Path.GetFullPath(arg);
                return Screen();
            case "back": action = () => top.OnBackPressed(); break;
            case "option":
                int id = arg == "home" ? Android.Resource.Id.Home : Phone.Id(arg);
                action = () => top.OnOptionsItemSelected(new MenuItem { ItemId = id });
                break;
            case "tap" when dialog != null:
                var button = dialog.Buttons.FirstOrDefault(b => b.Text == (arg + " " + rest).Trim());
                if (button != null) action = () => dialog.Press(button);
                break;
            case "tap" when view != null: action = view.PerformClick; break;
            case "type" when view is TextView field: action = () => field.Text = rest; break;
            case "done" when view is TextView field: action = () => field.OnEditorAction(ImeAction.Done); break;
            case "pick" when view is Spinner spinner: action = () => spinner.SelectedItemPosition = int.Parse(rest); break;
            case "pick" when view is ListView list: action = () => list.PerformItemClick(int.Parse(rest)); break;
        }
        if (action == null)
            return "?? " + line + "\n" + Help + "\n" + Screen();
        if (top != null) Phone.Post(action);
        Phone.WaitIdle();
        return Screen();
    }

    public string Screen()
    {
        var text = new StringBuilder();
        var top = Phone.Top;
        if (top == null)
            text.AppendLine("(la aplicación no está abierta)");
        else
        {
            var bar = top.ActionBar;
            text.AppendLine("== " + top.GetType().Name + (bar != null && bar.ShowTitle ? "  «" + bar.Title + "»" : "")
                            + (bar != null && bar.HomeAsUp ? "  [home]" : ""));
            if (top.Content != null) Describe(top.Content, text);
            var items = top.OptionsMenu.Items;
            if (items.Count > 0)
                text.AppendLine("Menú: " + string.Join(", ", items.Select(i => Phone.Name(i.ItemId).name + " (" + i.Title + ")")));
            foreach (var dialog in top.Dialogs.OfType<AlertDialog>())
                text.AppendLine("Diálogo: " + dialog.Title + " " + string.Join(" ", dialog.Buttons.Select(b => "[" + b.Text + "]")));
        }
        foreach (var e in Phone.TakeEvents()) text.AppendLine("* " + e);
        return text.ToString();
    }

    static void Describe(View view, StringBuilder text)
    {
        if (view.Id != 0)
        {
            string line = Phone.Name(view.Id).name + " " + view.GetType().Name + ": ";
            if (view is AdapterView list)
            {
                var rows = Enumerable.Range(0, list.Adapter?.Count ?? 0)
                                     .Select(i => string.Join(" | ", Texts(list.Adapter.GetView(i, null, list), true))).ToList();
                if (view is Spinner)
                    text.AppendLine(line + string.Join(" / ", rows.Select((r, i) => i == list.SelectedItemPosition ? "*" + r + "*" : r)));
                else
                {
                    text.AppendLine(line + rows.Count + " filas");
                    for (int i = 0; i < rows.Count; i++) text.AppendLine("    " + i + ": " + rows[i]);
                }
                return;
            }
            text.AppendLine(line + string.Join(" | ", Texts(view, false)));
        }
        foreach (var child in view.Children) Describe(child, text);
    }

    /// <summary>What a view shows: its text or image, then its children's (all, or those with no id).</summary>
    static IEnumerable<string> Texts(View view, bool all)
    {
        if (view is TextView t) yield return "\"" + t.Text + "\"";
        if (view is ImageView image) yield return "[" + image.Drawable + "]";
        foreach (var child in view.Children.Where(c => all || c.Id == 0))
            foreach (var s in Texts(child, true)) yield return s;
    }

    public static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0]
            : Environment.GetEnvironmentVariable("WELSAFEN_DEVICE") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "welsafen-device");
        var device = new Device(folder);
        // what the app writes to the console goes to the phone's log, as on Android
        var screen = Console.Out;
        Console.SetOut(new StreamWriter(Path.Combine(folder, "logcat.txt"), true) { AutoFlush = true });
        screen.WriteLine(Help);
        screen.Write(device.Start());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            screen.WriteLine("> " + line);
            screen.Write(device.Run(line));
        }
    }
}

// Replacements for two Android libraries that no registry serves, written from what the app calls:
// BnxAndroid (validators and UI helpers) and ZXing.Net.Mobile (the camera barcode scanner). The
// scanner's camera is the phone's: it decodes the picture the phone's camera sees, a Netpbm
// grayscale (.pgm) file, with ZXing.Net's reader.
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;

namespace BnxAndroid
{
    public static class Validators
    {
        /// <summary>The phone's connectivity.</summary>
        public static bool checkInternet() => Phone.Online;

        /// <summary>True when the field holds text, as its callers use it.</summary>
        public static bool TextIsEmpty(string text) => !string.IsNullOrWhiteSpace(text);
    }

    public static class AndroidUI
    {
        public static void showMessageToast(Activity activity, string text) =>
            Toast.MakeText(activity, text, ToastLength.Short).Show();

        public static void hideKeyboard(Activity activity) => Phone.Event("Teclado oculto");
    }

    public partial class Resource
    {
        public partial class String
        {
            public static int library_name = 0;
        }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public bool UseCustomOverlay { get; set; }
        public string CameraUnsupportedMessage { get; set; }
        public string TopText { get; set; }
        public string BottomText { get; set; }

        public static void Initialize(Application application) { }
        public void Cancel() { }
        public void AutoFocus() { }

        /// <summary>Completes after the current UI work, with what the camera sees, or null.</summary>
        public Task<Result> Scan()
        {
            var result = new TaskCompletionSource<Result>();
            Phone.Post(() => result.SetResult(Decode(Phone.CameraPicture)));
            return result.Task;
        }

        static Result Decode(string picture)
        {
            if (picture == null || !File.Exists(picture)) return null;
            var bytes = File.ReadAllBytes(picture);
            // header "P5 width height maxval" and one byte a pixel
            int at = 0;
            string Token()
            {
                while (char.IsWhiteSpace((char)bytes[at])) at++;
                int start = at;
                while (!char.IsWhiteSpace((char)bytes[at])) at++;
                return Encoding.ASCII.GetString(bytes, start, at - start);
            }
            if (Token() != "P5") return null;
            int width = int.Parse(Token()), height = int.Parse(Token());
            Token();
            var pixels = new byte[width * height];
            Array.Copy(bytes, at + 1, pixels, 0, pixels.Length);
            var source = new RGBLuminanceSource(pixels, width, height, RGBLuminanceSource.BitmapFormat.Gray8);
            return new BarcodeReaderGeneric().Decode(source);
        }
    }

    public partial class Resource
    {
        public partial class Id
        {
            public static int contentFrame = 0;
        }

        public partial class Layout
        {
            public static int zxingscanneractivitylayout = 0;
            public static int zxingscannerfragmentlayout = 0;
        }
    }
}

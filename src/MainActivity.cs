using Android.App;
using Android.OS;
using ZXing.Mobile;

namespace WelsaFen
{
    /// <summary>
    /// Not the launcher; it only initializes the barcode scanner against the application object.
    /// </summary>
    [Activity(Label = "WelsaFen", Icon = "@drawable/icon")]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Initialize the scanner first so it can track the current context
            MobileBarcodeScanner.Initialize (Application);
        }
    }
}

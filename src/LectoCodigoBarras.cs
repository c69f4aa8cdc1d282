/*
 * Starts a ZXing mobile barcode scan as soon as it is constructed and writes the decoded text into
 * the given TextView. A cancelled scan gives a null result and leaves the view unchanged.
 */
using Android.App;
using Android.Widget;
using ZXing.Mobile;

namespace WelsaFen
{
    public class LectoCodigoBarras
    {
        MobileBarcodeScanner scanner;
        TextView scanOutPut;
        public Activity activity { get; set; }
        public string resultado { get; set; }
        public LectoCodigoBarras(Activity activity, TextView scanOutPut)
        {
            this.activity = activity;
            // The scanner must be initialized with the application before any MobileBarcodeScanner
            // is created.
            MobileBarcodeScanner.Initialize(activity.Application);
            // Initialize the scanner first so it can track the current context
            iniciarLectura();
            this.scanOutPut = scanOutPut;
        }

        /// <summary>
        /// This async void method returns to the constructor at the await on Scan; the result is
        /// handled later, after the scan screen closes.
        /// </summary>
        async void iniciarLectura()
        {
            // Instantiate a scanner and start scanning
            scanner = new MobileBarcodeScanner();
            scanner.Cancel();
            scanner.AutoFocus();
            scanner.UseCustomOverlay = false;
            scanner.CameraUnsupportedMessage = "Su camara no soporta el Escaner";
            // These texts are shown above and below the camera preview while the scan runs.
            scanner.TopText = "Mantenga la camara sobre el Código de barras " +
                            "\n Aproximadamente a 10 cm de distancia";
            scanner.BottomText = "Espere un momento, el Código de barras se escaneara automaticamente";
            var result = await scanner.Scan();

            if (result != null)
                HandleScanResult(result);
        }

        /// <summary>
        /// Copies the decoded text into the output view; the returned text is not used by the
        /// caller.
        /// </summary>
        string HandleScanResult(ZXing.Result result)
        {
            scanOutPut.Text = result.Text;
            return result.Text;
        }
    }

}

/*
 * Runs a caller-supplied action on a background task while an indeterminate progress dialog is
 * shown. Afterwards it hides the dialog and shows a toast if the action failed.
 */
using Android.App;
using System.Threading.Tasks;

namespace WelsaFen
{
    public class CargarMetodoProgressDialog
    {
        ProgressDialog progress;
        public Activity activity { get; set; }

        public CargarMetodoProgressDialog(Activity activity)
        {
            this.activity = activity;
        }

        public void runLongMethod(System.Action action, string titulo, string mensaje)
        {
            progress = ProgressDialog.Show(activity, titulo, mensaje, true);
            // The continuation runs on the synchronization context captured here, so runLongMethod
            // needs to be called from the UI thread; when the action throws, only the inner
            // exception's message is shown.
            Task.Factory.StartNew(() =>
            {
                action();
            }).ContinueWith(t =>
            {
                if (progress != null)
                    progress.Hide();
                if (t.IsFaulted)
                    BnxAndroid.AndroidUI.showMessageToast(activity, t.Exception.InnerException.Message);
            },
            TaskScheduler.FromCurrentSynchronizationContext());
        }


    }
}

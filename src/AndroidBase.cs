/*
 * Android UI helpers that activities share: running work off the UI thread behind a spinner, two
 * back-key confirmation dialogs, and toast and alert messages. CargarMetodosProgressDialog runs
 * the action on a worker task, then returns to the caller's synchronization context to dismiss the
 * spinner and toast any failure, so it must be called from the UI thread. Each dialog gives the
 * builder empty button handlers, shows the dialog, and only then attaches the real Click handlers
 * to the buttons.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Android.Content;
using Android.OS;
using Android.Graphics;

namespace WelsaFen
{
    public class AndroidBase
    {
        public AndroidBase()
        {
         

        }

        public void CargarMetodosProgressDialog(Activity activity, Action action, string titulo, string mensaje)
        {
            // The last argument, true, makes the spinner indeterminate, since the action reports
            // no progress.
            ProgressDialog progress = ProgressDialog.Show(
                    activity, titulo, mensaje, true);



            // The action runs on a thread-pool thread, so it must not touch views. The
            // continuation below is queued on the caller's context, which is what lets it dismiss
            // the dialog and show a toast.
            Task.Factory.StartNew(() =>
            {
                action();
            })
            .ContinueWith(t =>
            {
                if (progress != null)
                {
                    progress.Dismiss();
                }
                if (t.IsFaulted)
                {
                    // Task failures arrive wrapped in an AggregateException, so the message shown
                    // is the one from the action's own exception.
                    showMessageToast(activity, t.Exception.InnerException.Message);
                }
            },
                TaskScheduler.FromCurrentSynchronizationContext()
            );
        }

        public void cerrarAppBackKey(Activity activity)
        {
            AlertDialog.Builder confiBuilder = new AlertDialog.Builder(activity);
            confiBuilder.SetTitle("Quiere cerrar la aplicación?");

            // The builder needs handlers so that the buttons exist at all. They are empty because
            // the real handlers are attached after Show.
            confiBuilder.SetPositiveButton("Ok", (senderAlert, args) =>
            {
            });

            confiBuilder.SetNegativeButton("Close", (senderAlert, args) =>
            {
            });

            Dialog confiDialog = confiBuilder.Create();
            confiDialog.Show();

            // GetButton only returns the buttons once the dialog is shown, which is why this
            // follows Show. Attaching Click replaces the dialog's built-in listener, so the dialog
            // no longer closes by itself and each handler decides what happens.
            Button botoncheck = ((AlertDialog)confiDialog).GetButton((int)DialogButtonType.Positive);
            Button botoncheckNegative = ((AlertDialog)confiDialog).GetButton((int)DialogButtonType.Negative);

            botoncheck.Click += delegate
            {
                // Finishes the activity; unlike the other handlers, it does not call Dismiss.
                activity.Finish();
            };

            botoncheckNegative.Click += delegate
            {
                confiDialog.Dismiss();
            };
        }

        public void enviarAppBackgroundBackKey(Activity activity)
        {
            AlertDialog.Builder confiBuilder = new AlertDialog.Builder(activity);
            confiBuilder.SetTitle("Quiere cerrar la aplicación?");

            confiBuilder.SetPositiveButton("Si", (senderAlert, args) =>
            {
            });

            confiBuilder.SetNegativeButton("No", (senderAlert, args) =>
            {
            });

            Dialog confiDialog = confiBuilder.Create();
            confiDialog.Show();

            Button botoncheck = ((AlertDialog)confiDialog).GetButton((int)DialogButtonType.Positive);
            Button botoncheckNegative = ((AlertDialog)confiDialog).GetButton((int)DialogButtonType.Negative);

            botoncheck.Click += delegate
            {
                // MoveTaskToBack(true) sends the whole task to the background even when this is
                // not the root activity, so the app keeps running instead of finishing.
                activity.MoveTaskToBack(true);
                confiDialog.Dismiss();
            };

            botoncheckNegative.Click += delegate
            {
                confiDialog.Dismiss();
            };
        }


        public void showMessageToast(Activity activity, string text)
        {
            Toast.MakeText(activity, text, ToastLength.Short).Show();
        }

        public void showMessageDialog(Activity activity, string text)
        {
            AlertDialog.Builder dialog = new AlertDialog.Builder(activity);
            dialog.SetTitle(text);
            dialog.SetPositiveButton("Ok", (senderAlert, args) =>
            {
            });
            Dialog confiDialog = dialog.Create();
            confiDialog.Show();
            // Same pattern as the back-key dialogs: the handler is attached after Show and
            // dismisses explicitly.
            Button bottonOk = ((AlertDialog)confiDialog).GetButton((int)DialogButtonType.Positive);
            bottonOk.Click += delegate
            {
                confiDialog.Dismiss();
            };

        }

    }/*Fin AndroidBase*/


}

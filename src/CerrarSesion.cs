/*
 * Asks the user to confirm logging out. On "Si" it resets the stored operator key and the saved
 * auto-login credentials in shared preferences, finishes the current activity and opens the login
 * screen; "No" only closes the dialog.
 */
using System;
using Android.App;
using Android.Content;

namespace WelsaFen
{
    public class CerrarSesion
    {
        public Activity activity { get; set; }

        public CerrarSesion(Activity activity)
        {
            this.activity = activity;
        }
        public void cerrar(){
            AlertDialog.Builder builder = new AlertDialog.Builder(activity);
            builder.SetTitle("Quiere cerrar sesión?");
            // The buttons get null handlers here and are wired after Show through GetButton.
            builder.SetPositiveButton("Si", (EventHandler<DialogClickEventArgs>)null);
            builder.SetNegativeButton("No", (EventHandler<DialogClickEventArgs>)null);
            var dialog = builder.Create();
            dialog.Show();

            var ok = dialog.GetButton((int)DialogButtonType.Positive);
            var cancel = dialog.GetButton((int)DialogButtonType.Negative);

            ok.Click += (object sender, EventArgs args) =>
            {
                var prefs = Application.Context.GetSharedPreferences("PREF_NAME", Android.Content.FileCreationMode.Private);
                var prefEditor = prefs.Edit();
                // Writing 0 and empty strings is what IniciarSesionAuto.getLogin reads as no saved
                // login, since it needs both auto_user and auto_pass to be empty for that.
                prefEditor.PutInt("cve_operador", 0);
                prefEditor.PutString("auto_pass", "");
                prefEditor.PutString("auto_user", "");
                prefEditor.Apply();
                activity.Finish();
                Intent intent = new Intent(activity, typeof(LoginActivity));
                activity.StartActivity(intent);
                dialog.Dismiss();
            };  
            cancel.Click += (object sender, EventArgs args) =>
            {
                dialog.Dismiss();
            };
        }
    }
}

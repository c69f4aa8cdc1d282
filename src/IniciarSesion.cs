/*
 * Performs an interactive login with the credentials passed to the three-argument constructor. It
 * calls the login service; on success it stores the operator id and credentials in shared
 * preferences and opens the menu. A rejected login, an exception or invalid input sets error and
 * shows its message as a toast on the UI thread.
 */
using Android.App;
using Android.Widget;
using BnxAndroid;

namespace WelsaFen
{
    public class IniciarSesion
    {
        public Activity activity { get; set; }
        public string login { get; set; }
        public string password { get; set; }

        public ErrorType error { get; set; }

        //para login
        public IniciarSesion(Activity a)
        {
            this.activity = a;
            this.error = new ErrorType();
        }

        public IniciarSesion(Activity a, string login, string password)
        {
            this.activity = a;
            this.login = login;
            this.password = password;
            this.error = new ErrorType();
        }

        public void iniciar()
        {
            // The service is called only when Validators.TextIsEmpty returns true for both values;
            // otherwise the generic invalid-input message is set.
            if (BnxAndroid.Validators.TextIsEmpty(login) && BnxAndroid.Validators.TextIsEmpty(password))
            {
                try
                {
                    Services s = new Services();
                    LoginModel l = s.login(login, password);
                    if (l.Success)
                    {
                        //login exitoso
                        var prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", Android.Content.FileCreationMode.Private);
                        var prefEditor = prefs.Edit();

                        // These are the same keys that CerrarSesion resets and
                        // IniciarSesionAuto.getLogin reads for the next automatic login.
                        prefEditor.PutInt("cve_operador", l.id);
                        prefEditor.PutString("auto_user", login);
                        prefEditor.PutString("auto_pass", password);
                        prefEditor.Apply();

                        Android.Content.Intent intent = new Android.Content.Intent(activity, typeof(MenuActivity));
                        activity.StartActivity(intent);
                    }
                    else
                    {
                        error.errorLog = true;
                        error.errorMsg = "Usuario y/o Contraseña Invalido";
                    }
                }
                catch (System.Exception ex)
                {
                    error.errorLog = true;
                    error.errorMsg = ex.Message;
                }
            }
            else
            {
                error.errorLog = true;
                error.errorMsg = "Favor de escribir algo valido";
            }
            // The toast is posted with RunOnUiThread, so iniciar can be called from a background
            // thread.
            if (error.errorLog)
                activity.RunOnUiThread(() => AndroidUI.showMessageToast(activity, error.errorMsg));
        }
    }
}

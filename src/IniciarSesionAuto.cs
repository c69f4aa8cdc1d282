/*
 * Automatic login from saved credentials. getLogin reads auto_user and auto_pass from shared
 * preferences into login and password and reports whether a login was saved. iniciar then calls
 * the login service with them: it opens the menu on success, and otherwise shows the error as a
 * toast on the UI thread. getLogin has to run before iniciar, because the constructor leaves the
 * credentials unset.
 */
using Android.App;
using Android.Content;

namespace WelsaFen
{
    public class IniciarSesionAuto
    {
        public Activity activity { get; set; }
        public string login { get; set; }
        public string password { get; set; }

        public ErrorType error { get; set; }

        //para login
        public IniciarSesionAuto(Activity a)
        {
            this.activity = a;
            this.error = new ErrorType();
        }

        public void iniciar()
        {
            try
            {
                Services s = new Services();
                LoginModel l = s.login(login, password);
                if (l.Success)
                {
                    Intent intent = new Intent(activity, typeof(MenuActivity));
                    activity.StartActivity(intent);
                }
                else
                {
                    error.errorLog = true;
                    // A rejected saved login is reported as an expired session; the stored
                    // credentials are left as they are.
                    error.errorMsg = "Tu sesion ah Caducado";
                }
            }
            catch (System.Exception ex)
            {
                error.errorLog = true;
                error.errorMsg = ex.Message;
            }
            // RunOnUiThread posts the toast to the UI thread, whichever thread called iniciar.
            if (error.errorLog)
                activity.RunOnUiThread(() => BnxAndroid.AndroidUI.showMessageToast(activity, error.errorMsg));
        }

        public bool getLogin()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            string login = prefs.GetString("auto_user", "");
            string password = prefs.GetString("auto_pass", "");

            // Only when both values are empty is there no saved login; CerrarSesion writes both as
            // empty strings on logout.
            if (login.Equals("") && password.Equals(""))
            {    
                return false; // no existe login
            }
            else
            {
                this.login = login;
                this.password = password;

                return true; // existe login
            }
        }
    }

}

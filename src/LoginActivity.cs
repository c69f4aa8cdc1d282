/*
 * Login screen and app entry point. It builds the form and starts an automatic login when
 * IniciarSesionAuto reports that one is possible; otherwise it waits for the sign-in button or the
 * keyboard's Done action on the password field. Each of these three login paths runs its iniciar
 * method through AndroidBase's progress dialog, then creates, empties and closes the local unit
 * table through the shared data field. init must run before initDelegates, which attaches handlers
 * to the layout that init finds.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Graphics;
using BnxAndroid;

namespace WelsaFen
{
    [Activity(Label = "Trafico", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public class LoginActivity : Activity
    {
        //Agregando evento de oprimir fondo para cerrar teclado
        LinearLayout mainLayout;

        //Elementos de "Login"
        EditText login, password;
        /// <summary>
        /// Rebuilt on every manual attempt so it carries the text typed at that moment.
        /// </summary>
        IniciarSesion inciarSesion;

        IniciarSesionAuto iniciarSesionAuto;

       SQLite<UnidadesSQL> data = new SQLite<UnidadesSQL>();
        AndroidBase android = new AndroidBase();
        WebService servicio = new WebService();

        //Muestra Version
        TextView versionCode;
        protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
            // Set our view from the "Login" layout resource
			RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView (Resource.Layout.Login);

            Button buttonlogin = FindViewById<Button>(Resource.Id.email_sign_in_button);
            login = FindViewById<EditText>(Resource.Id.email);
            password = FindViewById<EditText>(Resource.Id.password);

            iniciarSesionAuto = new IniciarSesionAuto(this);

            // The unit table is created before it is emptied, so the clear call has a table to
            // work on; cerrar then closes the shared data object after each use.
            buttonlogin.Click += delegate { 
                //Inicializando clase login
                inciarSesion = new IniciarSesion(this, login.Text, password.Text);

                //Inicia el metodo login mostrando un progress dialog de fondo
                android.CargarMetodosProgressDialog(this, inciarSesion.iniciar, "Iniciando Sesión", "Por Favor espere..."); 
                data.crearTablaUnidad();
                data.limpiarSqlUnidades();
                data.cerrar();
                
            };

            // Runs inside OnCreate, before the version label and handlers are set up, so an
            // automatic login can start with no user action.
            if (iniciarSesionAuto.getLogin())
            {
                //Inicia el metodo login mostrando un progress dialog de fondo
                android.CargarMetodosProgressDialog(this, iniciarSesionAuto.iniciar, "Iniciando Sesión", "Por Favor espere...");
                data.crearTablaUnidad();
                data.limpiarSqlUnidades();
                data.cerrar();
            }

            string version = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName;

            versionCode = (TextView)FindViewById(Resource.Id.tvVersion);

            versionCode.Text = "Versión: "+version;

            // initDelegates uses mainLayout, which init looks up; swapping the two calls would
            // make the Click subscription fail on a null field.
            init ();
            initDelegates();

		}

        //Si se oprime el boton siguiente inicailiza la sesion
        void HandleEditorAction (object sender, TextView.EditorActionEventArgs e)
        {
            // Left false for any action other than Done so the system still handles it; only Done
            // starts a login and marks the event handled.
            e.Handled = false;
            if (e.ActionId == ImeAction.Done) {
                inciarSesion = new IniciarSesion(this, login.Text, password.Text);
                //Inicia el metodo login mostrando un progress dialog de fondo
                android.CargarMetodosProgressDialog (this, inciarSesion.iniciar, "Iniciando Sesión", "Por Favor espere..."); 
                data.crearTablaUnidad();
                data.limpiarSqlUnidades();
                data.cerrar();
                e.Handled = true;
            }
        }

        public override void OnBackPressed()
        {
            android.cerrarAppBackKey(this);
        }

        public void init()
        {
            mainLayout = (LinearLayout)FindViewById(Resource.Id.main_layout);
        }

        public void initDelegates()
        {
            mainLayout.Click += delegate { AndroidUI.hideKeyboard(this); };
            password.EditorAction += HandleEditorAction;
        }
    }
}

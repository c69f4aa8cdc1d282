/*
 * Main menu after login. It shows the version, hides the action bar title and up arrow, and wires
 * two tiles. The trips tile asks Validators.getValidacionViaje for a code: 0 opens
 * TripInfoAcitivity, 2 opens it with an offline notice, 1 shows a toast, and any other value does
 * nothing. The saddle tile always opens MenuSaddleActivity, and the overflow menu offers Home,
 * which finishes the activity, and logout.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using BnxAndroid;

namespace WelsaFen
{
    [Activity(Label = "MenuActivity", Theme = "@style/AppTheme",ScreenOrientation = ScreenOrientation.Portrait)]    
    public class MenuActivity : Activity
    {
        AndroidBase android = new AndroidBase();
        //Muestra Version
        TextView versionCode;
        //Validacion inicial
        Validators validacion = new Validators();
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Set our view from the "Menu" layout resource
            SetContentView(Resource.Layout.Menu);
            //Inicializacion de botones del menu
            inicializarbotones();

            // Only the activity is passed, so HideActionBar needs no title or colour.
            new ActionBarConfi(this).HideActionBar();

            string version = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName;
           
            versionCode = (TextView)FindViewById(Resource.Id.tvVersion);

            versionCode.Text = "Versión: " + version;

        }

        //Asignacion del overflow
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            // Returning true makes the inflated menu visible.
            MenuInflater.Inflate(Resource.Menu.menu, menu);
           
            return true;
        }

        //Control de las acciones del overflow
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            base.OnOptionsItemSelected(item);
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    break;
                case Resource.Id.action_logout:
                    new CerrarSesion(this).cerrar();
                    break;

            }

            // Returns true whatever item was chosen, so items outside the switch are also reported
            // as handled.
            return true;
        }

        public void cargarViajes()
        {
            Intent intent = new Intent(this, typeof(TripInfoAcitivity));

            StartActivity(intent);
        }

        public void inicializarbotones()
        {
            LinearLayout LinearLayoutUnits = FindViewById<LinearLayout>(Resource.Id.llTrip);
            LinearLayout LinearLayoutSaddles = FindViewById<LinearLayout>(Resource.Id.llSaddle);
            LinearLayoutUnits.Click += (sender, e) =>{
                // The code comes from a loop that stops at the first unit with status 3 or 4.
                // Example: statuses 1 and 3 give 0 and open the list; statuses 1 and 2 give 1 and
                // only show the toast.
                switch (validacion.getValidacionViaje())
                {
                    case 0:
                        cargarViajes();
                        break;
                    case 1:
                        AndroidUI.showMessageToast(this, "No hay viajes disponible");
                        break;
                    case 2:
                        AndroidUI.showMessageToast(this, "Funcionando en modo Offline");
                        Intent intent = new Intent(this, typeof(TripInfoAcitivity));
                        StartActivity(intent);
			            break;
                }
            };
            LinearLayoutSaddles.Click += (sender, e) =>
            {
                Intent intent = new Intent(this, typeof(MenuSaddleActivity));
                StartActivity(intent);
            };
        }

        public override void OnBackPressed()
        {
            // Passes the back key to AndroidBase instead of the default handling, which would
            // finish this screen.
            android.enviarAppBackgroundBackKey(this);
        }
    }
}

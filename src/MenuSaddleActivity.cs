/*
 * Saddle submenu. It sets a green action bar and offers two tiles, one opening
 * DeliverySaddleScanActivity and one opening DeliverSaddleActivity. The connectivity check on each
 * tap only decides whether an offline toast appears; the target activity starts either way. Action
 * bar item taps are handed to ActionBarFunciones.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using BnxAndroid;


namespace WelsaFen
{
    [Activity(Label="MenuSaddleActivity", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MenuSaddleActivity : Activity
    {
        Validators validacion = new Validators();
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			SetContentView(Resource.Layout.MenuSaddle);
			// Color(25,135,48) is an RGB green. The iconos argument does not change the icon
			// shown, which ActionBarConfi sets to empty_image.
			new ActionBarConfi(this, Resource.String.title_header_saddle_activity, Resource.Drawable.iconos, new Android.Graphics.Color(25,135,48));
			inicializaBotones();
        }

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			base.OnOptionsItemSelected(item);

			new ActionBarFunciones(this).funciones(item);

			// Returns true for every item, after the base call and ActionBarFunciones have run.
			return true;

		}
        public void inicializaBotones(){
            // This layout reuses the llSaddle and llTrip ids: here llSaddle is the scan tile and
            // llTrip the manual tile.
            LinearLayout LinearLayoutScan = FindViewById<LinearLayout>(Resource.Id.llSaddle);
            LinearLayout LinearLayoutManual = FindViewById<LinearLayout>(Resource.Id.llTrip);
            LinearLayoutScan.Click += (sender, e) =>
            {
                if (BnxAndroid.Validators.checkInternet())
                {
                    Intent intent = new Intent(this, typeof(DeliverySaddleScanActivity));
                    StartActivity(intent);
                }else{
                    AndroidUI.showMessageToast(this, "Funcionando en modo Offline");
                    Intent intent = new Intent(this, typeof(DeliverySaddleScanActivity));
                    StartActivity(intent);
                }
            };
            LinearLayoutManual.Click += (sender, e) =>
            {
                if (BnxAndroid.Validators.checkInternet())
                {
                    Intent intent = new Intent(this, typeof(DeliverSaddleActivity));
                    StartActivity(intent);
                }else{
                    AndroidUI.showMessageToast(this, "Funcionando en modo Offline");
                    Intent intent = new Intent(this, typeof(DeliverSaddleActivity));
                    StartActivity(intent);
                }
            };
        }
    }
}

/*
 * Lists the units of the current trip. SetListInfo loads them from the server or the local cache
 * into tripinfo and fills in the trip number and date, and OnCreate binds them to the list through
 * ListUnidadesApadter. Tapping a unit opens DeliverTruck with its details unless its status is 4
 * or 5. OnRestart reloads tripinfo and rebuilds the adapter, so returning to this screen shows
 * fresh data.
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
	[Activity (Label = "TripInfoAcitivity",ScreenOrientation=ScreenOrientation.Portrait,Theme="@style/AppTheme")]			
	public class TripInfoAcitivity : Activity
	{
		
		ListUnidadesApadter listAdapter;
		ListView listView;
		TextView tripNumber; 
		TextView deliveryDate;

		/// <summary>
		/// Shared by SetListInfo, the adapter and the click handler; a reload replaces it, and the
		/// click handler always reads the current value.
		/// </summary>
		ModelUnidades tripinfo;

		SQLite<UnidadesSQL> data = new SQLite<UnidadesSQL>();
		ControlSQL baseDatos = new ControlSQL();
		Validators validacion = new Validators();

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.TripInfo);

			new ActionBarConfi (this,
				Resource.String.title_header_trip_activity,
				Resource.Drawable.iconos,
				new Android.Graphics.Color (16,103,190));

			
			listView = FindViewById<ListView> (Resource.Id.lvTruck);


			SetListInfo ();
			// Finish inside SetListInfo does not stop OnCreate, so this return keeps the adapter
			// from being built on a null trip.
			if (tripinfo == null)
				return;

			listAdapter = new ListUnidadesApadter (this, tripinfo);

			listView.Adapter = listAdapter;

			listView.ItemClick += (sender, e) => {
				int valor = tripinfo.unidades[e.Position].estatus;
				switch(valor){
				case 4:
					AndroidUI.showMessageToast(this,"Viaje cerrado");
					break;
				case 5:
					AndroidUI.showMessageToast(this,"BreakDown");
					break;
				default:
					Intent intent = new Intent (this, typeof(DeliverTruck));
					intent.PutExtra ("chasis", tripinfo.unidades [e.Position].chasis);
					intent.PutExtra ("location", tripinfo.unidades [e.Position].destino);
					intent.PutExtra ("delivery", tripinfo.unidades [e.Position].direccion);
					// The 'T' between date and time in ETA is replaced by a space for display.
					intent.PutExtra ("date", tripinfo.unidades [e.Position].ETA.Replace("T", " "));
					intent.PutExtra ("cvOrden", tripinfo.unidades [e.Position].cve_orden);
					intent.PutExtra ("cvUnidad", tripinfo.unidades [e.Position].cve_unidad);
					StartActivity (intent);
					// Checked after StartActivity, so offline mode only adds a notice and never
					// blocks opening the unit.
					if(!BnxAndroid.Validators.checkInternet()){
						AndroidUI.showMessageToast(this, "Funcionando en modo offline");
					}
					break;
				}
			};

		}

		protected override void OnRestart ()
		{
			SetListInfo ();

			// If SetListInfo found no trip it has already called Finish, so the list is left
			// unchanged.
			if (tripinfo != null)
				listView.Adapter = new ListUnidadesApadter (this, tripinfo);

			base.OnRestart ();
		}

		//Botones title Bar
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			base.OnOptionsItemSelected(item);
			new ActionBarFunciones(this).funciones(item);
			
			return true;
		}

		//Se asigna la informacion a los itmes
		public void SetListInfo(){
			// Creating the table first gives checkIsEmptyTable a table to count, even on the first
			// run.
			data.crearTablaUnidad();

			// When online, a non-empty cache is synchronised against the server data, and an empty
			// one is filled from it. When offline, the cache is read only if it has rows.
			// Otherwise tripinfo keeps its earlier value; with none, the screen closes with a notice.
			if (BnxAndroid.Validators.checkInternet()) {
				tripinfo = new Services().getUnidades();
				if (data.checkIsEmptyTable() > 0)
				{
					new Sincronizar().iniciarSincro(tripinfo);
				}
				else
				{
					baseDatos.llenarBaseDatosUnidades(tripinfo);
				}
			}else if(data.checkIsEmptyTable() > 0){
				tripinfo = baseDatos.getUnidadesOffline();
			}
			if (tripinfo == null) {
				AndroidUI.showMessageToast(this, "No hay viajes disponible");
				Finish();
				return;
			}

			
			tripNumber = FindViewById<TextView> (Resource.Id.tvTripNumber);
			deliveryDate = FindViewById<TextView> (Resource.Id.tvDeliveryDate);

			tripNumber.Text = tripinfo.folio;
			// fecha_liberacion is formatted by Configuracion.getFecha before it is shown.
			deliveryDate.Text = new Configuracion().getFecha(tripinfo.fecha_liberacion);
			
			
		}

	}
}

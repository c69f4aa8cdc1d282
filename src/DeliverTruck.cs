/*
 * Screen for closing the trip of one unit. OnCreate reads chasis, location, delivery, date and the
 * order and unit keys from the starting intent and shows them. The user can take a photo into the
 * shared App._dir pictures folder, and fileName holds its name, or "none" while there is none.
 * Confirming the close sends the keys, observations and fileName to the service when online,
 * mirrors the close into local SQLite by chasis and, if there is a photo, uploads it in the
 * background. When offline, the close is only recorded locally.
 */
using Android.App;
using Android.Widget;
using System.IO;
using Android.OS;
using Android.Graphics;
using Android.Net;
using System;
using Android.Content;
using Android.Content.PM;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using BnxAndroid;

namespace WelsaFen
{
    [Activity(Label = "DeliverTruck", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DeliverTruck : Activity
    {
        /// <summary>
        /// Local store of unit records, updated by chasis so closes, observations and image names
        /// also exist on the device.
        /// </summary>
        private SQLite<UnidadesSQL> data = new SQLite<UnidadesSQL>();
        TextView tvChasis, tvLocation, tvAddress, tvDate;
        /// <summary>
        /// fileName is the photo name sent with the close and uploaded, and fotoGuardada is the
        /// last name confirmed by a successful capture; "none" for both means no photo.
        /// </summary>
        string chasis, location, delivery, date, fileName = "none", fotoGuardada = "none";
        TextView foto;
        TextView observaciones;
        Button cerrarViaje;
        Button cancelar;
        /// <summary>
        /// Becomes true after the first successful capture; from then on, tapping the camera area
        /// offers to view or retake the photo instead of opening the camera directly.
        /// </summary>
        bool checkFoto= false;
        int cvOrden, cvUnidad;
        int opcion = 0;
        /// <summary>
        /// Must run after the intent extras are read in OnCreate, because it copies those fields
        /// into the labels.
        /// </summary>
        public void inicializarComponentes()
        {
            tvChasis = FindViewById<TextView>(Resource.Id.chasisCierreViaje);
            tvLocation = FindViewById<TextView>(Resource.Id.locationCierreViaje);
            tvAddress = FindViewById<TextView>(Resource.Id.deliveryCierreViaje);
            tvDate = FindViewById<TextView>(Resource.Id.dateCierreViaje);
            foto = FindViewById<TextView>(Resource.Id.nombreImagen);
            cerrarViaje = FindViewById<Button>(Resource.Id.cerrarViaje);
            cancelar = FindViewById<Button>(Resource.Id.cancelarViaje);
            observaciones = FindViewById<TextView>(Resource.Id.observacionesCierreViaje);

            tvChasis.Text = chasis;
            tvLocation.Text = "Destino: " + location;
            tvAddress.Text = "Dirección: " + delivery;
            tvDate.Text = "Fecha de entrega: " + date;

        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.cierreViaje);
            new ActionBarConfi(this, Resource.Color.blue, Resource.Drawable.back, new Color(16, 103, 190));
            // Ensures the pictures folder exists before any capture writes into it.
            CreateDirectoryForPictures();
            var botonFoto = FindViewById<LinearLayout>(Resource.Id.camaraCierreViaje);
            botonFoto.Click += TakeAPicture;
            chasis = Intent.GetStringExtra("chasis");
            location = Intent.GetStringExtra("location");
            delivery = Intent.GetStringExtra("delivery");
            date = Intent.GetStringExtra("date");
            // Missing key extras default to 0.
            cvOrden = Intent.GetIntExtra("cvOrden", 0);
            cvUnidad = Intent.GetIntExtra("cvUnidad", 0);
            inicializarComponentes();
            cerrarViaje.Click += (a, e) =>
            {

                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle("Esta seguro que quiere cerrar el viaje?");
                builder.SetPositiveButton("si", (EventHandler<DialogClickEventArgs>)null);
                builder.SetNegativeButton("no", (EventHandler<DialogClickEventArgs>)null);
                var dialog = builder.Create();
                dialog.Show();

                var ok = dialog.GetButton((int)DialogButtonType.Positive);
                var cancel = dialog.GetButton((int)DialogButtonType.Negative);

                // Uses the same pattern as CerrarSesion: null builder handlers, then Click
                // handlers on the shown dialog's buttons.
                ok.Click += (object sender, EventArgs args) =>
                {
                    if(BnxAndroid.Validators.checkInternet()){
                        Services unidades = new Services();
                        // Arguments are unit key, order key, observations and fileName, which is
                        // "none" when no photo was taken.
                        if(unidades.cerrar(cvUnidad,cvOrden, observaciones.Text, fileName)){
                            AndroidUI.showMessageToast(this, "El cierre de Viaje fue exitoso");
                            // Only after the service accepts the close is it mirrored locally: the
                            // table is created if needed, then the close, observations and image
                            // name are set on the row for this chasis.
                            data.crearTablaUnidad();
                            data.cerrarViajeOffLine(chasis);
                            data.setObservacionesUnidades(observaciones.Text,chasis);
                            data.setImagenUnidades(fileName,chasis);
                            data.cerrar();
                            Finish();
                            // The upload runs only when a photo exists; it runs on a background
                            // task through CargarMetodoProgressDialog, which toasts any upload
                            // exception.
                            if (!fileName.Equals("none"))
                            {
                                var cargar = new CargarMetodoProgressDialog(this);
                                cargar.runLongMethod(cargarImagen, "Cerrando Viaje", "Espere .....");
                            }
                        }else{
                            
                            AndroidUI.showMessageToast(this, "Ocuriro un Problema al cerrar el Viaje");
                        }
                    }
                    else
                    {
                        // Offline path: the same four local writes as the online success path,
                        // without any service call or upload.
                        AndroidUI.showMessageToast(this, "La Información se guardara en el dispositivo hasta que encuentre conexión a internet");
                        data.crearTablaUnidad();
                        data.cerrarViajeOffLine(chasis);
                        data.setObservacionesUnidades(observaciones.Text, chasis);
                        data.setImagenUnidades(fileName, chasis);
                        System.Console.WriteLine(
                             "test de impresion; " + data.getDataUnidades("Unidad",chasis)
                            + " Renglones: " + data.checkIsEmptyTable()
                        );
                        data.cerrar();
                        Finish();
                    }
                };
                cancel.Click += (object sender, EventArgs args) =>
                {
                    dialog.Dismiss();
                };

            };

            cancelar.Click += (a, e) =>
            {
                Finish();
            };
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            base.OnOptionsItemSelected(item);
            new ActionBarFunciones(this).funciones(item);
            return true;
        }

        private void CreateDirectoryForPictures()
        {
            // App._dir is shared static state (Pictures/WelsaFen in public external storage);
            // TakeAPicture, getSeleccion and cargarImagen all build file paths from it.
            App._dir = new Java.IO.File(
                Android.OS.Environment.GetExternalStoragePublicDirectory(
                    Android.OS.Environment.DirectoryPictures), "WelsaFen");
            if (!App._dir.Exists())
            {
                App._dir.Mkdirs();
            }
        }


        /// <summary>
        /// On the first tap it requests camera permission and starts the capture in the same step.
        /// Once a photo exists, it shows the view/retake choice instead.
        /// </summary>
        private void TakeAPicture(object sender, EventArgs eventArgs)
        {
            if(checkFoto){
                getSeleccion();
            }else{
                ActivityCompat.RequestPermissions(this, new[] { Android.Manifest.Permission.Camera }, 1);
                Intent intent = new Intent(MediaStore.ActionImageCapture);
                // Each capture gets a unique "Trip<guid>.jpg" name. fileName is set before the
                // result is known, and OnActivityResult reverts it if the capture is cancelled.
                fileName = string.Format("Trip{0}.jpg", System.Guid.NewGuid());
                App._file = new Java.IO.File(App._dir, fileName);
                intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(App._file));
                StartActivityForResult(intent, 0);
            }
            
        }
        /// <summary>
        /// Blocking upload meant for the background task: it posts App._dir/fileName to the API
        /// base plus /Unidades/SubirImagen, using fileName as the form field name.
        /// </summary>
        public void cargarImagen()
        {
            SubirImagenServidor subir = new SubirImagenServidor();
            Configuracion c = new Configuracion();
            subir.subir( c.getApiBase() + "/Unidades/SubirImagen", App._dir + "/" + fileName, fileName);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Any non-OK result restores the last confirmed name. For example, photo A succeeds,
            // so fotoGuardada is A; a retake named B is cancelled, so fileName goes back to A.
            if (resultCode != Result.Ok)
            {
                fileName = fotoGuardada;
                return;
            }
            fotoGuardada = fileName;
            checkFoto = true;
            foto.Text = "Foto Guardada";
            

            System.Console.WriteLine("foto: " + fileName);
        }

        private void ExportBitmapAsPNG(Bitmap bitmap)
        {
            var sdCardPath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            var filePath = System.IO.Path.Combine(sdCardPath, "test.jpg");
            var stream = new FileStream(filePath, FileMode.Create);
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
            bitmap = Bitmap.CreateScaledBitmap(bitmap, 100, 100, true);
            stream.Close();
        }

        /// <summary>
        /// Shows a choice dialog: "Abrir Imagen" opens the current photo in a viewer, and "Tomar
        /// Foto" starts a new capture under a fresh name, like TakeAPicture but without the
        /// permission request. The dialog is not modal, so opcion is returned right away, before
        /// any choice is made.
        /// </summary>
        public int getSeleccion()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle("Selecciona una Opción");
            builder.SetPositiveButton("Abrir Imagen", (EventHandler<DialogClickEventArgs>)null);
            builder.SetNegativeButton("Tomar Foto", (EventHandler<DialogClickEventArgs>)null);
            var dialog = builder.Create();
            dialog.Show();

            var ok = dialog.GetButton((int)DialogButtonType.Positive);
            var cancel = dialog.GetButton((int)DialogButtonType.Negative);

            ok.Click += (object sender, EventArgs args) =>
            {
                Intent intent = new Intent();
                intent.SetAction(Android.Content.Intent.ActionView);
                intent.SetDataAndType(Android.Net.Uri.Parse("file://" + App._dir + "/" + fileName), "image/*");
                StartActivity(intent);
                dialog.Dismiss();
            };
            cancel.Click += (object sender, EventArgs args) =>
            {
                Intent intent = new Intent(MediaStore.ActionImageCapture);
                fileName = string.Format("Trip{0}.jpg", System.Guid.NewGuid());
                App._file = new Java.IO.File(App._dir, fileName);
                intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(App._file));
                StartActivityForResult(intent, 0);
                dialog.Dismiss();
            };
            System.Console.WriteLine(opcion);
            return opcion;
        }

    }
}

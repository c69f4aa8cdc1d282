/*
 * Screen for closing a perno by scanned code. The camera button starts a barcode scan whose text
 * lands in a text view, and the user picks a dealer from a spinner loaded the same way as in
 * DeliverSaddleActivity. Online, the list comes from the service and is cached locally; offline,
 * it comes from the cache. Submit sends the scanned text and the selected dealer key through
 * CerrarPerno.cerrarEscaneado. Being offline shows a toast but keeps the screen open.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Views;
using System.Collections.Generic;
using ZXing;
using BnxAndroid;

namespace WelsaFen
{
    [Activity(Label = "DeliverySaddleScanActivity", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DeliverySaddleScanActivity : Activity
    {
        TextView scanOutput;
        UnidadesViaje<ModelConcesionario> informacion = new UnidadesViaje<ModelConcesionario>();
        Validators validacion = new Validators();
        private ControlSQL infoOffline = new ControlSQL();
        /// <summary>
        /// Each tap creates a new scanner, which begins scanning as soon as it is constructed.
        /// </summary>
        LectoCodigoBarras leer;
        string[] distribuidor;
        int[] cv_distribuidor;
        int count;
        Spinner cv_distribuidores;
        Services services = new Services();
        List<ModelConcesionario> distribuidores;
        Button cerrarPerno;
        Button cancelar;
        TextView info;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.deliverSaddleScanButtons);
            new ActionBarConfi(this, Resource.Color.background, Resource.Drawable.back, new Color(25, 135, 48));
           
            //Recojo la camara
            ImageButton camara = FindViewById<ImageButton>(Resource.Id.ImageButton01);
            // This is the same view that is later read as info: the scan writes into it and the
            // submit reads from it.
            scanOutput = FindViewById<TextView>(Resource.Id.textEntryDelivery);
            camara.Click += (a, e) =>
            {
                leer = new LectoCodigoBarras(this, scanOutput);
            };

            // Must run before the adapter is built, because the adapter takes the distribuidor
            // array.
            inicializar();
            cv_distribuidores = FindViewById<Spinner>(Resource.Id.cv_distribuidorScan);
            var adaptador = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, distribuidor);
            adaptador.SetDropDownViewResource(Android.Resource.Layout.SimpleListItem1);
            cv_distribuidores.Adapter = adaptador;
            info = FindViewById<TextView>(Resource.Id.textEntryDelivery);
            cerrarPerno = FindViewById<Button>(Resource.Id.buttonpernoDeliveryScan);
            cancelar = FindViewById<Button>(Resource.Id.buttonCancellDeliveryScan);
            cerrarPerno.Click += (a, e) =>
            {
                // Empty text and the literal "No Escaneado" both count as no scan.
                if (info.Text.Equals("") || info.Text.Equals("No Escaneado")){
                    AndroidUI.showMessageToast(this, "Perno no escaneado");
                }else if(cv_distribuidor.Length == 0){
                    AndroidUI.showMessageToast(this, "Por favor llene todos los datos");
                }else{
                    if(BnxAndroid.Validators.checkInternet()){
                        // The spinner position picks the key of the dealer shown there, since the
                        // name and key arrays are parallel.
                        if(new CerrarPerno().cerrarEscaneado(info.Text,cv_distribuidor[cv_distribuidores.SelectedItemPosition])){
                            AndroidUI.showMessageToast(this, "Guardado Exitoso");
                            Finish(); 
                        }else{
                            AndroidUI.showMessageToast(this, "Ocurrio un Error al guardar la Información");
                        }
                    }else{
                        // Unlike the manual screen, the activity stays open here, so the user can
                        // retry once connected.
                        AndroidUI.showMessageToast(this, "No hay conexion a internet");   
                    }
                }
            };

            cancelar.Click += (a, e) =>
            {
                Finish();
            };
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // The base result is ignored and true is always returned.
            base.OnOptionsItemSelected(item);
            new ActionBarFunciones(this).funciones(item);
            return true;
        }

        /// <summary>
        /// Reduces the service's units to distinct dealers by cve_concesionario, keeping the first
        /// name seen; keys 5, 7, 5 give entries 5 and 7. A null service result falls back to the
        /// local cache.
        /// </summary>
        public List<ModelConcesionario> ObtenUnidades(){
            List<UnidadesViajeModel> Lista = new List<UnidadesViajeModel>();
            var info = services.getUnidades();
            if (info == null) return infoOffline.getPernosOffile();
            Lista.AddRange(info.unidades);
            List<ModelConcesionario> unidadesModel = new List<ModelConcesionario>();
            foreach (var x in Lista)
            {
                ModelConcesionario unidad = new ModelConcesionario();
                unidad.concesionario = x.concesionario;
                unidad.cve_concesionario = x.cve_concesionario;
                if (unidadesModel.Count > 0)
                {
                    var element = unidadesModel.Find(p => p.cve_concesionario == unidad.cve_concesionario);
                    if (element == null)
                    {
                        unidadesModel.Add(unidad);
                    }
                }
                else
                {
                    unidadesModel.Add(unidad);
                }
            }
            return unidadesModel;
        }

        public void inicializar(){
            
            if(BnxAndroid.Validators.checkInternet())
            {
                distribuidores = ObtenUnidades();
                // Caches the online list so the offline branch can read it back through
                // getPernosOffile.
                infoOffline.llenarBaseDatosPerno(distribuidores);
                distribuidor = new string[distribuidores.Count];
                cv_distribuidor = new int[distribuidores.Count];
                for (int i = 0; i < distribuidores.Count; i++)
                {
                    distribuidor[count] = UppercaseFirst(distribuidores[i].concesionario.ToLower());
                    // count starts at 0 and inicializar runs once, from OnCreate, so count equals
                    // i here.
                    cv_distribuidor[count] = distribuidores[i].cve_concesionario;
                    count++;
                }
            }else{
                distribuidores = infoOffline.getPernosOffile();
                distribuidor = new string[distribuidores.Count];
                cv_distribuidor = new int[distribuidores.Count];
                for (int i = 0; i < distribuidores.Count; i++)
                {
                    distribuidor[count] = UppercaseFirst(distribuidores[i].concesionario.ToLower());
                    cv_distribuidor[count] = distribuidores[i].cve_concesionario;
                    count++;
                }
            }
        }
        
        /// <summary>
        /// Returns an empty string for null or empty input; otherwise it uppercases only the first
        /// character, so "norte" becomes "Norte".
        /// </summary>
        private static string UppercaseFirst(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return char.ToUpper(s[0]) + s.Substring(1);
        }
    }
}

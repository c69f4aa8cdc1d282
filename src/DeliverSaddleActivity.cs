/*
 * Screen for closing a perno entry by hand: the user types a value, picks a dealer from a spinner
 * and submits. OnCreate calls inicializar, which loads the dealer list into two parallel arrays:
 * display names for the spinner and keys for submission. Online it reads from the service and
 * caches the list locally; offline it reads from the local cache. The submit handler checks the
 * input and connectivity, then calls CerrarPerno.cerrarManual with the typed text and the key at
 * the selected spinner position.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using System.Collections.Generic;
using BnxAndroid;

namespace WelsaFen
{
    [Activity(Label = "DeliverSaddleActivity", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DeliverSaddleActivity : Activity
    {
        UnidadesViaje<ModelConcesionario> informacion = new UnidadesViaje<ModelConcesionario>();
        List<ModelConcesionario> distribuidores;
        /// <summary>
        /// distribuidor and cv_distribuidor are parallel: index i holds the display name and key of
        /// the same dealer, which is also spinner position i.
        /// </summary>
        string[] distribuidor;
        int[] cv_distribuidor;
        /// <summary>
        /// Write index for the two arrays; it starts at 0 and inicializar runs once, from OnCreate,
        /// so it matches i in the loops.
        /// </summary>
        int count;
        Spinner cv_distribuidores;
        Validators validacion = new Validators();
        Button cerrarPerno;
        Button cancelar;
        EditText info;
        private ControlSQL infoOffline = new ControlSQL();
        Services services = new Services();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.deliverSaddle);
            new ActionBarConfi(this, Resource.Color.background, Resource.Drawable.back, new Color(25, 135, 48));
            // Must run before the adapter is built, because the adapter takes the distribuidor
            // array.
            inicializar();
            cv_distribuidores = FindViewById<Spinner>(Resource.Id.cv_distribuidor);
            var adaptador = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, distribuidor);
            adaptador.SetDropDownViewResource(Android.Resource.Layout.SimpleListItem1);
            cv_distribuidores.Adapter = adaptador;
            info = FindViewById<EditText>(Resource.Id.editTextDeliverySaddle);
            cerrarPerno = FindViewById<Button>(Resource.Id.buttonpernoDelivery);
            cancelar = FindViewById<Button>(Resource.Id.buttonCancellDelivery);
            cerrarPerno.Click += (a, e) =>
            {
                // Input is blocked when the text is empty or the dealer list is empty; an empty
                // list also leaves no spinner selection to index cv_distribuidor with.
                if(info.Text.Equals("") || cv_distribuidor.Length == 0){
                    AndroidUI.showMessageToast(this, "Por favor llene todos los datos"); 
                }else{
                    if(BnxAndroid.Validators.checkInternet()){
                        // The spinner position picks the key of the dealer shown there; a false
                        // result is reported as a wrong serial number.
                        if(new CerrarPerno().cerrarManual(info.Text,cv_distribuidor[cv_distribuidores.SelectedItemPosition])){
                            AndroidUI.showMessageToast(this, "Guardado Exitoso"); 
                            Finish(); 
                        }else{
                            AndroidUI.showMessageToast(this, "Numero de serie incorrecto");   
                        }
                    }else{
                        // Offline the screen closes without saving anything.
                        AndroidUI.showMessageToast(this, "No hay conexión a internet");   
                        Finish();
                    }
                }
            };

            cancelar.Click += (a, e) =>
            {
                Finish();
            };
        }

        /// <summary>
        /// Fetches units from the service and reduces them to distinct dealers by
        /// cve_concesionario, keeping the first name seen. For example, units with keys 5, 7, 5
        /// give two entries, 5 and 7. A null service result falls back to the local cache.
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

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // The base result is ignored and true is always returned.
            base.OnOptionsItemSelected(item);
            new ActionBarFunciones(this).funciones(item);
            return true;
        }

        public void inicializar(){
            if(BnxAndroid.Validators.checkInternet())
            {
                distribuidores = ObtenUnidades();
				// Online results are written to the local store so the offline branch can read
				// them back through getPernosOffile.
				infoOffline.llenarBaseDatosPerno(distribuidores);
                distribuidor = new string[distribuidores.Count];
                cv_distribuidor = new int[distribuidores.Count];
                for (int i = 0; i < distribuidores.Count; i++)
                {
                    // Names are lowercased and then get a capital first letter, so "NORTE SUR"
                    // becomes "Norte sur".
                    distribuidor[count] = UppercaseFirst(distribuidores[i].concesionario.ToLower());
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
        /// character, so "abc" becomes "Abc".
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

/*
 * Login and server calls. iniciarSesion checks the credentials through Services, saves the
 * operator key and the credentials in the PREF_NAME preferences, and opens MenuActivity. getLogin
 * reloads those credentials so iniciarSesionAuto can log in again without typing. The login
 * methods record failures in the error property instead of throwing, so callers inspect error
 * afterwards. The other methods post a trip close, perno records and an image file with blocking
 * RestSharp calls, so they need a worker thread.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using BnxAndroid;
using Android.Content;
using Android.Graphics;
using Android.App;
using Android.Preferences;

namespace WelsaFen
{
    public class WebService : Configuracion
    {
        public Activity activity { get; set; }
        public String login { get; set; }
        public String password { get; set; }
        public ErrorType error { get; set; }
        private byte[] buffer;
        public WebService(Activity activity, String login, String password)
        {
            this.activity = activity;
            this.login = login;
            this.password = password;
            // Only this constructor creates error. With the parameterless one it stays null, and a
            // failing login path would throw when writing to it.
            this.error = new ErrorType();

        }
        public WebService()
        {

        }

        public void iniciarSesion()
        {

            // Continues only when Validators.TextIsEmpty returns true for both fields; otherwise a
            // fixed message is recorded and nothing is sent.
            if (BnxAndroid.Validators.TextIsEmpty(login) && BnxAndroid.Validators.TextIsEmpty(password))
            {
                try
                {

                    Services service = new Services();
                    // A null result, or a call that throws, ends in the catch below, whose message
                    // goes into error.
                    LoginModel loginmodel = service.login(login, password);
                    if (loginmodel.Success)
                    {
                        var prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", Android.Content.FileCreationMode.Private);
                        var prefEditor = prefs.Edit();
                        // The stored key is what getCvoperador returns throughout the app;
                        // auto_user and auto_pass feed getLogin on the next start. Apply writes to
                        // disk in the background, but the values are readable at once.
                        prefEditor.PutInt("cve_operador", loginmodel.id);
                        prefEditor.PutString("auto_user", login);
                        prefEditor.PutString("auto_pass", password);
                        prefEditor.Apply();
                        Intent intent = new Intent(activity, typeof(MenuActivity));
                        activity.StartActivity(intent); //after login success direct to main activity
                    }
                    else
                    {
                        this.error.errorLog = true;
                        this.error.errorMsg = "Usuario y/o Contraseña Invalido";
                    }
                }
                catch (Exception e)
                {
                    this.error.errorLog = true;
                    this.error.errorMsg = e.Message;
                }
            }
            else
            {

                this.error.errorLog = true;
                this.error.errorMsg = "Favor de escribir algo valido";

            }
        }

        public void iniciarSesionAuto()
        {
            try
            {
                Services service = new Services();
                // Uses login and password as loaded by getLogin; the preferences are not
                // rewritten.
                LoginModel loginmodel = service.login(login, password);
                if (loginmodel.Success)
                {
                    Intent intent = new Intent(activity, typeof(MenuActivity));
                    activity.StartActivity(intent);
                }
                else
                {
                    this.error.errorLog = true;
                    this.error.errorMsg = "Tu sesion ah Caducado";
                }
            }
            catch (Exception e)
            {
                this.error.errorLog = true;
                this.error.errorMsg = e.Message;
            }
        }

        public Boolean getLogin()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", Android.Content.FileCreationMode.Private);
            String username = prefs.GetString("auto_user", "");
            String password = prefs.GetString("auto_pass", "");

            // Only two empty values count as no saved login; if just one value is saved, this
            // still returns true.
            if (username.Equals("") && password.Equals(""))
            {
                return false;
            }
            this.login = username;
            this.password = password;
            return true;
        }

        public bool cerrar(string cv_unidad, string cv_orden, string observaciones, string imagen)
        {
            JObject body = new JObject
            {
                { "cveUnidad", Int32.Parse(cv_unidad) },
                { "cveOrden", Int32.Parse(cv_orden) },
                { "observaciones", observaciones },
                { "imagen", imagen },
                { "cveOperador", getCvoperador() }
            };

            var client = new RestClient(ApiBaseAddress);
            // Posts to <base>/Unidades/CerrarViaje.
            var request = new RestRequest("Unidades/CerrarViaje", Method.POST);

            request.RequestFormat = DataFormat.Json;
            request.AddParameter("text/json", body, ParameterType.RequestBody);

            var response = client.Execute(request);

            System.Console.WriteLine(response.Content);
            // An empty body yields null and false; a body that is not JSON throws.
            ModelCierreViaje respuesta = JsonConvert.DeserializeObject<ModelCierreViaje>(response.Content);
            Console.WriteLine(body.ToString());
            Console.WriteLine("Orden: "+cv_orden);
            Console.WriteLine("unidad: " + cv_unidad);
            Console.WriteLine("cv_operador: " + getCvoperador());
            Console.WriteLine("observaciones: " + observaciones);
            if (respuesta != null && respuesta.Success)
            {
                return true;
            }
            return false;
        }

        public bool cerrarManual(string info, int cve_concensionario)
        {
            JObject body = new JObject
            {
                { "tipoInfo", 2 },
                { "info", info },
                { "cve_concesionario", cve_concensionario },
                { "cve_usuario", getCvoperador() }
            };

            var client = new RestClient(ApiBaseAddress);
            // Same payload as CerrarPerno.cerrarManual. It reaches the same <base>/Guardar/Perno
            // URL by putting Guardar in the resource path.
            var request = new RestRequest("Guardar/Perno", Method.POST);

            request.RequestFormat = DataFormat.Json;
            request.AddParameter("text/json", body, ParameterType.RequestBody);

            var response = client.Execute(request);

            ModelCierrePerno respuesta = JsonConvert.DeserializeObject<ModelCierrePerno>(response.Content);

            Console.WriteLine(response.Content);
            Console.WriteLine(body.ToString());
            if (respuesta != null && respuesta.Success)
            {
                return true;
            }
            return false;
        }

        public bool cerrarEscaneado(string info, int cve_concensionario)
        {
            // tipoInfo 1 marks the info as scanned; otherwise identical to cerrarManual.
            JObject body = new JObject
            {
                { "tipoInfo", 1 },
                { "info", info },
                { "cve_concesionario", cve_concensionario },
                { "cve_usuario", getCvoperador() }
            };

            var client = new RestClient(ApiBaseAddress);
            var request = new RestRequest("Guardar/Perno", Method.POST);

            request.RequestFormat = DataFormat.Json;
            request.AddParameter("text/json", body, ParameterType.RequestBody);

            var response = client.Execute(request);

            ModelCierrePerno respuesta = JsonConvert.DeserializeObject<ModelCierrePerno>(response.Content);

            Console.WriteLine(response.Content);
            Console.WriteLine(body.ToString());
            if (respuesta != null && respuesta.Success)
            {
                return true;
            }
            return false;
        }

        public void subirImagen(String url, String path, String fileName) {


            // Opening the file first makes a missing path throw before any request is sent. The
            // length is cast to int.
            System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            int imageSize = (int)(fs.Length);
            buffer = new byte[imageSize];
            fs.Close();

            Console.WriteLine("paht: " + path);
            Console.WriteLine("buffer: " + buffer.Length);


            var client = new RestClient(url);
            var request = new RestRequest("", RestSharp.Method.POST);
            request.RequestFormat = RestSharp.DataFormat.Json;

            request.AddHeader("Content-Type", "multipart/form-data");
            // url is the full endpoint, so the resource is empty. The file is sent as a multipart
            // part named fileName, read from path.
            request.AddFile(fileName, path);


            var response = client.Execute(request);
            // The reply is only logged; callers get no indication of success.
            Console.WriteLine(response.Content);
        }
    }
}

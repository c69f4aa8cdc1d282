/*
 * Sends a "perno" record to the API, either typed in (tipoInfo 2) or scanned (tipoInfo 1),
 * together with the dealer key and the operator key kept in shared preferences. Both methods build
 * the same JSON body, post it synchronously and return true only when the reply deserializes with
 * Success set. Because they block, they belong on a worker thread, such as the action passed to
 * AndroidBase.CargarMetodosProgressDialog.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace WelsaFen
{
    public class CerrarPerno
    {
        /// <summary>
        /// The base URL is read once per instance. The request resource "Perno" is then appended,
        /// giving &lt;base&gt;/Guardar/Perno.
        /// </summary>
        private string ApiBaseAddress = new Configuracion().getApiBase() + "/Guardar";

        public CerrarPerno() { }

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
            var request = new RestRequest("Perno", Method.POST);

            request.RequestFormat = DataFormat.Json;
            request.AddParameter("text/json", body, ParameterType.RequestBody);

            // Execute blocks the calling thread until the request completes.
            var response = client.Execute(request);

            // An empty body deserializes to null and yields false. A body that is not JSON makes
            // DeserializeObject throw, so the caller sees an exception instead of false.
            ModelCierrePerno respuesta = JsonConvert.DeserializeObject<ModelCierrePerno>(response.Content);

            Console.WriteLine(response.Content);
            Console.WriteLine(body.ToString());
            if (respuesta != null && respuesta.Success)
            {
               return true;
            }
            return false;
        }

        /// <summary>
        /// Identical to cerrarManual except for tipoInfo 1, which marks the info as scanned.
        /// </summary>
        public bool cerrarEscaneado(string info, int cve_concensionario)
        {
            JObject body = new JObject
            {
                { "tipoInfo", 1 },
                { "info", info },
                { "cve_concesionario", cve_concensionario },
                { "cve_usuario", getCvoperador() }
            };

            var client = new RestClient(ApiBaseAddress);
            var request = new RestRequest("Perno", Method.POST);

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


        public int getCvoperador()
        {          
            // Returns 0 when no login has stored cve_operador yet; WebService.iniciarSesion writes
            // this value.
            return Android.App.Application.Context.GetSharedPreferences("PREF_NAME", Android.Content.FileCreationMode.Private).GetInt("cve_operador", 0);
        }


    }
}

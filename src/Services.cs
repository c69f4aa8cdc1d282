/*
 * Calls a REST API at ApiBaseAddress, inherited from Configuracion, for three operations: fetching
 * the operator's units, logging in and closing a trip. Each method builds its own RestClient and
 * request, runs it synchronously with Execute and deserializes the response body with Json.NET.
 * The value from getCvoperador identifies the operator, both in the units path and in the
 * close-trip payload.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Java.Lang;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace WelsaFen
{
    public class Services : Configuracion
    {
        public ModelUnidades getUnidades()
        {
            RestClient restClient = new RestClient(ApiBaseAddress);
            // The operator key goes into the path, so a key of 7 requests Unidades/7 under the
            // base address.
            RestRequest restRequest = new RestRequest("Unidades/" + getCvoperador(), Method.GET)
            {
                RequestFormat = DataFormat.Json
            };
            

            // Execute is synchronous; the reply body is handed to Json.NET as received.
            IRestResponse restResponse = restClient.Execute(restRequest);

            return JsonConvert.DeserializeObject<ModelUnidades>(restResponse.Content);
        }
        public LoginModel login(string user, string pass)
        {
            JObject payload = new JObject();
            payload.Add("username", user);
            payload.Add("password", pass);

            RestClient restClient = new RestClient(ApiBaseAddress);
            RestRequest restRequest = new RestRequest("login", Method.POST)
            {
                RequestFormat = DataFormat.Json
            };

            // The JObject is sent as the raw request body, labeled with the content type
            // text/json.
            restRequest.AddParameter("text/json", payload, ParameterType.RequestBody);

            IRestResponse restResponse = restClient.Execute(restRequest);

            return JsonConvert.DeserializeObject<LoginModel>(restResponse.Content);
        }
        public bool cerrar(int cv_unidad, int cv_orden, string observaciones, string imagen)
        {
            JObject payload = new JObject();
            payload.Add("cveUnidad", cv_unidad);
            payload.Add("cveOrden", cv_orden);
            payload.Add("observaciones", observaciones);
            payload.Add("imagen", imagen);
            // The operator comes from getCvoperador rather than from a parameter, unlike the unit
            // and order keys.
            payload.Add("cveOperador", getCvoperador());

            RestClient restClient = new RestClient(ApiBaseAddress);
            RestRequest restRequest = new RestRequest("Unidades/CerrarViaje", Method.POST)
            {
                RequestFormat = DataFormat.Json
            };

            restRequest.AddParameter("text/json", payload, ParameterType.RequestBody);

            IRestResponse restResponse = restClient.Execute(restRequest);


            // Returns only the Success flag of the parsed reply, false when there is none; any message
            // in it is dropped.
            return JsonConvert.DeserializeObject<ModelCierreViaje>(restResponse.Content)?.Success == true;
        }
    }
}

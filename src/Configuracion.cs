/*
 * Central settings: the API base address, a fixed build mode, the logged-in operator key and a
 * date reformatter. WebService and UnidadesViaje inherit from this class to reach them.
 */
using System;

namespace WelsaFen
{
    public class Configuracion
    {
        /// <summary>
        /// Re-read on every access, so the environment variable wins whenever it is set.
        /// </summary>
        public static string ApiBaseAddress => Environment.GetEnvironmentVariable("WELSAFEN_API") ?? "https://api.logistics.example/AppWelsaFen_API/api";
        



        public string getApiBase()
        {
            return ApiBaseAddress;
        }

        public string checkBuildMode()
        {
            return "Release";
        }

        public int getCvoperador()
        {          
            return Android.App.Application.Context.GetSharedPreferences("PREF_NAME", Android.Content.FileCreationMode.Private).GetInt("cve_operador", 0);
        }

        public string getFecha(string fecha)
        {
            
            string[] fechaSpli = fecha.Split('-');
            // Reorders a dash-separated value such as YYYY-MM-DDThh:mm into MM/DD/YYYY, cutting
            // the third part to two characters to drop any time. Fewer than two dashes, or a third
            // part shorter than two characters, throws.
            string result = fechaSpli[1] + "/" + fechaSpli[2].Substring(0, 2) + "/" + fechaSpli[0];
            return result;

        }

        
    }
}

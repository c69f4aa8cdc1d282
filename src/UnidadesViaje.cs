/*
 * Fetches a list from GET <base>/<service>/<operator key>, splits the reply text by hand into
 * separate JSON objects, and deserializes each one as clase. It inherits Configuracion for the
 * base address and the operator key.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using RestSharp;

namespace WelsaFen
{
    public class UnidadesViaje<clase> : Configuracion
    {
        public string servicio { get; set; }
        public string nombreServicio { get; set; }
        Services services = new Services();
   
            public UnidadesViaje()
        {
            
        }

        public List<clase> getInfo(string nombreServicio)
        {
            this.nombreServicio = nombreServicio;
          
            var client = new RestClient(ApiBaseAddress);
            // With no stored login, the operator key in the path is 0.
            var request = new RestRequest(this.nombreServicio + "/" + getCvoperador(), Method.GET);
            request.RequestFormat = DataFormat.Json;

            var response = client.Execute(request);
            Console.WriteLine(response.Content);

            List<string> infoStrings = new List<string>();
            List<clase> unidades = new List<clase>();
            //obtener [{objetos}], total           
            string[] infoString = Regex.Split(response.Content, @"],");
            // Expects "]," to occur in the reply. A reply without it leaves a single element, and
            // infoString[1] below throws.
            infoStrings.Add(infoString[0]);

            //obtiene ({objetos}) en lista de string ****************
            string[] obtieneObjetos = Regex.Split(infoString[1], @"},");

            foreach (string objeto in obtieneObjetos)
            {
                infoStrings.Add(objeto);
            }

            //limpira los strings del foreach
            for (int i = 0; i < infoStrings.Count; i++)
            {
                infoStrings[i] = infoStrings[i].Replace("[", "");
                infoStrings[i] = infoStrings[i].Replace("]", "");
                infoStrings[i] = infoStrings[i].Replace("{", "");
                infoStrings[i] = infoStrings[i].Replace("}", "");
                // Example: [{"x":1}],{"y":2},{"y":3} splits into [{"x":1} and {"y":2},{"y":3}, and
                // the second part into {"y":2 and {"y":3}. Stripping and re-wrapping yields
                // {"x":1}, {"y":2} and {"y":3}. Because every bracket and brace is removed, nested
                // objects or arrays do not survive, and neither do these characters inside string
                // values.
                infoStrings[i] = "{" + infoStrings[i] + "}";
            }


            //deserealiza los objetos obtenidos de api
            for (int i = 0; i < infoStrings.Count; i++)
            {
                // Newtonsoft ignores unknown properties and leaves missing ones at their defaults;
                // text that is not valid JSON throws.
                unidades.Add(JsonConvert.DeserializeObject<clase>(infoStrings[i]));
            }

            return unidades;
        }

    }/*Fin Class*/

}

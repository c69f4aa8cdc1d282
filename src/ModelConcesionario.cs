/*
 * Dealer key and name, filled from the API and from the PernoSQL table.
 */
using Newtonsoft.Json;
namespace WelsaFen
{
    public class ModelConcesionario
    {
        public int cve_concesionario { get; set; }
        public string concesionario { get; set; }

    }

                
}

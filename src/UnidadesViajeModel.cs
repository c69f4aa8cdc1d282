/*
 * One unit of a trip as sent by the API and stored in UnidadesSQL; estatus is 3 when open and 4
 * when closed, as compared during synchronization.
 */
namespace WelsaFen
{
    public class UnidadesViajeModel
    {
        public int cve_unidad { get; set; }
        public int cve_orden { get; set; }
        public string chasis { get; set; }
        public string destino { get; set; }
        public string direccion { get; set; }
        public string concesionario { get; set; }
        public string ETA { get; set; }
        public int estatus { get; set; }
        public int cve_concesionario { get; set; }
        public int pos { get; set; }




    }
}

/*
 * JSON-shaped models: a flat trip row with every value held as text, and the success/message
 * replies from the trip-close and perno endpoints.
 */
namespace WelsaFen
{
    /// <summary>
    /// Holds every value as a string, unlike UnidadesViajeModel, which uses int keys and status.
    /// </summary>
    public class ModelTripInfo
    {

        public string fecha_liberacion { get; set; }
        public string folio { get; set; }
        public string cve_orden { get; set; }
        public string cve_unidad { get; set; }
        public string chasis { get; set; }
        public string destino { get; set; }
        public string direccion { get; set; }
        public string ETA { get; set; }
        public string estatus { get; set; }
        public string concesionario { get; set; }
        public int cve_Concesionario { get; set; }
        public string pos { get; set; }


    }

    public class ModelCierreViaje
    {
        /// <summary>
        /// Read by WebService.cerrar; true when the server accepted the close.
        /// </summary>
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class ModelCierrePerno
    {
        /// <summary>
        /// Read by the perno-saving methods; an empty reply that deserializes to null is treated
        /// the same as false.
        /// </summary>
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}

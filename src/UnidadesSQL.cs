/*
 * Local table row for one trip unit. Each row carries the order header, plus notes and an image
 * path set later by SQLite.setObservacionesUnidades and setImagenUnidades. Estatus is 3 for open
 * and 4 for closed, written by the SQLite open/close methods and compared by Sincronizar.
 */
using SQLite;

namespace WelsaFen
{
    public class UnidadesSQL
    {
        [PrimaryKey, AutoIncrement]
        public int UnidadId { get; set; }
        public string FechaLiberacion { get; set; }
        public string Folio { get; set; }
        public int OrdenId { get; set; }
        public string ChasisId { get; set; }
        public string Destino { get; set; }
        public string Direccion { get; set; }
        public string Concesionario { get; set; }
        public string TiempoLlegada { get; set; }
        public int Estatus { get; set; }
        public int ConcesionarioId { get; set; }
        public string OperadorId { get; set; }
        public string ImagenPath { get; set; }
        public string Observaciones { get; set; }
        public int Unidad { get; set; }
        public int pos { get; set; }

    }
}

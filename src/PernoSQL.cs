/*
 * SQLite table for dealers. ControlSQL fills only concesionario and concesionarioId, and
 * getListPerno reads only those; PernoId is assigned on insert.
 */
using SQLite;

namespace WelsaFen
{
    public class PernoSQL
    {
        [PrimaryKey, AutoIncrement]
        public int PernoId { get; set; }
        public string OrdenId { get; set; }
        public int OperadorId { get; set; }
        public string distribuidor { get; set; }
        public string serie { get; set; }
        public int concesionarioId { get; set; }
        public string concesionario { get; set; }

    }
}

/*
 * SQLite row that links an image path to a unit id, with an auto-numbered key.
 */
using SQLite;

namespace WelsaFen
{
    public class ImagenSQL
    {
        [PrimaryKey, AutoIncrement]
        public int ImagenId { get; set; }
        public int UnidadId { get; set; }
        public string ImagenPath { get; set; }

    }
}

/*
 * One trip order as received from the API: header fields plus its unit list, which ControlSQL
 * flattens into UnidadesSQL rows.
 */
using System.Collections.Generic;

namespace WelsaFen
{
    public class ModelUnidades
    {
       public int cve_orden { get; set; }
       public string fecha_liberacion { get; set; }
       public string folio { get; set; }
       public List<UnidadesViajeModel> unidades { get; set; }




    }
}

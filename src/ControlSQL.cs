/*
 * Moves downloaded trip units and dealers into the local SQLite database and reads them back for
 * offline use. The two fill methods start a background task and return at once, so callers cannot
 * tell when rows are written, and exceptions stay inside the discarded task. Each method creates
 * its own SQLite<T> wrapper and makes sure its table exists before writing or reading.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelsaFen
{
    public class ControlSQL
    {

       public ControlSQL()
        {
           
        }

        public ModelUnidades getUnidadesOffline()
        {
            SQLite<UnidadesSQL> baseDatos = new SQLite<UnidadesSQL>();
            // With no stored rows, this returns a model whose unit list is empty (see
            // SQLite.getListUnidades).
            return baseDatos.getListUnidades();
        }


        public void testLlenarDara(ModelUnidades units)
        {
            

        }

        public void llenarBaseDatosUnidades(ModelUnidades units)
        {
            Task.Factory.StartNew(() =>
            {
                SQLite<UnidadesSQL> sQLite = new SQLite<UnidadesSQL>();
                // crearTablaUnidad reopens the connection and creates UnidadesSQL if it is
                // missing. It does not clear existing rows, so old rows remain unless the caller
                // dropped the table first, as Sincronizar does.
                sQLite.crearTablaUnidad();


                for (int i = 0; i < units.unidades.Count; i++)
                {

                    // The header values folio and fecha_liberacion are copied onto every row,
                    // since the table has no separate header record; getListUnidades rebuilds the
                    // header from the rows.
                    UnidadesSQL unidad = new UnidadesSQL
                    {
                        ChasisId = units.unidades[i].chasis,
                        Destino = units.unidades[i].destino,
                        Folio = units.folio,
                        Direccion = units.unidades[i].direccion,
                        TiempoLlegada = units.unidades[i].ETA,
                        Estatus = units.unidades[i].estatus,
                        Unidad = units.unidades[i].cve_unidad,
                        Concesionario = units.unidades[i].concesionario,
                        ConcesionarioId = units.unidades[i].cve_concesionario,
                        FechaLiberacion = units.fecha_liberacion,
                        pos = units.unidades[i].pos,
                        OrdenId= units.unidades[i].cve_orden
                    };


                    sQLite.insertarUnidades(unidad);
                }
                sQLite.cerrar();

            });
        }


        public void llenarBaseDatosPerno(List<ModelConcesionario> tripinfo)
        {
            Task.Factory.StartNew(() =>
            {
                SQLite<PernoSQL> sQLite = new SQLite<PernoSQL>();
                // The table is created and then dropped by limpiarSqlUnidades (tipo is PernoSQL
                // here), which clears old dealers. insertarPerno recreates it before the first
                // insert. Creating first lets the drop succeed on a fresh database.
                sQLite.crearTablaPerno();
                sQLite.limpiarSqlUnidades();
                foreach (ModelConcesionario perno in tripinfo)
                {
                    PernoSQL per = new PernoSQL
                    {
                        concesionario = perno.concesionario,
                        concesionarioId = perno.cve_concesionario
                    };
                    sQLite.insertarPerno(per);
                }
                sQLite.cerrar();
            });
        }

        public List<ModelConcesionario> getPernosOffile()
        {
            SQLite<PernoSQL> sQLite = new SQLite<PernoSQL>();
            // Both tables are created so the read also works on a brand-new database file; an
            // empty table gives an empty list.
            sQLite.crearTablaUnidad();
            sQLite.crearTablaPerno();
            List<ModelConcesionario> tripinfo = sQLite.getListPerno();
            sQLite.cerrar();
            return tripinfo;
        }
     

    }/*Fin class*/
}

/*
 * Thin wrapper over one sqlite-net connection to welsaFen.db in the app's personal folder, with
 * reads and writes for the UnidadesSQL and PernoSQL tables. The type parameter matters only to
 * limpiarSqlUnidades; every other method names its table directly. Some methods close and reopen
 * the connection before working. Unit status is an integer: the open methods write 3 and the close
 * methods write 4, the values Sincronizar compares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLite;


namespace WelsaFen
{
    public class SQLite<tipo>
    {
        SQLiteConnection baseDatos { get; set; }



        public SQLite()
        {
            string sqLiteFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The second argument makes sqlite-net store DateTime values as ticks.
            baseDatos = new SQLiteConnection(Path.Combine(sqLiteFolder, "welsaFen.db"), true);
        }

        public void crearSQL()
        {
        }
        
        public void limpiarSqlUnidades()
        {                            
            // Creating before dropping keeps DropTable from failing when the table does not exist
            // yet. Afterwards the table is gone until a create call.
            baseDatos.CreateTable<tipo>();
            baseDatos.DropTable<tipo>();        
      
        }
        public void cerrar()
        {    
            baseDatos.Close();
        }
        
        public void crearTablaUnidad()
        {
            string sqLiteFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Closing and reopening yields a fresh connection, so this also works on a wrapper on
            // which cerrar was already called.
            baseDatos.Close();
            baseDatos = new SQLiteConnection(Path.Combine(sqLiteFolder, "welsaFen.db"), true);
            baseDatos.CreateTable<UnidadesSQL>();

        }

        public void insertarUnidades(UnidadesSQL unidad)
        {
            // CreateTable leaves an existing table and its rows in place, so calling it before
            // each insert only guarantees the table exists.
            baseDatos.CreateTable<UnidadesSQL>();
            baseDatos.Insert(unidad); 
        }

        public int checkIsEmptyTable()
        {
            return baseDatos.Table<UnidadesSQL>().Count();
        }

        public void cerrarViajeOffLine(string chasis)
        {
            // Query is used to run the UPDATE; its result is discarded. chasis is bound as a
            // parameter, and when no row matches nothing changes.
            baseDatos.Query<UnidadesSQL>("UPDATE UnidadesSQL SET Estatus='4' WHERE ChasisId=?", chasis);
        }

        public void cerrarTodosViajeOffLine(string chasis)
        {
            baseDatos.Query<UnidadesSQL>("UPDATE UnidadesSQL SET Estatus='4'");
        }

        public void abrirViajeOffline(string chasis)
        {
            baseDatos.Query<UnidadesSQL>("UPDATE UnidadesSQL SET Estatus='3' WHERE ChasisId=?", chasis);
        }

        public void abrirTodosViajesOffline()
        {
            baseDatos.Query<UnidadesSQL>("UPDATE UnidadesSQL SET Estatus='3'");
        }

        public void borrarViaje(string chasis)
        {
            baseDatos.Query<UnidadesSQL>("DELETE FROM UnidadesSQL WHERE ChasisId=?", chasis);
        }

        public void borrarDatoCabezera(string folio)
        {
            baseDatos.Query<UnidadesSQL>("DELETE FROM UnidadesSQL WHERE Folio=?", folio);
        }

        public string getDataUnidades(string dato, string chasis)
        {
            string sqLiteFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            baseDatos.Close();
            baseDatos = new SQLiteConnection(Path.Combine(sqLiteFolder, "welsaFen.db"), true);
            // dato is pasted into the SQL as a column name and must be a column of UnidadesSQL;
            // only chasis is bound. When no row matches, the result is null.
            return baseDatos.ExecuteScalar<string>("SELECT "+dato+" FROM UnidadesSQL WHERE ChasisId=?", chasis);
        }

        public void setObservacionesUnidades(string data, string chasis)
        { 
            baseDatos.Query<UnidadesSQL>("UPDATE UnidadesSQL SET Observaciones=? WHERE ChasisId=?", data, chasis);
        }

        public void setImagenUnidades(string data, string chasis)
        {
            baseDatos.Query<UnidadesSQL>("UPDATE UnidadesSQL SET ImagenPath=? WHERE ChasisId=?", data, chasis);
        }

        public ModelUnidades getListUnidades()
        {
            ModelUnidades mu = new ModelUnidades();
            List<UnidadesViajeModel> unidades = new List<UnidadesViajeModel>();
            // The header fields are overwritten on each row, so the last row's order, folio and
            // release date win. With no rows they stay 0 or null, and unidades is an empty list.
            foreach (UnidadesSQL unidadestable in baseDatos.Table<UnidadesSQL>())
            {
               mu.cve_orden= unidadestable.OrdenId;
               mu.fecha_liberacion = unidadestable.FechaLiberacion;
               mu.folio = unidadestable.Folio;
               UnidadesViajeModel view = new UnidadesViajeModel();
               view.cve_unidad= unidadestable.Unidad;
               view.cve_orden= unidadestable.OrdenId;
               view.chasis= unidadestable.ChasisId;
               view.destino = unidadestable.Destino;
               view.direccion = unidadestable.Direccion;
               view.concesionario = unidadestable.Concesionario;
               view.ETA = unidadestable.TiempoLlegada;
               view.estatus = unidadestable.Estatus;
               view.cve_concesionario = unidadestable.ConcesionarioId;
               view.pos = unidadestable.pos;
               unidades.Add(view);
            }

            mu.unidades= unidades;
            return mu;
        }


        //*************************************************PERNO*********************************************

        public void limpiarSqlPerno()
        {
            baseDatos.CreateTable<PernoSQL>();
            baseDatos.DropTable<PernoSQL>();
        }

        public void crearTablaPerno()
        {
            baseDatos.CreateTable<PernoSQL>();
        }

        public void insertarPerno(PernoSQL perno)
        {
            // Ensures the table exists, which matters after limpiarSqlPerno or limpiarSqlUnidades
            // has dropped it.
            crearTablaPerno();
            baseDatos.Insert(perno);
        }

        public string getDataPerno(string dato, string chasis)
        {
            string sqLiteFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            baseDatos.Close();
            baseDatos = new SQLiteConnection(Path.Combine(sqLiteFolder, "welsaFen.db"), true);
            return baseDatos.ExecuteScalar<string>("SELECT " + dato + " FROM PernoSQL WHERE ChasisId=?", chasis);
        }

        public List<ModelConcesionario> getListPerno()
        {
            List<ModelConcesionario> perno = new List<ModelConcesionario>();
             foreach (PernoSQL perno2 in baseDatos.Table<PernoSQL>())
            {
                    Console.WriteLine("Consecionario: " + perno2.concesionario + "- Clave consencionario:  " + perno2.concesionarioId + "-linea: " + perno2.PernoId);
                    ModelConcesionario view = new ModelConcesionario();
                    view.concesionario = perno2.concesionario;
                    view.cve_concesionario = perno2.concesionarioId;
                    perno.Add(view);
                
            }
 
            return perno;
        }

        


    }
}

/*
 * Reconciles trips closed on the device with the server, then rebuilds the local unit table.
 * iniciarSincro downloads the units, pushes closures for units closed offline, drops the table and
 * refills it in the background from a second download. The fields hold one SQLite connection, plus
 * the notes and image path last read inside the loop.
 */
using System;
using System.Threading.Tasks;

namespace WelsaFen
{
    public class Sincronizar
    {
        string observaciones;
        string imagen;
        string estado;
        SQLite<UnidadesSQL> data = new SQLite<UnidadesSQL>();
        ModelUnidades units = new ModelUnidades();

        public Sincronizar()
        {

        }


        public void iniciarSincro(ModelUnidades units)
        {
            data.crearTablaUnidad();
       
            units = new Services().getUnidades();
            // A null download stops here and leaves local rows untouched, including offline
            // closures.
            if (units == null) return;
            // Must run before the drop below, because it reads the local rows that the drop
            // removes.
            cerrarViajesOffline(units);

               data.limpiarSqlUnidades();
               new ControlSQL().llenarBaseDatosUnidades(new Services().getUnidades());
             
        }

        public void cerrarViajesOffline(ModelUnidades unitsOnline)
        {
            ModelUnidades unidades = data.getListUnidades();
            for (int i = 0; i < unidades.unidades.Count; i++)
            {
                for (int j = 0; j < unitsOnline.unidades.Count; j++)
                {
                    // A match is a unit closed on the device (4) that the server still reports as
                    // open (3); each such pair triggers one close call. Example: local A is 4 and
                    // server A is 3, so it is sent; local B is 4 and server B is 4, so it is
                    // skipped.
                    if (unidades.unidades[i].chasis.Equals(unitsOnline.unidades[j].chasis) && unidades.unidades[i].estatus == 4 && unitsOnline.unidades[j].estatus == 3)
                    {
                        observaciones = data.getDataUnidades("Observaciones", unidades.unidades[i].chasis);
                        imagen = data.getDataUnidades("ImagenPath", unidades.unidades[i].chasis);
                        // cerrar runs first. The upload follows only if the close succeeded and
                        // the stored image path is neither null nor "none".
                        if (new Services().cerrar(unidades.unidades[i].cve_unidad, unidades.unidades[i].cve_orden, observaciones, imagen) && imagen != null && !imagen.Equals("none"))
                        {
                            // The field imagen is overwritten by the next match, so the path is
                            // copied into a local for the background task to capture.
                            string archivo = imagen;
                            Task.Factory.StartNew(() =>
                            {
                                SubirImagenServidor imagenServer = new SubirImagenServidor();
                                imagenServer.subir(new Configuracion().getApiBase() + "/Unidades/SubirImagen", App._dir + "/" + archivo, archivo);

                            });
                        }
                    }
                }
            }
        }
        
    }
}

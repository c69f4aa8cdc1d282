// Las reglas en que descansan los trabajos: inicio de sesión, revisión del viaje y fechas.
using System.Net;
using System.Net.Sockets;
using WelsaFen;
using Xunit;

public class ReglasTests
{
    /// <summary>
    /// A rejected login must leave the operator key and the saved user at their defaults and clear
    /// the unit cache, even though a stale row was cached beforehand; after that, a blank field
    /// must fail before any request is made.
    /// </summary>
    [Fact]
    public void Inicio_de_sesion_rechazado_no_guarda_nada_y_vacia_la_cache()
    {
        using var t = new Telefono();
        new SQLite<UnidadesSQL>().insertarUnidades(new UnidadesSQL { ChasisId = "VIEJA" });
        Assert.Contains("Toast: Usuario y/o Contraseña Invalido", t.Entrar("operador1", "equivocada"));
        Assert.Equal("LoginActivity", Telefono.Arriba);
        Assert.Equal(0, Telefono.Prefs.GetInt("cve_operador", 0));
        Assert.Equal("", Telefono.Prefs.GetString("auto_user", ""));
        var cache = new SQLite<UnidadesSQL>();
        cache.crearTablaUnidad();
        Assert.Equal(0, cache.checkIsEmptyTable());

        // Port 0 lets the system choose a free port. The listener is started but never accepts, so
        // Pending turns true only if the app tries to connect to the API address set next.
        var api = new TcpListener(IPAddress.Loopback, 0);
        api.Start();
        Telefono.Api("http://127.0.0.1:" + ((IPEndPoint)api.LocalEndpoint).Port);
        // Each pair leaves one field blank. Run trims the line and splits it into at most three
        // words, so "type password  " has no third word and types empty text.
        foreach (var campos in new[] { new[] { "type email operador1", "type password  " }, new[] { "type email  ", "type password welsa123" } })
        {
            t.Run(campos);
            Assert.Contains("Toast: Favor de escribir algo valido", t.Run("tap email_sign_in_button", "done password"));
            Assert.False(api.Pending());
            Assert.Equal("LoginActivity", Telefono.Arriba);
        }
        api.Stop();
    }

    [Fact]
    public void Revision_del_viaje_cuenta_cualquier_unidad_3_o_4_y_empieza_cada_vez_sin_viaje()
    {
        using var t = new Telefono();
        var validacion = new Validators();
        // Revisa stores the operator key in the preferences and reuses one Validators instance. A
        // 0 for operator 8 right after the 1 for operator 9 therefore shows that no result carries
        // over between calls.
        int Revisa(int operador)
        {
            Telefono.Prefs.Edit().PutInt("cve_operador", operador).Apply();
            return validacion.getValidacionViaje();
        }
        Assert.Equal(0, Revisa(7));
        Assert.Equal(0, Revisa(8));
        Assert.Equal(1, Revisa(9));
        Assert.Equal(0, Revisa(8));
        // With the network off, the same operator is expected to give 2.
        t.Run("net off");
        Assert.Equal(2, Revisa(8));

        t.Run("net on");
        t.Entrar("operador2", "welsa456");
        t.Run("tap llTrip");
        Assert.Equal("TripInfoAcitivity", Telefono.Arriba);
    }

    [Fact]
    public void Fecha_de_liberacion_como_mes_dia_anio()
    {
        // The ISO timestamp becomes month/day/year, so "2026-12-13T08:00:00" gives "12/13/2026".
        Assert.Equal("12/13/2026", new Configuracion().getFecha("2026-12-13T08:00:00"));
    }
}

// Una prueba corta por trabajo de ../shared/JOBS.md, usando la app como la usa una persona.
using Android.App;
using WelsaFen;
using Xunit;

public class TrabajosTests
{
    /// <summary>
    /// Screen lists each view that has an id as "name Type: texts". These strings check that the
    /// login fields, the button and the version label are shown.
    /// </summary>
    [Fact]
    public void J01_Inicio_muestra_el_login_con_la_version_del_manifiesto()
    {
        using var t = new Telefono();
        string pantalla = t.Device.Screen();
        Assert.Equal("LoginActivity", Telefono.Arriba);
        foreach (var vista in new[] { "email EditText", "password EditText", "email_sign_in_button Button" })
            Assert.Contains(vista, pantalla);
        Assert.Contains("tvVersion TextView: \"Versión: 1.0\"", pantalla);
    }

    [Fact]
    public void J02_Iniciar_sesion_con_el_boton_guarda_credenciales_y_abre_el_menu()
    {
        using var t = new Telefono();
        // A stale row is cached first, so the final check shows that a successful login also
        // clears the unit cache. crearTablaUnidad makes sure the table exists before it is
        // counted.
        new SQLite<UnidadesSQL>().insertarUnidades(new UnidadesSQL { ChasisId = "VIEJA" });
        string salida = t.Entrar();
        Assert.Contains("Progreso: Iniciando Sesión", salida);
        Assert.Equal("MenuActivity", Telefono.Arriba);
        // operador1 is stored as operator key 7, and the typed credentials are kept for automatic
        // login.
        Assert.Equal(7, Telefono.Prefs.GetInt("cve_operador", 0));
        Assert.Equal("operador1", Telefono.Prefs.GetString("auto_user", ""));
        Assert.Equal("welsa123", Telefono.Prefs.GetString("auto_pass", ""));
        var cache = new SQLite<UnidadesSQL>();
        cache.crearTablaUnidad();
        Assert.Equal(0, cache.checkIsEmptyTable());
    }

    [Fact]
    public void J03_Iniciar_sesion_con_la_accion_Done_del_teclado()
    {
        using var t = new Telefono();
        // done sends the keyboard Done action to the password field, which must log in just as the
        // button does.
        t.Run("type email operador1", "type password welsa123", "done password");
        Assert.Equal("MenuActivity", Telefono.Arriba);
        Assert.Equal(7, Telefono.Prefs.GetInt("cve_operador", 0));
    }

    [Fact]
    public void J04_Inicio_automatico_con_credenciales_guardadas()
    {
        using var t = new Telefono();
        t.Entrar();
        // Starting the launcher again after a login must go straight to the menu with the saved
        // credentials.
        t.Device.Start();
        Assert.Equal("MenuActivity", Telefono.Arriba);

        // This second phone is built without starting, so the stored credentials can be written
        // before its first launch. Its constructor also points the app at the phone's own server.
        // The password does not match that server, so the session is reported expired and the
        // login stays on top.
        using var rechazado = new Telefono(iniciar: false);
        Telefono.Prefs.Edit().PutString("auto_user", "operador1").PutString("auto_pass", "vencida").Apply();
        Assert.Contains("Toast: Tu sesion ah Caducado", rechazado.Device.Start());
        Assert.Equal("LoginActivity", Telefono.Arriba);
    }

    [Fact]
    public void J05_Atras_en_el_login_pregunta_antes_de_cerrar_la_app()
    {
        using var t = new Telefono();
        // While a dialog is open, tap matches a button's text instead of a view id. Close
        // dismisses the dialog, while Ok closes the app and leaves no activity on top.
        Assert.Contains("Diálogo: Quiere cerrar la aplicación? [Ok] [Close]", t.Run("back"));
        Assert.DoesNotContain("Diálogo", t.Run("tap Close"));
        Assert.Equal("LoginActivity", Telefono.Arriba);
        Assert.Contains("Aplicación cerrada", t.Run("back", "tap Ok"));
        Assert.Null(Phone.Top);
    }

    [Fact]
    public void J06_Tocar_el_fondo_del_login_oculta_el_teclado()
    {
        using var t = new Telefono();
        // This taps the root layout. The expected line is an event, which Screen prints with a
        // leading asterisk.
        Assert.Contains("* Teclado oculto", t.Run("tap main_layout"));
    }

    [Fact]
    public void J07_Menu_muestra_la_version_y_atras_manda_la_app_al_fondo()
    {
        using var t = new Telefono();
        Assert.Contains("tvVersion TextView: \"Versión: 1.0\"", t.Entrar());
        // The menu's dialog offers Si and No. Si only sends the app to the background, so the menu
        // stays on top.
        Assert.Contains("Diálogo: Quiere cerrar la aplicación? [Si] [No]", t.Run("back"));
        Assert.DoesNotContain("segundo plano", t.Run("tap No"));
        Assert.Contains("* Aplicación en segundo plano", t.Run("back", "tap Si"));
        Assert.Equal("MenuActivity", Telefono.Arriba);
    }

    [Fact]
    public void J08_Cerrar_sesion_borra_las_credenciales_y_vuelve_al_login()
    {
        using var t = new Telefono();
        t.Entrar();
        // Logout is a menu option. The getters below use -1 and null as defaults, so the checks
        // prove the values were written as 0 and empty text rather than removed.
        Assert.Contains("Diálogo: Quiere cerrar sesión? [Si] [No]", t.Run("option action_logout"));
        t.Run("tap No");
        Assert.Equal("MenuActivity", Telefono.Arriba);
        t.Run("option action_logout", "tap Si");
        Assert.Equal("LoginActivity", Telefono.Arriba);
        Assert.Equal(0, Telefono.Prefs.GetInt("cve_operador", -1));
        Assert.Equal("", Telefono.Prefs.GetString("auto_user", null));
        Assert.Equal("", Telefono.Prefs.GetString("auto_pass", null));
    }

    [Fact]
    public void J09_El_menu_abre_el_viaje_o_avisa_que_no_hay()
    {
        using var t = new Telefono();
        // operador3 is expected to have no trip, so the menu stays on top.
        t.Entrar("operador3", "welsa789");
        Assert.Contains("Toast: No hay viajes disponible", t.Run("tap llTrip"));
        Assert.Equal("MenuActivity", Telefono.Arriba);

        // The second phone points the app at its own fresh server. The network goes off before any
        // trip has been opened, so nothing is cached and no trip is shown.
        using var t2 = new Telefono();
        t2.Entrar();
        Assert.Contains("Toast: No hay viajes disponible", t2.Run("net off", "tap llTrip"));
        Assert.Equal("MenuActivity", Telefono.Arriba);
        // Opening the trip once online fills the cache, so the later offline tap opens the same
        // trip in offline mode.
        t2.Run("net on", "tap llTrip", "back", "net off");
        string salida = t2.Run("tap llTrip");
        Assert.Contains("Toast: Funcionando en modo Offline", salida);
        Assert.Equal("TripInfoAcitivity", Telefono.Arriba);
        Assert.Contains("tvTripNumber TextView: \"F-0501\"", salida);
    }

    [Fact]
    public void J10_Lista_del_viaje_y_cache_de_unidades()
    {
        using var t = new Telefono();
        t.Entrar();
        string salida = t.Run("tap llTrip");
        // Each row joins its texts with " | ". The last part is the drawable of the row's image:
        // empty for row 0 and check_half for row 2.
        Assert.Contains("tvTripNumber TextView: \"F-0501\"", salida);
        Assert.Contains("tvDeliveryDate TextView: \"12/13/2026\"", salida);
        Assert.Contains("lvTruck ListView: 4 filas", salida);
        Assert.Contains("0: \"3N1AB7AP5KY200001\" | \"Monterrey\" | \"Dirección: Av. Constitución 100, Centro\" | \"Fecha de entrega: 2026-12-14 10:00:00\" | []", salida);
        Assert.Contains("2: \"3N1AB7AP5KY200003\" | \"Monterrey\" | \"Dirección: Av. Constitución 100, Centro\" | \"Fecha de entrega: 2026-12-14 11:00:00\" | [check_half]", salida);
        // Opening the trip caches all four units.
        Assert.Equal(4, new ControlSQL().getUnidadesOffline().unidades.Count);
    }

    [Fact]
    public void J11_Abrir_una_unidad_segun_su_estatus()
    {
        using var t = new Telefono();
        t.Entrar();
        t.Run("tap llTrip");
        // pick clicks a list row by position. Row 2, drawn with check_half, gets the closed-trip
        // toast and row 3 gets BreakDown, and both leave the trip screen on top. Row 1 opens the
        // delivery screen with its details.
        Assert.Contains("Toast: Viaje cerrado", t.Run("pick lvTruck 2"));
        Assert.Contains("Toast: BreakDown", t.Run("pick lvTruck 3"));
        Assert.Equal("TripInfoAcitivity", Telefono.Arriba);
        string salida = t.Run("pick lvTruck 1");
        Assert.Equal("DeliverTruck", Telefono.Arriba);
        Assert.Contains("chasisCierreViaje TextView: \"3N1AB7AP5KY200002\"", salida);
        Assert.Contains("locationCierreViaje TextView: \"Destino: Saltillo\"", salida);
        Assert.Contains("deliveryCierreViaje TextView: \"Dirección: Blvd. Venustiano Carranza 2500\"", salida);
        Assert.Contains("dateCierreViaje TextView: \"Fecha de entrega: 2026-12-14 15:30:00\"", salida);
        // With the network off, the delivery screen still opens from the cache.
        Assert.Contains("Toast: Funcionando en modo offline", t.Run("back", "net off", "pick lvTruck 1"));
        Assert.Equal("DeliverTruck", Telefono.Arriba);
        // With the API unreachable and the network back on, going back is expected to show no trip
        // and return to the menu. The cached units stay.
        Telefono.SinServidor();
        Assert.Contains("Toast: No hay viajes disponible", t.Run("net on", "back"));
        Assert.Equal("MenuActivity", Telefono.Arriba);
        Assert.Equal(4, new ControlSQL().getUnidadesOffline().unidades.Count);
    }

    [Fact]
    public void J12_Foto_de_la_entrega()
    {
        using var t = new Telefono();
        t.Entrar();
        string foto = t.Foto();
        // A camera path that does not exist saves no photo. A real path is copied into the phone's
        // pictures folder as a Trip*.jpg file. Foto fills its file with random bytes, so the copy
        // can be matched byte for byte.
        Assert.DoesNotContain("Foto Guardada", t.Run("tap llTrip", "pick lvTruck 0", "camera /no/existe.jpg", "tap camaraCierreViaje"));
        Assert.Contains("nombreImagen TextView: \"Foto Guardada\"", t.Run("camera " + foto, "tap camaraCierreViaje"));
        string guardada = Assert.Single(Directory.GetFiles(t.Fotos, "Trip*.jpg"));
        Assert.Equal(File.ReadAllBytes(foto), File.ReadAllBytes(guardada));
        // Once a photo exists, the button asks first. Run splits "tap Abrir Imagen" into three
        // words and joins the last two back, so it matches the two-word button.
        Assert.Contains("Diálogo: Selecciona una Opción [Abrir Imagen] [Tomar Foto]", t.Run("tap camaraCierreViaje"));
        Assert.Contains("* Abrir: file://" + guardada + " (image/*)", t.Run("tap Abrir Imagen"));
        // Taking a photo with a missing camera file keeps the earlier photo, which still opens. A
        // real file adds a second photo.
        t.Run("camera /no/existe.jpg", "tap camaraCierreViaje", "tap Tomar Foto");
        Assert.Contains("* Abrir: file://" + guardada + " (image/*)", t.Run("tap camaraCierreViaje", "tap Abrir Imagen"));
        t.Run("camera " + foto, "tap camaraCierreViaje", "tap Tomar Foto");
        Assert.Equal(2, Directory.GetFiles(t.Fotos, "Trip*.jpg").Length);
    }

    [Fact]
    public void J13_Cerrar_una_unidad_en_linea()
    {
        using var t = new Telefono();
        t.Entrar();
        string foto = t.Foto();
        // Answering no to the close question keeps the delivery screen. Answering si closes unit
        // 1001 on the server, returns to the trip with row 0 marked check_half, and uploads the
        // photo under its saved name.
        t.Run("tap llTrip", "pick lvTruck 0", "camera " + foto, "tap camaraCierreViaje", "type observacionesCierreViaje Sin novedad", "tap cerrarViaje", "tap no");
        Assert.Equal("DeliverTruck", Telefono.Arriba);
        string salida = t.Run("tap cerrarViaje", "tap si");
        Assert.Contains("Toast: El cierre de Viaje fue exitoso", salida);
        Assert.Equal("TripInfoAcitivity", Telefono.Arriba);
        Assert.Contains("0: \"3N1AB7AP5KY200001\" | \"Monterrey\" | \"Dirección: Av. Constitución 100, Centro\" | \"Fecha de entrega: 2026-12-14 10:00:00\" | [check_half]", salida);
        Assert.Equal(4, Telefono.EnServidor(1001).estatus);
        string nombre = Path.GetFileName(Assert.Single(Directory.GetFiles(t.Fotos)));
        Assert.Equal(File.ReadAllBytes(foto), File.ReadAllBytes(Path.Combine(t.Subidas, nombre)));

        t.Run("pick lvTruck 1");
        // Services().cerrar is called for unit 1002 before the app tries. The server closes only
        // units whose status is 3, so the app's own close is expected to fail. The same toast
        // comes when no server answers.
        new Services().cerrar(1002, 501, "cerrada en otro equipo", "none");
        Assert.Contains("Toast: Ocuriro un Problema al cerrar el Viaje", t.Run("tap cerrarViaje", "tap si"));
        Assert.Equal("DeliverTruck", Telefono.Arriba);
        Telefono.SinServidor();
        Assert.Contains("Toast: Ocuriro un Problema al cerrar el Viaje", t.Run("tap cerrarViaje", "tap si"));

        // The new phone points the app at its own server again. A plain file at the uploads path
        // makes the server's CreateDirectory fail, so the image upload fails.
        using var t2 = new Telefono();
        t2.Entrar("operador2", "welsa456");
        File.WriteAllText(t2.Subidas, "");
        salida = t2.Run("tap llTrip", "pick lvTruck 0", "camera " + t2.Foto(), "tap camaraCierreViaje", "tap cerrarViaje", "tap si");
        Assert.Contains("Toast: No se pudo subir la imagen", salida);
    }

    [Fact]
    public void J14_Cerrar_sin_conexion_y_sincronizar_despues()
    {
        using var t = new Telefono();
        t.Entrar();
        string foto = t.Foto();
        // The trip is opened once online so that it is cached, then the unit is closed with the
        // network off.
        t.Run("tap llTrip", "back", "net off", "tap llTrip", "pick lvTruck 0", "camera " + foto, "tap camaraCierreViaje",
              "type observacionesCierreViaje Llanta ponchada");
        string salida = t.Run("tap cerrarViaje", "tap si");
        Assert.Contains("Toast: La Información se guardara en el dispositivo hasta que encuentre conexión a internet", salida);
        Assert.Contains("0: \"3N1AB7AP5KY200001\" | \"Monterrey\" | \"Dirección: Av. Constitución 100, Centro\" | \"Fecha de entrega: 2026-12-14 10:00:00\" | [check_half]", salida);
        // The offline close is kept in the cache with status 4, the notes and the photo's file
        // name, while the server still has status 3.
        var cache = new SQLite<UnidadesSQL>();
        string nombre = Path.GetFileName(Assert.Single(Directory.GetFiles(t.Fotos)));
        Assert.Equal("4", cache.getDataUnidades("Estatus", "3N1AB7AP5KY200001"));
        Assert.Equal("Llanta ponchada", cache.getDataUnidades("Observaciones", "3N1AB7AP5KY200001"));
        Assert.Equal(nombre, cache.getDataUnidades("ImagenPath", "3N1AB7AP5KY200001"));
        Assert.Equal(3, Telefono.EnServidor(1001).estatus);

        // Opening the trip again online sends the pending close and its photo to the server.
        // Afterwards the offline cache still shows row 0 as closed.
        t.Run("back", "net on", "tap llTrip");
        Assert.Equal(4, Telefono.EnServidor(1001).estatus);
        Assert.Equal(File.ReadAllBytes(foto), File.ReadAllBytes(Path.Combine(t.Subidas, nombre)));
        Assert.Contains("0: \"3N1AB7AP5KY200001\" | \"Monterrey\" | \"Dirección: Av. Constitución 100, Centro\" | \"Fecha de entrega: 2026-12-14 10:00:00\" | [check_half]", t.Run("back", "net off", "tap llTrip"));
    }

    [Fact]
    public void J15_Atras_y_flecha_arriba_cierran_la_pantalla()
    {
        using var t = new Telefono();
        t.Entrar();
        // Both back and the home arrow leave the delivery screen for the trip, and home on the
        // trip returns to the menu.
        t.Run("tap llTrip", "pick lvTruck 0", "back");
        Assert.Equal("TripInfoAcitivity", Telefono.Arriba);
        t.Run("pick lvTruck 0", "option home");
        Assert.Equal("TripInfoAcitivity", Telefono.Arriba);
        t.Run("option home");
        Assert.Equal("MenuActivity", Telefono.Arriba);
        // The saddle menu reuses the ids llSaddle and llTrip for its two screens. Home on either
        // screen returns to the saddle menu, and home again returns to the main menu.
        foreach (var entrada in new[] { "llSaddle", "llTrip" })
        {
            t.Run("tap llSaddle", "tap " + entrada, "option home");
            Assert.Equal("MenuSaddleActivity", Telefono.Arriba);
            t.Run("option home");
            Assert.Equal("MenuActivity", Telefono.Arriba);
        }
    }

    [Fact]
    public void J16_Menu_de_pernos()
    {
        using var t = new Telefono();
        t.Entrar();
        // In the saddle menu, llSaddle opens the scan screen and llTrip opens the manual delivery
        // screen. The manual screen also opens offline, with a toast.
        t.Run("tap llSaddle");
        Assert.Equal("MenuSaddleActivity", Telefono.Arriba);
        t.Run("tap llSaddle");
        Assert.Equal("DeliverySaddleScanActivity", Telefono.Arriba);
        t.Run("back", "tap llTrip");
        Assert.Equal("DeliverSaddleActivity", Telefono.Arriba);
        Assert.Contains("Toast: Funcionando en modo Offline", t.Run("back", "net off", "tap llTrip"));
        Assert.Equal("DeliverSaddleActivity", Telefono.Arriba);
    }

    [Fact]
    public void J17_Entregar_un_perno_a_mano()
    {
        using var t = new Telefono();
        t.Entrar();
        // The manual screen is opened offline and the network only then comes back, so saving is
        // expected to report missing data. Opened online, the same screen lists two dealers with
        // the first one selected.
        t.Run("tap llSaddle", "net off", "tap llTrip", "net on", "type editTextDeliverySaddle PER-3201");
        Assert.Contains("Toast: Por favor llene todos los datos", t.Run("tap buttonpernoDelivery"));
        string salida = t.Run("tap buttonCancellDelivery", "tap llTrip");
        Assert.Contains("cv_distribuidor Spinner: *\"Agencia norte\"* / \"Autos del sur\"", salida);
        Assert.Contains("Toast: Por favor llene todos los datos", t.Run("tap buttonpernoDelivery"));
        // The server accepts a serial only if it is listed for the chosen dealer and that dealer
        // is on the operator's trip. PER-3201 is refused for the first dealer and accepted once
        // the second is picked, which returns to the saddle menu.
        Assert.Contains("Toast: Numero de serie incorrecto", t.Run("type editTextDeliverySaddle PER-3201", "tap buttonpernoDelivery"));
        salida = t.Run("pick cv_distribuidor 1", "type editTextDeliverySaddle PER-3201", "tap buttonpernoDelivery");
        Assert.Contains("Toast: Guardado Exitoso", salida);
        Assert.Equal("MenuSaddleActivity", Telefono.Arriba);
        t.Run("tap llTrip", "tap buttonCancellDelivery");
        Assert.Equal("MenuSaddleActivity", Telefono.Arriba);

        // Offline the dealers still show, but saving reports no connection and returns to the
        // saddle menu. With no server answering, the same serial is reported as incorrect.
        salida = t.Run("net off", "tap llTrip");
        Assert.Contains("cv_distribuidor Spinner: *\"Agencia norte\"* / \"Autos del sur\"", salida);
        Assert.Contains("Toast: No hay conexión a internet", t.Run("type editTextDeliverySaddle PER-3202", "tap buttonpernoDelivery"));
        Assert.Equal("MenuSaddleActivity", Telefono.Arriba);
        t.Run("net on", "tap llTrip");
        Telefono.SinServidor();
        Assert.Contains("Toast: Numero de serie incorrecto", t.Run("type editTextDeliverySaddle PER-3202", "tap buttonpernoDelivery"));
        Assert.Contains("cv_distribuidor Spinner: *\"Agencia norte\"* / \"Autos del sur\"", t.Run("tap buttonCancellDelivery", "tap llTrip"));
    }

    [Fact]
    public void J18_Entregar_un_perno_escaneado()
    {
        using var t = new Telefono();
        t.Entrar();
        // The scan screen is opened offline first, so saving is expected to report missing data.
        // Codigo draws PER-3101 as a Code 128 image for the camera, and ImageButton01 scans it.
        t.Run("tap llSaddle", "net off", "tap llSaddle", "net on", "camera " + t.Codigo("PER-3101"), "tap ImageButton01");
        Assert.Contains("Toast: Por favor llene todos los datos", t.Run("tap buttonpernoDeliveryScan"));
        t.Run("tap buttonCancellDeliveryScan", "tap llSaddle");
        // Saving without a scan is refused. After a scan the serial is shown, and saving returns
        // to the saddle menu.
        Assert.Contains("Toast: Perno no escaneado", t.Run("tap buttonpernoDeliveryScan"));
        Assert.Contains("textEntryDelivery TextView: \"PER-3101\"", t.Run("camera " + t.Codigo("PER-3101"), "tap ImageButton01"));
        Assert.Contains("Toast: Guardado Exitoso", t.Run("tap buttonpernoDeliveryScan"));
        Assert.Equal("MenuSaddleActivity", Telefono.Arriba);
        // No camera command comes before this second scan. The server keeps each dealer/serial
        // pair it has accepted and refuses it a second time, so saving fails.
        Assert.Contains("Toast: Ocurrio un Error al guardar la Información", t.Run("tap llSaddle", "tap ImageButton01", "tap buttonpernoDeliveryScan"));
        // With the network off, and again with no server answering, saving fails with the matching
        // toast.
        Assert.Contains("Toast: No hay conexion a internet", t.Run("net off", "tap buttonpernoDeliveryScan"));
        Telefono.SinServidor();
        Assert.Contains("Toast: Ocurrio un Error al guardar la Información", t.Run("net on", "tap buttonpernoDeliveryScan"));
        t.Run("tap buttonCancellDeliveryScan");
        Assert.Equal("MenuSaddleActivity", Telefono.Arriba);
        // Cancel returns to the saddle menu, and the reopened scan screen lists the dealers with
        // the first one selected.
        Assert.Contains("cv_distribuidorScan Spinner: *\"Agencia norte\"* / \"Autos del sur\"", t.Run("tap llSaddle"));
    }
}

// Ayuda de las pruebas: un teléfono nuevo (carpeta y HOME temporales) con la app instalada, frente a
// la API de viajes de stubs/Server en un puerto libre de 127.0.0.1 y con los datos de su trips.json.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Android.App;
using Microsoft.AspNetCore.Builder;
using WelsaFen;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public sealed class Telefono : IDisposable
{
    public readonly string Dir, Subidas, Fotos;
    public readonly Device Device;
    readonly WebApplication servidor;

    public Telefono(bool iniciar = true)
    {
        Dir = Directory.CreateTempSubdirectory("welsafen").FullName;
        Environment.SetEnvironmentVariable("HOME", Dir);
        Subidas = Path.Combine(Dir, "subidas");
        Fotos = Path.Combine(Dir, "telefono", "storage", "Pictures", "WelsaFen");
        string url = "http://127.0.0.1:" + PuertoLibre();
        servidor = TripServer.Start(url, Path.Combine(AppContext.BaseDirectory, "trips.json"), Subidas);
        Api(url);
        Device = new Device(Path.Combine(Dir, "telefono"));
        if (iniciar) Device.Start();
    }

    public static void Api(string url) => Environment.SetEnvironmentVariable("WELSAFEN_API", url + "/AppWelsaFen_API/api");

    /// <summary>Apunta la app a un puerto de 127.0.0.1 donde nadie escucha, como un servidor caído.</summary>
    public static void SinServidor() => Api("http://127.0.0.1:" + PuertoLibre());

    public static int PuertoLibre()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return puerto;
    }

    /// <summary>Corre las órdenes y devuelve todas las pantallas, con sus toasts.</summary>
    public string Run(params string[] ordenes) => string.Concat(ordenes.Select(Device.Run));

    public static string Arriba => Phone.Top?.GetType().Name;

    public string Entrar(string usuario = "operador1", string clave = "welsa123") =>
        Run("type email " + usuario, "type password " + clave, "tap email_sign_in_button");

    public static Android.Content.ISharedPreferences Prefs =>
        Application.Context.GetSharedPreferences("PREF_NAME", Android.Content.FileCreationMode.Private);

    /// <summary>La unidad como la tiene ahora el servidor, leída con los servicios de la app.</summary>
    public static UnidadesViajeModel EnServidor(int cveUnidad) =>
        new Services().getUnidades().unidades.Single(u => u.cve_unidad == cveUnidad);

    public string Foto()
    {
        string archivo = Path.Combine(Dir, "foto.jpg");
        File.WriteAllBytes(archivo, Guid.NewGuid().ToByteArray());
        return archivo;
    }

    /// <summary>Una imagen .pgm del código de barras Code 128 del texto, como la ve la cámara.</summary>
    public string Codigo(string texto)
    {
        var writer = new ZXing.BarcodeWriterPixelData
        {
            Format = ZXing.BarcodeFormat.CODE_128,
            Options = new ZXing.Common.EncodingOptions { Width = 300, Height = 60, Margin = 10 }
        };
        var pixeles = writer.Write(texto);
        string archivo = Path.Combine(Dir, texto + ".pgm");
        using var salida = File.Create(archivo);
        salida.Write(Encoding.ASCII.GetBytes($"P5\n{pixeles.Width} {pixeles.Height}\n255\n"));
        for (int i = 0; i < pixeles.Width * pixeles.Height; i++) salida.WriteByte(pixeles.Pixels[i * 4]);
        return archivo;
    }

    public void Dispose()
    {
        servidor.StopAsync().Wait();
        Directory.Delete(Dir, true);
    }
}

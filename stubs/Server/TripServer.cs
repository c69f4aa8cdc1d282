// Replacement of the trip API that the app calls (the real one cannot be had here). It reads the
// operators, their current trips and the saddle serials each dealer is to receive from a data file,
// and keeps its state in memory. Bodies arrive as JSON with content type text/json.
using System.Text.Json;
using System.Text.Json.Nodes;

public static class TripServer
{
    /// <summary>Starts the API at url (e.g. http://127.0.0.1:5080), base path /AppWelsaFen_API/api.</summary>
    public static WebApplication Start(string url, string dataFile, string uploads)
    {
        var data = JsonNode.Parse(File.ReadAllText(dataFile));
        var operadores = data["operadores"].AsArray().Select(o => o.AsObject()).ToList();
        var entregados = new HashSet<string>();
        var gate = new object();

        var builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        var app = builder.Build();
        app.Urls.Add(url);
        var api = app.MapGroup("/AppWelsaFen_API/api");

        JsonObject Operador(int cve) => operadores.FirstOrDefault(o => (int)o["cve_operador"] == cve);
        IEnumerable<JsonNode> Unidades(JsonObject op) => op["viaje"]["unidades"].AsArray();
        async Task<JsonNode> Body(HttpRequest request) => JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync());
        var json = new JsonSerializerOptions();
        IResult Reply(bool ok, string message) => Results.Json(new { Success = ok, Message = message }, json);

        api.MapPost("/login", async (HttpRequest request) =>
        {
            var body = await Body(request);
            var op = operadores.FirstOrDefault(o => (string)o["user"] == (string)body["username"]
                                                    && (string)o["password"] == (string)body["password"]);
            return Results.Json(new
            {
                Success = op != null,
                Message = op != null ? "Bienvenido" : "Usuario y/o contraseña inválidos",
                id = op == null ? 0 : (int)op["cve_operador"]
            }, json);
        });

        api.MapGet("/Unidades/{cve:int}", (int cve) =>
        {
            lock (gate)
            {
                var op = Operador(cve);
                return op == null ? Results.NotFound() : Results.Text(op["viaje"].ToJsonString(), "application/json");
            }
        });

        api.MapPost("/Unidades/CerrarViaje", async (HttpRequest request) =>
        {
            var body = await Body(request);
            lock (gate)
            {
                var op = Operador((int)body["cveOperador"]);
                var unidad = op == null ? null : Unidades(op).FirstOrDefault(u => (int)u["cve_unidad"] == (int)body["cveUnidad"]
                                                                                  && (int)u["cve_orden"] == (int)body["cveOrden"]
                                                                                  && (int)u["estatus"] == 3);
                if (unidad == null) return Reply(false, "La unidad no está abierta en el viaje del operador");
                unidad["estatus"] = 4;
                unidad["observaciones"] = (string)body["observaciones"];
                unidad["imagen"] = (string)body["imagen"];
                return Reply(true, "Viaje cerrado");
            }
        });

        api.MapPost("/Guardar/Perno", async (HttpRequest request) =>
        {
            var body = await Body(request);
            string serie = (string)body["info"];
            int concesionario = (int)body["cve_concesionario"];
            lock (gate)
            {
                var op = Operador((int)body["cve_usuario"]);
                bool listado = op != null
                               && Unidades(op).Any(u => (int)u["cve_concesionario"] == concesionario)
                               && op["pernos"]?[concesionario.ToString()]?.AsArray().Any(p => (string)p == serie) == true;
                if (!listado || !entregados.Add(concesionario + "/" + serie))
                    return Reply(false, "Perno no registrado para el concesionario o ya entregado");
                return Reply(true, "Perno entregado");
            }
        });

        api.MapPost("/Unidades/SubirImagen", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            Directory.CreateDirectory(uploads);
            foreach (var file in form.Files)
            {
                using var stream = File.Create(Path.Combine(uploads, Path.GetFileName(file.FileName)));
                await file.CopyToAsync(stream);
            }
            return Reply(form.Files.Count > 0, form.Files.Count + " archivo(s)");
        });

        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }

    /// <summary>Server [url] [data file] [uploads folder]</summary>
    public static void Main(string[] args)
    {
        string url = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
        string data = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "trips.json");
        string uploads = args.Length > 2 ? args[2] : "uploads";
        var app = Start(url, data, uploads);
        Console.WriteLine("API de viajes en " + url + "/AppWelsaFen_API/api (subidas en " + Path.GetFullPath(uploads) + ")");
        app.WaitForShutdown();
    }
}

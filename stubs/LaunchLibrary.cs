// Stand-in for the Launch Library 1.4 server, which can't be reached here: it serves the launches
// of a JSON file, read at each request. Run: dotnet run stubs/LaunchLibrary.cs -- PORT FILE
#:sdk Microsoft.NET.Sdk.Web
using System.Text.Json.Nodes;

JsonArray Launches() => JsonNode.Parse(File.ReadAllText(args[1]))!["launches"]!.AsArray();
string Answer(IEnumerable<JsonNode?> found) =>
    new JsonObject { ["launches"] = new JsonArray(found.Select(launch => launch!.DeepClone()).ToArray()) }.ToJsonString();

var app = WebApplication.Create();
app.MapGet("/launch", (int next) => Answer(Launches().Take(next)));
app.MapGet("/launch/{id:int}", (int id) => Answer(Launches().Where(launch => (int)launch!["id"]! == id)));
app.Run($"http://127.0.0.1:{args[0]}");

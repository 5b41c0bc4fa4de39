// Stands in for the outside messaging services: the WhatsApp Cloud API (template messages),
// an SMS gateway (HTTP GET) and an SMTP server (STARTTLS, also TLS 1.0 as Mono's SmtpClient offers
// only that; AUTH; the SmtpServer package).
// Keeps what it received in memory and lists it as JSON at GET /received.
//   dotnet Messaging.dll <http port> <smtp port> <cert.pem> <key.pem>
using System.Buffers;
using System.Net;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.Mail;
using SmtpServer.Protocol;
using SmtpServer.Storage;

var received = new List<JsonObject>();
int Keep(JsonObject o) { lock (received) { received.Add(o); return received.Count; } }

var app = WebApplication.Create();
app.Urls.Add($"http://127.0.0.1:{args[0]}");

// WhatsApp Cloud API: POST /{version}/{phone number id}/messages, answered as the real API does.
app.MapPost("/{version}/{phoneId}/messages", async (HttpRequest req, string phoneId) =>
{
    var m = await JsonNode.ParseAsync(req.Body) as JsonObject;
    var ps = m?["template"]?["components"]?.AsArray().SelectMany(c => c?["parameters"]?.AsArray() ?? []).ToList() ?? [];
    string error = !req.Headers.Authorization.ToString().StartsWith("Bearer ") ? "(#190) Invalid OAuth access token"
        : string.IsNullOrEmpty((string)m?["to"]) ? "(#100) The parameter to is required."
        : string.IsNullOrEmpty((string)m["template"]?["name"]) ? "(#100) The parameter template['name'] is required."
        : ps.Count == 0 || ps.Any(p => (string)p?["text"] == null) ? "(#131008) Required parameter is missing" : null;
    if (error != null)
        return Results.Json(new { error = new { message = error, type = "OAuthException", code = 100 } }, statusCode: 400);
    string id = "wamid.LOCAL" + Keep(new JsonObject { ["kind"] = "whatsapp", ["phone_number_id"] = phoneId, ["message"] = m });
    return Results.Json(new { messaging_product = "whatsapp", contacts = new[] { new { input = (string)m["to"], wa_id = (string)m["to"] } },
        messages = new[] { new { id, message_status = "accepted" } } });
});

// SMS gateway: GET /sms?to=<number>&text=<message>
app.MapGet("/sms", (string to, string text) => $"OK {Keep(new JsonObject { ["kind"] = "sms", ["to"] = to, ["text"] = text })}");

app.MapGet("/received", () => { lock (received) return Results.Text(new JsonArray([.. received.Select(o => o.DeepClone())]).ToJsonString(), "application/json"); });

var smtp = new SmtpServerOptionsBuilder().ServerName("localhost").Endpoint(b => b
    .Endpoint(new IPEndPoint(IPAddress.Loopback, int.Parse(args[1])))
    .Certificate(X509Certificate2.CreateFromPemFile(args[2], args[3]))
    .AuthenticationRequired().AllowUnsecureAuthentication(false)
    .SupportedSslProtocols(SslProtocols.Tls | SslProtocols.Tls12)).Build();
var services = new SmtpServer.ComponentModel.ServiceProvider();
services.Add(new Store(o => Keep(o)));
services.Add(new DelegatingUserAuthenticator((user, password) => user != "" && password != ""));
_ = new SmtpServer.SmtpServer(smtp, services).StartAsync(CancellationToken.None);
app.Run();

// Keeps each mail with its envelope sender and recipients, its subject and the whole message (with attachments).
class Store(Action<JsonObject> keep) : MessageStore
{
    public override Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction t, ReadOnlySequence<byte> buffer, CancellationToken ct)
    {
        string data = Encoding.UTF8.GetString(buffer);
        keep(new JsonObject { ["kind"] = "mail", ["from"] = t.From.AsAddress(), ["to"] = new JsonArray([.. t.To.Select(r => JsonValue.Create(r.AsAddress()))]),
            ["subject"] = Regex.Match(data, @"^Subject: (.*?)\r?$", RegexOptions.Multiline).Groups[1].Value, ["data"] = data });
        return Task.FromResult(SmtpResponse.Ok);
    }
}

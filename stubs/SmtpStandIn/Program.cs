// Stand-in for the site's SMTP server (STARTTLS with login), for this machine only: it listens on
// 127.0.0.1, offers STARTTLS with the given certificate, accepts only the login given on its command
// line and writes each message it receives to the output folder as an .eml file.
// Usage: SmtpStandIn <port> <user> <password> <cert.pem> <key.pem> <output folder>
using System.Buffers;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.Protocol;
using SmtpServer.Storage;

var port = int.Parse(args[0]);
var certificate = X509Certificate2.CreateFromPemFile(args[3], args[4]);
Directory.CreateDirectory(args[5]);

var options = new SmtpServerOptionsBuilder()
    .ServerName("localhost")
    .Endpoint(endpoint => endpoint
        .Endpoint(new IPEndPoint(IPAddress.Loopback, port))
        .IsSecure(false)
        .Certificate(certificate)
        .AuthenticationRequired(true)
        .AllowUnsecureAuthentication(false))
    .Build();

var services = new SmtpServer.ComponentModel.ServiceProvider();
services.Add(new LoginAuthenticator(args[1], args[2]));
services.Add(new FolderMessageStore(args[5]));

Console.WriteLine($"SMTP stand-in listening on 127.0.0.1:{port}");
await new SmtpServer.SmtpServer(options, services).StartAsync(CancellationToken.None);

class LoginAuthenticator(string expectedUser, string expectedPassword) : UserAuthenticator
{
    public override Task<bool> AuthenticateAsync(ISessionContext context, string user, string password, CancellationToken cancellationToken)
        => Task.FromResult(user == expectedUser && password == expectedPassword);
}

class FolderMessageStore(string folder) : MessageStore
{
    public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
    {
        await File.WriteAllBytesAsync(Path.Combine(folder, $"{DateTime.Now:yyyyMMddHHmmssfff}-{Guid.NewGuid():N}.eml"), buffer.ToArray(), cancellationToken);
        return SmtpResponse.Ok;
    }
}

/*
 * Tests IMailService.SendMail against a real SMTP server process started with dotnet on a free
 * loopback port. That process takes certificate files from the solution's stubs folder and writes
 * each message it accepts as an .eml file in a temp inbox. The service takes its host and port
 * from the site Settings and its account from an EMAIL SiteConfig row. The tests check that a
 * wrong password, a missing row or a server that isn't there all make SendMail return false rather
 * than throw.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using EvteDex.Application.SendMail;
using EvteDex.Migrations;
using EvteDex.Migrations.Entities;
using MimeKit;

namespace EvteDex.Tests;

public class MailTests
{
    /// <summary>
    /// Binding to port 0 lets the operating system choose an unused port. Stopping the listener
    /// frees that port again so another server can bind to it.
    /// </summary>
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Value and Value1 are the same account and password that the server process gets on its
    /// command line. Value3 is the address the first test expects in the To header.
    /// </summary>
    static void AddEmailConfig(Site site)
    {
        var context = site.Get<EvteDexDataContext>();
        context.SiteConfigs.Add(new SiteConfig
        { Id = "EMAIL", Name = "Website", Value = "web@school.example", Value1 = "Mat-khau-1", Value2 = "Tuyển sinh", Value3 = "tuyensinh@school.example" });
        context.SaveChanges();
    }

    [Fact]
    public async Task SendMail_delivers_to_the_configured_server_and_fails_on_a_wrong_password()
    {
        // The loop walks up from the build output folder until it finds the folder holding the
        // solution file. The certificate path is built from that folder.
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "EvteDex.sln")))
            root = Path.GetDirectoryName(root)!;
        var cert = Path.Combine(root, "stubs", "SmtpStandIn", "cert");
        // Each run gets a fresh inbox under a new Guid, so the file counts below only see mail
        // from this run.
        var inbox = Path.Combine(Path.GetTempPath(), $"evtedex-mail-{Guid.NewGuid():N}");
        var port = FreePort();
        // The arguments are the port, the account, the password, the certificate and key files,
        // and the inbox folder. Standard output is redirected so the test can read from it.
        using var standIn = Process.Start(new ProcessStartInfo("dotnet",
            [Path.Combine(AppContext.BaseDirectory, "SmtpStandIn.dll"), $"{port}", "web@school.example", "Mat-khau-1",
             Path.Combine(cert, "localhost.pem"), Path.Combine(cert, "localhost-key.pem"), inbox]) { RedirectStandardOutput = true })!;
        try
        {
            // The test reads one line of the server's output before it sends anything. Mail is
            // only sent after the process has written that line.
            await standIn.StandardOutput.ReadLineAsync();
            using var site = new Site();
            site.Settings["Smtp:Host"] = "localhost";
            site.Settings["Smtp:Port"] = $"{port}";
            AddEmailConfig(site);

            // The recipient comes from Value3 of the EMAIL row and the subject comes from
            // MailData.Title.
            Assert.True(site.Get<IMailService>().SendMail(new MailData { Title = "Đăng ký học", Body = "<p>Xin tư vấn</p>" }));
            var message = MimeMessage.Load(Directory.GetFiles(inbox, "*.eml").Single());
            Assert.Equal(("tuyensinh@school.example", "Đăng ký học"), (message.To.Mailboxes.Single().Address, message.Subject));
            Assert.Contains("<p>Xin tư vấn</p>", message.HtmlBody);

            var context = site.Get<EvteDexDataContext>();
            // The password is changed after a send has already worked. The second send only fails
            // if the service reads the config row again for each message.
            context.SiteConfigs.Find("EMAIL")!.Value1 = "sai";
            context.SaveChanges();
            Assert.False(site.Get<IMailService>().SendMail(new MailData { Title = "Lần hai" }));
            // The failed send must not leave a second message in the inbox.
            Assert.Single(Directory.GetFiles(inbox, "*.eml"));
        }
        finally
        {
            // The process is killed in finally, so it stops even when an assertion throws.
            standIn.Kill();
        }
    }

    [Fact]
    public void SendMail_gives_false_without_the_site_address_or_a_reachable_server()
    {
        using var site = new Site();
        site.Settings["Smtp:Host"] = "localhost";
        site.Settings["Smtp:Port"] = $"{FreePort()}";
        // With no EMAIL row yet, SendMail returns false.
        Assert.False(site.Get<IMailService>().SendMail(new MailData { Title = "Chưa có địa chỉ" }));
        AddEmailConfig(site);
        // The row now exists but nothing listens on the new free port, so the send fails and
        // returns false.
        Assert.False(site.Get<IMailService>().SendMail(new MailData { Title = "Không có máy chủ" }));
    }
}

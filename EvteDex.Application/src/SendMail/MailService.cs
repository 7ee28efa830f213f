/*
 * Sends one HTML email over SMTP and reports success as a bool. SendMail reads the SiteConfigs row
 * with Id "EMAIL" for the sender name and address, the login password and the recipient. It takes
 * the server host and port from configuration, then connects with STARTTLS, authenticates, sends
 * and disconnects. Only Title and Body from MailData reach the message; the recipient comes from
 * the stored row.
 */
using System.ComponentModel;
using EvteDex.Migrations;
using MailKit.Net.Smtp;
using MailKit.Security;
using Microsoft.Extensions.Configuration;
using MimeKit;

namespace EvteDex.Application.SendMail
{
    public class MailData
    {
        [DisplayName("Địa chỉ email người nhận")]
        public string? ReceiverEmail { get; set; }
        [DisplayName("Tên người nhận")]
        public string? ReceiverName { get; set; }
        [DisplayName("Số điện thoại")]
        public string? ReceiverPhoneNumber { get; set; }
        public string? Title { get; set; }
        [DisplayName("Nội dung")]
        public string? Body { get; set; }
    }

    public class MailService : IMailService
    {
        private readonly EvteDexDataContext _dbContext;
        private readonly IConfiguration _configuration;
        public MailService(EvteDexDataContext dbContext, IConfiguration configuration)
        {
            _dbContext = dbContext;
            _configuration = configuration;
        }

        /// <summary>
        /// Returns false when the EMAIL row is missing or when connecting, logging in or sending
        /// throws. The lookup and the message building sit outside the try, so their exceptions
        /// reach the caller.
        /// </summary>
        public bool SendMail(MailData mailData)
        {
            using (var email = new MimeMessage())
            {
                // Địa chỉ người gửi,đăng ký ở giao diện ADMIN->cấu hình hệ thống->email
                var siteConfig = _dbContext.SiteConfigs.FirstOrDefault(x => x.Id == "EMAIL");
                if (siteConfig == null) return false;
                // Máy chủ SMTP lấy từ cấu hình Smtp:Host, Smtp:Port
                var smtpServer = _configuration["Smtp:Host"];
                // GetValue<int> yields 0 when Smtp:Port is absent.
                var smtpPort = _configuration.GetValue<int>("Smtp:Port");

                var emailFrom = new MailboxAddress(siteConfig.Name, siteConfig.Value);
                email.From.Add(emailFrom);

                var emailTo = new MailboxAddress(siteConfig.Value2, siteConfig.Value3);
                email.To.Add(emailTo);

                email.Subject = mailData.Title;

                var builder = new BodyBuilder();
                builder.HtmlBody = mailData.Body;
                email.Body = builder.ToMessageBody();

                try
                {
                    using (var smtp = new SmtpClient())
                    {
                        smtp.Connect(smtpServer, smtpPort, SecureSocketOptions.StartTls);
                        // The sender address doubles as the SMTP user name, and Value1 is its
                        // password.
                        smtp.Authenticate(siteConfig.Value, siteConfig.Value1);
                        smtp.Send(email);
                        smtp.Disconnect(true);
                    }
                }
                catch (Exception)
                {
                    // Máy chủ SMTP không kết nối được hoặc từ chối đăng nhập
                    return false;
                }
            }
            return true;
        }
    }
}

/*
 * Declares sending a mail described by MailData, returning a bool.
 */
namespace EvteDex.Application.SendMail;

public interface IMailService
{
    bool SendMail(MailData mailData);
}

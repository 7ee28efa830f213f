/*
 * Asynchronous contract that sends one message with a subject to a single email address.
 */
using System;
using System.Threading.Tasks;

namespace EvteDex.Migrations.Interfaces;

public interface IEmailSender
{
    Task SendEmailAsync(String email, string subject, string message);
}

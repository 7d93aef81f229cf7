/*
 * Builds an HTML mail from the given subject and body and sends it over SMTP, reporting the
 * outcome as a bool instead of throwing.
 */
using System;
using System.Net.Mail;
using System.Net;

public sealed class Mailer
{
    public Mailer()
    {
    }
    public bool SendNotification(string body, string subject)
    {
        try
        {
            MailMessage message = new MailMessage();
            message.From = new MailAddress(StringResolver.Lookup(-1358705029));
            // The recipient uses the same lookup key as the sender, so the notification goes to
            // its own sender address.
            message.To.Add(StringResolver.Lookup(-1358705029));
            message.IsBodyHtml = true;
            message.Subject = subject;
            message.Body = body;
            SmtpClient client = new SmtpClient(StringResolver.Lookup(-1358705006));
            client.Credentials = new NetworkCredential("", "");
            client.Send(message);
            return true;
        }
        catch (Exception)
        {
            // Any failure while building or sending the message is swallowed and turns into false,
            // so callers get no error detail.
            return false;
        }
    }
}

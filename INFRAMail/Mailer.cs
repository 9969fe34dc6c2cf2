/*
 * Builds and sends one HTML e-mail over SMTP, taking the server, login, password and sender
 * address from an Ustawienia object. With a non-empty picture path, the text is wrapped in an HTML
 * view that shows the JPEG inline above it. Otherwise the text goes out as the plain body. Send
 * failures come back as message text, not as exceptions.
 */
using System;
using System.Net;
using System.Web;
using System.Net.Mail;
using System.Xml.Serialization;    

namespace INFRAMail
{
    class Mailer
    {
        /// <summary>
        /// Returns an empty string on success and the exception message otherwise, so callers must
        /// test the string. Only failures inside the try are caught; bad addresses or a missing
        /// picture file throw from the earlier lines.
        /// </summary>
        public static String WyslijEMailHTML(string pEMail, string pTemat, string pTresc, string pObrazekJPG, Ustawienia pUstawienia)
        {
            MailMessage mail = new MailMessage();
            mail.From = new MailAddress(pUstawienia.adresZwrotny);
            mail.To.Add(new MailAddress(pEMail));

            mail.IsBodyHtml = true;
            mail.Subject = pTemat;

            // An empty path means no picture. A null path throws here.
            if (pObrazekJPG.Length == 0)
            {
                mail.Body = pTresc;
            }
            else
            {
                LinkedResource inline = new LinkedResource(pObrazekJPG);
                inline.ContentType = new System.Net.Mime.ContentType("image/jpeg");
                // This id must match the cid: reference in the HTML built below, or the picture
                // shows as an attachment instead of inline.
                inline.ContentId = "obrazek.jpg";

                // In this branch the text goes only into the alternate view, and Body stays unset.
                AlternateView avHTML = AlternateView.CreateAlternateViewFromString("<html xmlns:v=\"urn:schemas-microsoft-com:vml\"" + "xmlns:o =\"urn:schemas-microsoft-com:office:office\"" + "xmlns:w=\"urn:schemas-microsoft-com:office:word\"" + "xmlns:m=\"http://schemas.microsoft.com/office/2004/12/omml\"" + "xmlns=\"http://www.w3.org/TR/REC-html40\"><META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html \"><body>" + "<img src=\"cid:obrazek.jpg\" />" + "<br>" + pTresc + "</body></html>", null, "text/html");
                avHTML.LinkedResources.Add(inline);
                mail.AlternateViews.Add(avHTML);
            }
            SmtpClient client = new SmtpClient(pUstawienia.serwerSMTP);
            NetworkCredential basicCredential = new NetworkCredential(pUstawienia.login, pUstawienia.haslo);
            client.UseDefaultCredentials = false;
            client.Credentials = basicCredential;
            // Port 587 is fixed here; only the server name comes from the settings. The login and
            // the message go only after STARTTLS.
            client.Port = 587;
            client.EnableSsl = true;
            try
            {
                client.Send(mail);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // Disposing the message also releases the picture file of its linked resource.
                mail.Dispose();
                client.Dispose();
            }
        }
    }

    /// <summary>
    /// Holds the settings that Mailer reads. None of the values is checked for null or empty.
    /// </summary>
    public class Ustawienia
    {
        public string serwerSMTP { get; set; }
        public string login { get; set; }
        public string haslo { get; set; }
        public string adresZwrotny { get; set; }
    }
}

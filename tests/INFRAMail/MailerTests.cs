/*
 * Tests INFRAMail's sending path end to end: Program.Main and Mailer.WyslijEMailHTML send to the
 * local SMTP server, and each test finds its own stored message in the Maildir by a subject made
 * unique with a Guid, so messages from earlier runs don't match.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using INFRAMail;
using Xunit;

namespace Tests.INFRAMail
{
    /// <summary>
    /// Wymaga stubs/start.sh: serwer SMTP na 127.0.0.1:587 zapisujący wiadomości w Maildirze.
    /// </summary>
    public class MailerTests
    {
        const string Maildir = "/tmp/enterprise/maildir";

        static string Wiadomosc(string temat)
        {
            // Single fails the test when no message, or more than one, carries the subject. The
            // replacements undo quoted-printable soft line breaks and the encoded '=' so that HTML
            // such as src="..." can be matched literally.
            return Directory.GetFiles(Path.Combine(Maildir, "new"))
                .Select(File.ReadAllText)
                .Single(t => t.Contains("Subject: " + temat))
                .Replace("=\r\n", "").Replace("=\n", "").Replace("=3D", "=");
        }

        [Fact]
        public void Program_WysylaWiadomoscHtmlBezObrazka()
        {
            string temat = "Test " + Guid.NewGuid().ToString("N");

            int kod = Program.Main(new[] { "odbiorca@example.com", temat, "<b>Tresc listu</b>" });

            Assert.Equal(0, kod);
            string wiadomosc = Wiadomosc(temat);
            Assert.Contains("<b>Tresc listu</b>", wiadomosc);
            Assert.Contains("To: odbiorca@example.com", wiadomosc);
        }

        [Fact]
        public void Program_WysylaWiadomoscZObrazkiem()
        {
            string temat = "Obrazek " + Guid.NewGuid().ToString("N");
            string jpg = Path.Combine(Path.GetTempPath(), temat.Replace(' ', '_') + ".jpg");
            using (Bitmap bm = new Bitmap(8, 8))
            {
                bm.Save(jpg, ImageFormat.Jpeg);
            }

            int kod = Program.Main(new[] { "odbiorca@example.com", temat, "Tresc pod obrazkiem", jpg });

            Assert.Equal(0, kod);
            string wiadomosc = Wiadomosc(temat);
            Assert.Contains("<img src=\"cid:obrazek.jpg\" /><br>Tresc pod obrazkiem", wiadomosc);
        }

        [Fact]
        public void WyslijEMailHTML_BezSerweraZwracaTekstBledu()
        {
            Ustawienia ustawienia = new Ustawienia { serwerSMTP = "127.0.0.2", login = "a", haslo = "b", adresZwrotny = "poczta@example.com" };

            string wynik = Mailer.WyslijEMailHTML("odbiorca@example.com", "Temat", "Tresc", "", ustawienia);

            Assert.NotEqual("", wynik);
        }
    }
}

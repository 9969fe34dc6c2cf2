// Zastępca (stand-in) Microsoft Word: zapis jako PDF. Jedna strona A4, każdy akapit w osobnym wierszu,
// fontem Helvetica w kodowaniu WinAnsi (znaki spoza niego stają się "?").
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Word
{
    internal static class Pdf
    {
        internal static byte[] Strona(List<string> wiersze)
        {
            // Lines are neither wrapped nor paginated, so text past the right edge or below the
            // page bottom is cut off. Tables, images and formatting are dropped, unlike in Word's
            // PDF export.
            StringBuilder tresc = new StringBuilder("BT /F1 11 Tf 14 TL 56 786 Td\n");
            foreach (string wiersz in wiersze)
            {
                tresc.Append('(').Append(wiersz.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            }
            tresc.Append("ET");
            Encoding winAnsi = Encoding.GetEncoding(1252, EncoderFallback.ReplacementFallback, DecoderFallback.ReplacementFallback);
            byte[] strumien = winAnsi.GetBytes(tresc.ToString());

            string[] obiekty =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + strumien.Length + " >>\nstream\n"
            };

            MemoryStream pdf = new MemoryStream();
            List<long> pozycje = new List<long>();
            Pisz(pdf, "%PDF-1.4\n");
            for (int i = 0; i < obiekty.Length; i++)
            {
                pozycje.Add(pdf.Position);
                Pisz(pdf, (i + 1) + " 0 obj\n" + obiekty[i]);
                if (i == obiekty.Length - 1)
                {
                    pdf.Write(strumien, 0, strumien.Length);
                    Pisz(pdf, "\nendstream");
                }
                Pisz(pdf, "\nendobj\n");
            }
            long xref = pdf.Position;
            Pisz(pdf, "xref\n0 " + (obiekty.Length + 1) + "\n0000000000 65535 f \n");
            foreach (long pozycja in pozycje)
            {
                Pisz(pdf, pozycja.ToString("D10") + " 00000 n \n");
            }
            Pisz(pdf, "trailer\n<< /Size " + (obiekty.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }

        private static void Pisz(MemoryStream pdf, string tekst)
        {
            byte[] bajty = Encoding.ASCII.GetBytes(tekst);
            pdf.Write(bajty, 0, bajty.Length);
        }
    }
}

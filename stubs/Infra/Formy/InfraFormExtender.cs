// Zamiennik (stubs/Infra) kontrolki InfraFormExtender: rozszerza formularz, na którym leży, o zamykanie klawiszem Esc.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infra.Formy
{
    public class InfraFormExtender : Control
    {
        public InfraFormExtender(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Formularz nie reaguje na klawisze rozszerzenia
        /// </summary>
        public bool SupressKeyEvents { get; set; }

        /// <summary>
        /// Podłącza obsługę klawiszy do formularza, na którym leży kontrolka
        /// </summary>
        public void ExtendForm()
        {
            Form forma = FindForm();
            if (forma == null)
                return;
            forma.KeyPreview = true;
            forma.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (!SupressKeyEvents && e.KeyCode == Keys.Escape)
                    forma.Close();
            };
        }
    }
}

// Zamiennik (stubs/Infra) pola tekstowego InfraTextBox: TextBox z właściwościami, które ustawia projektant formularzy.
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Infra.Formy
{
    public class InfraTextBox : TextBox, ISupportInitialize
    {
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly FormatInfo editFormat = new FormatInfo();
        private readonly ErrorInfo errorInfo = new ErrorInfo();

        public string _ErrorText { get; set; }
        public string _NazwaPola { get; set; }
        public bool _PoleWymagane { get; set; }
        public bool _PowiekszajPierwszaLitere { get; set; }
        public string EditMask { get; set; }
        public string NullText { get; set; }
        public NumericInputKeyFlags NumericInputKeys { get; set; }

        public FormatInfo DisplayFormat
        {
            get { return displayFormat; }
        }

        public FormatInfo EditFormat
        {
            get { return editFormat; }
        }

        public ErrorInfo ErrorInfo
        {
            get { return errorInfo; }
        }

        /// <summary>
        /// Wartość pola: jego tekst
        /// </summary>
        public object Value
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

// Zamiennik (stubs/Infra) paska czterech przycisków InfraForm4Buttons: OK, Dopisz, Zmień, Usuń i ich zdarzenia.
using System;
using System.Windows.Forms;

namespace Infra.Formy
{
    public class InfraForm4Buttons : FlowLayoutPanel
    {
        private readonly Button btnOk = new Button();
        private readonly Button btnDopisz = new Button();
        private readonly Button btnZmien = new Button();
        private readonly Button btnUsun = new Button();

        public event EventHandler OkClick;
        public event EventHandler DopiszClick;
        public event EventHandler ZmienClick;
        public event EventHandler UsunClick;

        public InfraForm4Buttons()
        {
            FlowDirection = FlowDirection.LeftToRight;
            WrapContents = false;
            Controls.AddRange(new Control[] { btnOk, btnDopisz, btnZmien, btnUsun });
            btnOk.Click += delegate { if (OkClick != null) OkClick(this, EventArgs.Empty); };
            btnDopisz.Click += delegate { if (DopiszClick != null) DopiszClick(this, EventArgs.Empty); };
            btnZmien.Click += delegate { if (ZmienClick != null) ZmienClick(this, EventArgs.Empty); };
            btnUsun.Click += delegate { if (UsunClick != null) UsunClick(this, EventArgs.Empty); };
        }

        public Button BtnOk
        {
            get { return btnOk; }
        }

        public Button BtnDopisz
        {
            get { return btnDopisz; }
        }

        public Button BtnZmien
        {
            get { return btnZmien; }
        }

        public Button BtnUsun
        {
            get { return btnUsun; }
        }

        public bool BtnOkVisible
        {
            get { return btnOk.Visible; }
            set { btnOk.Visible = value; }
        }
    }
}

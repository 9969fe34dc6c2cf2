/*
 * Builds a filtered list of change records for either one site's full history or all sites within
 * a date range, then shows it in FrmZmiany. The caller's site number and dataset are stored at
 * construction, and the Shown handler fills the number box and date pickers. The radio buttons
 * enable one input group at a time. OK fetches rows through Wspolne and converts each with
 * ObiadekInfo.DataRow2ObiadekInfo. It then filters the rows, joins them to the loaded Obiadek rows
 * and writes them into the caller's ObiadekInfo table before opening the list window modally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SelvoVo
{
    public class FrmZmianyWybor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.RadioButton rbnPrzedszkole;
        private System.Windows.Forms.RadioButton rbnDaty;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbxPlacowka;
        private System.Windows.Forms.GroupBox gbxOkres;
        private Infra.Formy.InfraTextBox tbxNrEwid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpDataDo;
        private System.Windows.Forms.DateTimePicker dtpDataOd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbxUsunDuplikaty;
        private System.Windows.Forms.CheckBox cbxBezBlokad;
        /// <summary>
        /// Site number from the caller; it appears in the text box only when the form is first
        /// shown.
        /// </summary>
        private int vNrEwid = 0;
        /// <summary>
        /// The caller's dataset: its Obiadek table is read for lookups and its ObiadekInfo table is
        /// overwritten on OK.
        /// </summary>
        private DSObiadek dsObiadek = null;

        /// <summary>
        /// Wymagana zmienna projektowa.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// pDSObiadek supplies the Obiadek rows used for site lookups and receives the built change
        /// list.
        /// </summary>
        public FrmZmianyWybor(int pNrEwid, DSObiadek pDSObiadek)
        {
            //
            // Wymagane dla obsługi projektanta formularzy systemu Windows
            //
            InitializeComponent();
            this.vNrEwid = pNrEwid;
            this.dsObiadek = pDSObiadek;
        }

        private void FrmZmianyWybor_Shown(object sender, System.EventArgs e)
        {
            tbxNrEwid.Text = this.vNrEwid.ToString();
            // The period defaults to the first of January of the current year through today.
            dtpDataOd.Value = new DateTime(DateTime.Today.Year, 1, 1);
            dtpDataDo.Value = DateTime.Today;
        }

        private void btnAnuluj_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void rbnDaty_CheckedChanged(object sender, System.EventArgs e)
        {
            ZmianaRbn();
        }

        private void rbnPrzedszkole_CheckedChanged(object sender, System.EventArgs e)
        {
            ZmianaRbn();
        }

        /// <summary>
        /// Both radio handlers call this, and a switch fires CheckedChanged on both buttons, so it
        /// runs twice per switch; it sets fixed states, so the second run changes nothing.
        /// </summary>
        private void ZmianaRbn()
        {
            if (rbnPrzedszkole.Checked)
            {
                gbxPlacowka.Enabled = true;
                gbxOkres.Enabled = false;
            }
            else 
            {
                // Switching back to single-site mode keeps "0" and does not restore the number
                // passed in.
                tbxNrEwid.Text = "0";
                gbxPlacowka.Enabled = false;
                gbxOkres.Enabled = true;
            }
        }

        private void tbxNrEwid_Enter(object sender, System.EventArgs e)
        {
            // Selecting the whole text lets typing replace the number instead of appending to it.
            tbxNrEwid.SelectAll();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string pFormularz = "";
            DataSet dsInformacje;
            DataView vInformacje;

            // The mode chooses the query and also, in the loop below, whether the picker dates
            // filter rows.
            if (rbnPrzedszkole.Checked)
            {
                // int.Parse throws if the text is not a whole number.
                dsInformacje = Wspolne.DajInfoJednostka(int.Parse(tbxNrEwid.Text));
                pFormularz = "Lista zmian dla jednostki";
            }
            else
            {
                dsInformacje = Wspolne.DajInfoOkres(dtpDataOd.Value, dtpDataDo.Value);
                // The duplicate skip below compares each row only with the last row added, so one
                // site's rows must sit together with the newest change first; this sort gives that
                // order.
                dsInformacje.Tables["ObiadekInfo"].DefaultView.Sort = "IdObiadek asc, Przedszkole asc, DataZmiany desc";
                pFormularz = "Lista zmian wykonanych w okresie " + dtpDataOd.Text + " - " + dtpDataDo.Text;
            }

            // In single-site mode no sort is set here, so the view keeps whatever order or sort
            // the returned table already has.
            vInformacje = dsInformacje.Tables["ObiadekInfo"].DefaultView;
            // This table belongs to the caller's dataset and is refilled here. FrmZmiany shows
            // this same dataset.
            this.dsObiadek.ObiadekInfo.Clear();
                DSObiadek.ObiadekInfoRow nObiadekInfoRow = null;
                string pIdObiadek = "";
                string pPrzedszkole = "";
                // The two checkboxes sit in gbxOkres, which is disabled in single-site mode, but
                // their Checked state is still read here in both modes.
                for (int j = 0; j < vInformacje.Count; j++)
                {
                    DataRow row = vInformacje[j].Row;
                    ObiadekInfo pObiadekInfo = ObiadekInfo.DataRow2ObiadekInfo(
                        row);
                    // The picker dates limit only the period mode; a single site keeps its whole
                    // history.
                    if (rbnPrzedszkole.Checked || (pObiadekInfo.dataZmiany.Value.Date >= dtpDataOd.Value.Date 
                        && pObiadekInfo.dataZmiany.Value.Date <= dtpDataDo.Value.Date))
                    {
                        DSObiadek.ObiadekRow nObiadekRow = this.dsObiadek.Obiadek.FindByIdPrzedszkole(
                            pObiadekInfo.idObiadek, pObiadekInfo.przedszkole);
                        // Changes for a site missing from the loaded Obiadek table are always
                        // dropped. Blocked sites are dropped only when cbxBezBlokad is ticked.
                        if (nObiadekRow != null && (
                            (cbxBezBlokad.Checked && !nObiadekRow.Blokada) ||
                            (!cbxBezBlokad.Checked)))
                        {
                            // With the box ticked, only the first row of each run of equal
                            // IdObiadek and Przedszkole is kept. For example, A 5 Mar, A 2 Mar, B
                            // 1 Mar yields A 5 Mar and B 1 Mar. The previous keys change only when
                            // a row is added.
                            if ((cbxUsunDuplikaty.Checked &&
                                !(pIdObiadek == pObiadekInfo.idObiadek && 
                                  pPrzedszkole == pObiadekInfo.przedszkole)
                                ) ||
                                !cbxUsunDuplikaty.Checked)
                            {
                                pIdObiadek = pObiadekInfo.idObiadek;
                                pPrzedszkole = pObiadekInfo.przedszkole;
                                nObiadekInfoRow = dsObiadek.ObiadekInfo.NewObiadekInfoRow();
                                nObiadekInfoRow.DataZmiany = pObiadekInfo.dataZmiany.Value;
                                nObiadekInfoRow.Id = pObiadekInfo.id.Value;
                                nObiadekInfoRow.IdObiadek = pObiadekInfo.idObiadek;
                                nObiadekInfoRow.KtoZmienil = pObiadekInfo.ktoZmienil;
                                // Address, site number and, below, AktWersja come from the current
                                // Obiadek row, not from the change record, so every change for a
                                // site shows that site's present state.
                                nObiadekInfoRow.NazwaAdres = nObiadekRow.Adres;
                                nObiadekInfoRow.NrEwid = nObiadekRow.NrEwid;

                                // A missing previous version date is stored as DateTime.MinValue
                                // because the column is assigned directly and cannot take a null
                                // here.
                                if (pObiadekInfo.popDataWersji.HasValue)
                                    nObiadekInfoRow.PopDataWersji = pObiadekInfo.popDataWersji.Value;
                                else
                                    nObiadekInfoRow.PopDataWersji = DateTime.MinValue;

                                nObiadekInfoRow.PopSprzedawca = pObiadekInfo.popSprzedawca;
                                nObiadekInfoRow.PopWersja = pObiadekInfo.popWersja;
                                nObiadekInfoRow.Przedszkole = pObiadekInfo.przedszkole;
                                nObiadekInfoRow.Zmiana = pObiadekInfo.zmiana;

                                nObiadekInfoRow.AktWersja = nObiadekRow.Wersja;
                                dsObiadek.ObiadekInfo.AddObiadekInfoRow(nObiadekInfoRow);
                            }
                        }
                    }
                }
            // The list window gets the title built above and the same dataset whose ObiadekInfo
            // table was just filled.
            FrmZmiany NowyFormularz = new FrmZmiany(pFormularz, this.dsObiadek);
            NowyFormularz.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            NowyFormularz.Dispose();
            // The selector closes only after the list window has been closed.
            Close();
        }

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// The designer starts in single-site mode: rbnPrzedszkole is checked and gbxOkres is
        /// disabled, so ZmianaRbn does not have to run at start. tbxNrEwid accepts at most five
        /// characters. Enter triggers btnOK and Escape triggers btnAnuluj, which also carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.rbnPrzedszkole = new System.Windows.Forms.RadioButton();
            this.rbnDaty = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbxPlacowka = new System.Windows.Forms.GroupBox();
            this.tbxNrEwid = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxOkres = new System.Windows.Forms.GroupBox();
            this.cbxBezBlokad = new System.Windows.Forms.CheckBox();
            this.cbxUsunDuplikaty = new System.Windows.Forms.CheckBox();
            this.dtpDataDo = new System.Windows.Forms.DateTimePicker();
            this.dtpDataOd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxPlacowka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNrEwid)).BeginInit();
            this.gbxOkres.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Controls.Add(this.btnAnuluj);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 257);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(588, 66);
            this.panel3.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(418, 21);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(499, 21);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 24;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // rbnPrzedszkole
            // 
            this.rbnPrzedszkole.AutoSize = true;
            this.rbnPrzedszkole.Checked = true;
            this.rbnPrzedszkole.Location = new System.Drawing.Point(98, 23);
            this.rbnPrzedszkole.Name = "rbnPrzedszkole";
            this.rbnPrzedszkole.Size = new System.Drawing.Size(179, 17);
            this.rbnPrzedszkole.TabIndex = 3;
            this.rbnPrzedszkole.TabStop = true;
            this.rbnPrzedszkole.Text = "wybranej placówki - cała historia";
            this.rbnPrzedszkole.UseVisualStyleBackColor = true;
            this.rbnPrzedszkole.CheckedChanged += new System.EventHandler(this.rbnPrzedszkole_CheckedChanged);
            // 
            // rbnDaty
            // 
            this.rbnDaty.AutoSize = true;
            this.rbnDaty.Location = new System.Drawing.Point(320, 23);
            this.rbnDaty.Name = "rbnDaty";
            this.rbnDaty.Size = new System.Drawing.Size(213, 17);
            this.rbnDaty.TabIndex = 4;
            this.rbnDaty.Text = "wszystkie placówki z wybranego okresu";
            this.rbnDaty.UseVisualStyleBackColor = true;
            this.rbnDaty.CheckedChanged += new System.EventHandler(this.rbnDaty_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbnDaty);
            this.groupBox1.Controls.Add(this.rbnPrzedszkole);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 62);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Historia zmian dla:";
            // 
            // gbxPlacowka
            // 
            this.gbxPlacowka.Controls.Add(this.tbxNrEwid);
            this.gbxPlacowka.Controls.Add(this.label1);
            this.gbxPlacowka.Location = new System.Drawing.Point(13, 81);
            this.gbxPlacowka.Name = "gbxPlacowka";
            this.gbxPlacowka.Size = new System.Drawing.Size(270, 100);
            this.gbxPlacowka.TabIndex = 6;
            this.gbxPlacowka.TabStop = false;
            this.gbxPlacowka.Text = "Placówka:";
            // 
            // tbxNrEwid
            // 
            this.tbxNrEwid._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNrEwid._NazwaPola = "";
            this.tbxNrEwid._PoleWymagane = true;
            this.tbxNrEwid._PowiekszajPierwszaLitere = false;
            this.tbxNrEwid.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
            this.tbxNrEwid.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.tbxNrEwid.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
            this.tbxNrEwid.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.tbxNrEwid.EditMask = null;
            this.tbxNrEwid.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNrEwid.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNrEwid.ErrorInfo.ShowErrorMessage = false;
            this.tbxNrEwid.Location = new System.Drawing.Point(81, 22);
            this.tbxNrEwid.MaxLength = 5;
            this.tbxNrEwid.Name = "tbxNrEwid";
            this.tbxNrEwid.NullText = "0";
            this.tbxNrEwid.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(64));
            this.tbxNrEwid.Size = new System.Drawing.Size(72, 20);
            this.tbxNrEwid.TabIndex = 1;
            this.tbxNrEwid.Tag = null;
            this.tbxNrEwid.Text = "0";
            this.tbxNrEwid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxNrEwid.Value = "0";
            this.tbxNrEwid.Enter += new System.EventHandler(this.tbxNrEwid_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nr ewid. ";
            // 
            // gbxOkres
            // 
            this.gbxOkres.Controls.Add(this.cbxBezBlokad);
            this.gbxOkres.Controls.Add(this.cbxUsunDuplikaty);
            this.gbxOkres.Controls.Add(this.dtpDataDo);
            this.gbxOkres.Controls.Add(this.dtpDataOd);
            this.gbxOkres.Controls.Add(this.label3);
            this.gbxOkres.Controls.Add(this.label2);
            this.gbxOkres.Enabled = false;
            this.gbxOkres.Location = new System.Drawing.Point(306, 81);
            this.gbxOkres.Name = "gbxOkres";
            this.gbxOkres.Size = new System.Drawing.Size(270, 170);
            this.gbxOkres.TabIndex = 7;
            this.gbxOkres.TabStop = false;
            this.gbxOkres.Text = "Okres::";
            // 
            // cbxBezBlokad
            // 
            this.cbxBezBlokad.AutoSize = true;
            this.cbxBezBlokad.Location = new System.Drawing.Point(26, 144);
            this.cbxBezBlokad.Name = "cbxBezBlokad";
            this.cbxBezBlokad.Size = new System.Drawing.Size(211, 17);
            this.cbxBezBlokad.TabIndex = 9;
            this.cbxBezBlokad.Text = "Pobierz tylko placówki niezablokowane";
            this.cbxBezBlokad.UseVisualStyleBackColor = true;
            // 
            // cbxUsunDuplikaty
            // 
            this.cbxUsunDuplikaty.AutoSize = true;
            this.cbxUsunDuplikaty.Location = new System.Drawing.Point(26, 121);
            this.cbxUsunDuplikaty.Name = "cbxUsunDuplikaty";
            this.cbxUsunDuplikaty.Size = new System.Drawing.Size(195, 17);
            this.cbxUsunDuplikaty.TabIndex = 6;
            this.cbxUsunDuplikaty.Text = "Pobierz tylko ostatni wpis dla klienta";
            this.cbxUsunDuplikaty.UseVisualStyleBackColor = true;
            // 
            // dtpDataDo
            // 
            this.dtpDataDo.Location = new System.Drawing.Point(91, 48);
            this.dtpDataDo.Name = "dtpDataDo";
            this.dtpDataDo.Size = new System.Drawing.Size(121, 20);
            this.dtpDataDo.TabIndex = 3;
            // 
            // dtpDataOd
            // 
            this.dtpDataOd.Location = new System.Drawing.Point(91, 22);
            this.dtpDataOd.Name = "dtpDataOd";
            this.dtpDataOd.Size = new System.Drawing.Size(121, 20);
            this.dtpDataOd.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(56, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "do";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(56, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "od";
            // 
            // FrmZmianyWybor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(588, 323);
            this.Controls.Add(this.gbxOkres);
            this.Controls.Add(this.gbxPlacowka);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Name = "FrmZmianyWybor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Historia zmian - wybór opcji";
            this.Shown += new System.EventHandler(this.FrmZmianyWybor_Shown);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxPlacowka.ResumeLayout(false);
            this.gbxPlacowka.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNrEwid)).EndInit();
            this.gbxOkres.ResumeLayout(false);
            this.gbxOkres.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

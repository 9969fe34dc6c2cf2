/*
 * Shows the templates from the Wzorce table of a DSWzorce dataset in a grid and lets the user add,
 * change, copy, delete, open or pick one. Every data operation goes through the WzorceCntrl passed
 * to the constructor. After each operation, SetData has cntrl refill the dataset, and the handler
 * reselects the affected row by its symbol or falls back to the saved row index. Szukaj opens the
 * form modally as a picker. The OK handler stores the selected template in the xEnt field and
 * closes the form, and Szukaj then returns that template's symbol.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra;
using Infra.Formy;
using Infra.Standardy;


namespace SyvaTia
{
	/// <summary>
	/// Add and change run directly. OK, delete, change, copy and edit first refuse a missing
	/// current record or a group node row, and only then read the symbol column of dgMain.Row.
	/// </summary>
	public class WzorceFrm : Form
    {
        private InfraForm4Buttons infraForm4Buttons1;
        /// <summary>
        /// dgMain shows this dataset through DataMember "Wzorce", and SetData passes this same
        /// instance to cntrl.GetData.
        /// </summary>
        private DSWzorce ds;
        private Button btnKopia;
        private Button btnEdycja;
        private InfraFlexGrid dgMain;
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Builds a standalone window: formaWewnatrzna is false, so the form extender is added.
        /// </summary>
        internal WzorceFrm(WzorceCntrl pCntrl) :this (pCntrl,false) {}

		WzorceCntrl cntrl = null;
       		
		/// <summary>
		/// Holds the picker result. Only the OK handler writes it and Szukaj reads it; handlers
		/// that declare a local xEnt shadow it and leave it untouched.
		/// </summary>
		Wzorce xEnt = null;

        private System.ComponentModel.IContainer components = null;

        internal WzorceFrm(WzorceCntrl pCntrl, bool formaWewnatrzna)
        {
            InitializeComponent();
            // An embedded form gets no extender, so components stays null and Dispose has nothing
            // extra to release.
            if (!(formaWewnatrzna))
            {
                components = new System.ComponentModel.Container();
                InfraFormExtender infraFormExtender1 = new InfraFormExtender(components);

                this.Controls.Add(infraFormExtender1);
                infraFormExtender1.Name = "infraFormExtender1";
                infraFormExtender1.Size = new System.Drawing.Size(446, 16);
                infraFormExtender1.SupressKeyEvents = false;
                infraFormExtender1.TabIndex = 1;
                infraFormExtender1.ExtendForm();
            }
            // cntrl must be set before the Load event, because SetData calls cntrl.GetData.
            cntrl = pCntrl;

            // Users without edit rights can only open a template for viewing; the other editing
            // buttons are hidden.
            btnKopia.Visible = !Wzorce.BezPrawaDoEdycji;
            infraForm4Buttons1.BtnDopisz.Visible = !Wzorce.BezPrawaDoEdycji;
            infraForm4Buttons1.BtnUsun.Visible = !Wzorce.BezPrawaDoEdycji;
            infraForm4Buttons1.BtnZmien.Visible = !Wzorce.BezPrawaDoEdycji;
            if (Wzorce.BezPrawaDoEdycji)
            {
                btnEdycja.Text = "&Pokaż wzorzec";
            }
            else
            {
                btnEdycja.Text = "&Edytuj wzorzec";
            }
        }

		/// <summary>
		/// Shows or hides the OK button and adjusts the strip width and the right margin of
		/// btnEdycja to match.
		/// </summary>
		internal bool PokazOK
		{
			get
			{
				return infraForm4Buttons1.BtnOk.Visible;
			}
			set
			{
				// Setting the same value returns early only while the form is visible; with the
				// form hidden, the width and margin are adjusted again on every set.
				if ((value==PokazOK) && (this.Visible)) return;
				Button btnOk = infraForm4Buttons1.BtnOk;
				if (!value)
				{
					btnOk.Visible = false;
					// Hiding and showing resize the button strip by different amounts: width minus
					// margin here, width plus margin when showing.
					infraForm4Buttons1.Width -= btnOk.Width-btnOk.Margin.Horizontal;

					// Padding is a struct, so the margin is copied, changed and assigned back;
					// changing Margin.Right in place would not compile.
					Padding btnEdycjaMargin = this.btnEdycja.Margin;
					// The 6-pixel change to the right margin of btnEdycja is undone when OK is
					// shown again.
					btnEdycjaMargin.Right -= 6;
					this.btnEdycja.Margin = btnEdycjaMargin;
				}
				else
				{
					btnOk.Visible = true;
					infraForm4Buttons1.Width += btnOk.Width+btnOk.Margin.Horizontal;

					Padding btnEdycjaMargin = this.btnEdycja.Margin;
					btnEdycjaMargin.Right += 6;
					this.btnEdycja.Margin = btnEdycjaMargin;
				}
			}
		}


		/// <summary>
		/// Reloads the grid: cntrl fills ds, then the blokadaEdycji column gets its caption and a
		/// 40-pixel width.
		/// </summary>
		internal void SetData()
        {
            cntrl.GetData(ds);
            // The caption and width are applied again after every reload.
            dgMain.Cols["blokadaEdycji"].Caption = "Wzór";
            dgMain.Cols["blokadaEdycji"].Width = 40;
        }

        private void WzorceOkno_Load(object sender, System.EventArgs e)
        {
			SetData();
        }

        private void infraForm4Buttons1_DopiszClick(object sender, System.EventArgs e)
        {
            // The row index is read before Dodaj and SetData, so the previous position can be
            // restored after the reload.
            int biezWierszIndeks = dgMain.Row;
            Wzorce xEnt = cntrl.Dodaj(this);
            SetData();
            if (xEnt != null)
            {
                // Selects the row whose symbol column holds the new template's symbol, because its
                // index after the reload is not known here.
                dgMain._UstawNaWierszu("symbol", xEnt.symbol);
            }
            else
            {
                try
                {
                    // Restores the previous position if nothing was added. If that index no longer
                    // exists, the setter throws and the last row is selected.
                    dgMain.Row = biezWierszIndeks;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void infraForm4Buttons1_OkClick(object sender, System.EventArgs e)
        {
            // Group node rows hold no template, so they count as no selection.
            if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
			try
			{
				// The symbol column of the current row identifies the template, and
				// Wzorce.DajObiekt turns that text into the object.
				xEnt = Wzorce.DajObiekt(dgMain[dgMain.Row,"symbol"].ToString());
			}
			catch (Exception ex)
			{
				// If the lookup fails, the error is shown and the window stays open.
				xEnt = null;
				OknaDialogowe.ErrorSzablon("Nie można pobrać wzorca", "Błąd", this, ex);
				return;
			}
			// Close runs only after xEnt is set, so Szukaj, resuming after ShowDialog, sees the
			// chosen template.
			this.Close();
		}

        private void infraForm4Buttons1_UsunClick(object sender, System.EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Only a Yes answer deletes; any other answer leaves the grid as it is.
            DialogResult odp = OknaDialogowe.Usunac(this);
            if (odp == DialogResult.Yes)
            {
                // This lookup is outside the try, so its failure does not reach the delete-failure
                // message.
                Wzorce xEnt = Wzorce.DajObiekt(dgMain[dgMain.Row,"symbol"].ToString());
                try
                {
                    int biezWierszIndeks = dgMain.Row;
                    
                    cntrl.Usun(xEnt);
                    SetData();

                    try
                    {
                        // After a delete the saved index names the following row. Example: fixed
                        // rows 0 and 1 with data rows 2 to 4; deleting row 4 leaves Rows.Count at
                        // 4, setting index 4 fails, and row 3 is selected.
                        dgMain.Row = biezWierszIndeks;
                    }
                    catch
                    {
                        dgMain.Row= dgMain.Rows.Count - 1;
                    }
                }
                catch(Exception xEx)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, xEx);
                }
            }
        }

        private void infraForm4Buttons1_ZmienClick(object sender, System.EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            int biezWierszIndeks = dgMain.Row;
			
			Wzorce xEnt = Wzorce.DajObiekt(dgMain[dgMain.Row,"symbol"].ToString());
			// A null result leaves the grid on the previous row index, not on a symbol.
			xEnt = cntrl.Modyfikuj(xEnt, this);
			SetData();
			if (xEnt != null)
				dgMain._UstawNaWierszu("symbol", xEnt.symbol);
			else
			{
				try
				{
					dgMain.Row = biezWierszIndeks;
				}
				catch
				{
					dgMain.Row = dgMain.Rows.Count - 1;
				}
			}
			
		}

		/// <summary>
		/// Opens the form modally over oknoRodzica as a picker and returns the symbol of the
		/// template confirmed with OK.
		/// </summary>
		public string Szukaj(IWin32Window oknoRodzica)
		{
			// Picker mode always shows OK. Closing the dialog without OK leaves xEnt null, so an
			// empty string is returned.
			infraForm4Buttons1.BtnOkVisible = true;
			
			// ShowDialog blocks until the form closes, so xEnt is read only after the OK handler
			// has run or the window was closed another way.
			this.ShowDialog(oknoRodzica);
            if (xEnt == null) return "";
			return xEnt.symbol;
		}

		private void btnKopia_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            Wzorce xEnt = Wzorce.DajObiekt(dgMain[dgMain.Row, "symbol"].ToString());
            int biezWierszIndeks = dgMain.Row;
            // Kopiuj receives the selected template and returns the new copy or null.
            Wzorce xEnt2 = cntrl.Kopiuj(xEnt, this);
            SetData();
            // Selects the new copy by its symbol. Without a copy, the old position is used,
            // falling back to the last row.
            if (xEnt2 != null)
            {
                dgMain._UstawNaWierszu("symbol", xEnt2.symbol);
            }
            else
            {
                try
                {
                    dgMain.Row = biezWierszIndeks;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void btnEdycja_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            Wzorce xEnt = Wzorce.DajObiekt(dgMain[dgMain.Row, "symbol"].ToString());
            // The grid is not reloaded after the editor closes.
            cntrl.OtworzOknoEdycjiWzorca(xEnt, this);
        }

        /// <summary>
        /// components holds the form extender only when the form was built as standalone; otherwise
        /// it is null and is skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button panel flows right to left, so btnKopia, added first, sits at the right edge,
        /// with the four-button strip left of it and btnEdycja leftmost. dgMain fills the space
        /// above the panel and has two fixed header rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzorceFrm));
            this.btnEdycja = new System.Windows.Forms.Button();
            this.btnKopia = new System.Windows.Forms.Button();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.ds = new DSWzorce();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdycja
            // 
            this.btnEdycja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdycja.Location = new System.Drawing.Point(10, 5);
            this.btnEdycja.Margin = new System.Windows.Forms.Padding(3, 0, 6, 3);
            this.btnEdycja.Name = "btnEdycja";
            this.btnEdycja.Size = new System.Drawing.Size(114, 23);
            this.btnEdycja.TabIndex = 0;
            this.btnEdycja.Text = "&Edytuj wzorzec";
            this.btnEdycja.UseVisualStyleBackColor = true;
            this.btnEdycja.Click += new System.EventHandler(this.btnEdycja_Click);
            // 
            // btnKopia
            // 
            this.btnKopia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKopia.Location = new System.Drawing.Point(455, 5);
            this.btnKopia.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnKopia.Name = "btnKopia";
            this.btnKopia.Size = new System.Drawing.Size(75, 23);
            this.btnKopia.TabIndex = 2;
            this.btnKopia.Text = "&Kopia";
            this.btnKopia.UseVisualStyleBackColor = true;
            this.btnKopia.Click += new System.EventHandler(this.btnKopia_Click);
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(1, 0);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "&OK";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOkVisible = true;
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(130, 5);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons1.TabIndex = 1;
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.OkClick += new System.EventHandler(this.infraForm4Buttons1_OkClick);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSWzorce";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.DataMember = "Wzorce";
            this.dgMain.DataSource = this.ds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(533, 381);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnKopia);
            this.flowLayoutPanel1.Controls.Add(this.infraForm4Buttons1);
            this.flowLayoutPanel1.Controls.Add(this.btnEdycja);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 381);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(533, 42);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // WzorceFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 423);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "WzorceFrm";
            this.ShowIcon = false;
            this.Text = "Wzorce";
            this.Load += new System.EventHandler(this.WzorceOkno_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

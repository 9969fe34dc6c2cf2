namespace SyvaTia
{
    partial class Edycja
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.panelZnaczniki = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbFunkcja = new System.Windows.Forms.ListBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.wstaw = new System.Windows.Forms.Button();
            this.kolumny = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lFunkcja = new System.Windows.Forms.Label();
            this.lFunkcjaOpis = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbGrupy = new System.Windows.Forms.ComboBox();
            this.lGrupa = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.zapisz = new System.Windows.Forms.Button();
            this.btnOpusc = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBezWorda = new System.Windows.Forms.TableLayoutPanel();
            this.lblBrakWorda = new System.Windows.Forms.Label();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.winWordControl = new WinWordControl.WinWordControl();
            this.panel.SuspendLayout();
            this.panelZnaczniki.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBezWorda.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.panelZnaczniki);
            this.panel.Controls.Add(this.panel3);
            this.panel.Controls.Add(this.panel2);
            this.panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(201, 522);
            this.panel.TabIndex = 0;
            // 
            // panelZnaczniki
            // 
            this.panelZnaczniki.Controls.Add(this.panel6);
            this.panelZnaczniki.Controls.Add(this.panel7);
            this.panelZnaczniki.Controls.Add(this.panel5);
            this.panelZnaczniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZnaczniki.Location = new System.Drawing.Point(0, 93);
            this.panelZnaczniki.Name = "panelZnaczniki";
            this.panelZnaczniki.Size = new System.Drawing.Size(197, 365);
            this.panelZnaczniki.TabIndex = 14;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lbFunkcja);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 52);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.panel6.Size = new System.Drawing.Size(197, 205);
            this.panel6.TabIndex = 1;
            // 
            // lbFunkcja
            // 
            this.lbFunkcja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFunkcja.FormattingEnabled = true;
            this.lbFunkcja.Location = new System.Drawing.Point(6, 0);
            this.lbFunkcja.Name = "lbFunkcja";
            this.lbFunkcja.Size = new System.Drawing.Size(185, 199);
            this.lbFunkcja.TabIndex = 6;
            this.lbFunkcja.SelectedIndexChanged += new System.EventHandler(this.lbFunkcja_SelectedIndexChanged);
            this.lbFunkcja.DoubleClick += new System.EventHandler(this.lbFunkcja_DoubleClick);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.wstaw);
            this.panel7.Controls.Add(this.kolumny);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 257);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(197, 108);
            this.panel7.TabIndex = 2;
            // 
            // wstaw
            // 
            this.wstaw.Enabled = false;
            this.wstaw.Location = new System.Drawing.Point(31, 6);
            this.wstaw.Name = "wstaw";
            this.wstaw.Size = new System.Drawing.Size(121, 23);
            this.wstaw.TabIndex = 7;
            this.wstaw.Text = "&Wstaw znacznik";
            this.wstaw.UseVisualStyleBackColor = true;
            this.wstaw.Click += new System.EventHandler(this.wstaw_Click);
            // 
            // kolumny
            // 
            this.kolumny.Location = new System.Drawing.Point(31, 35);
            this.kolumny.Name = "kolumny";
            this.kolumny.Size = new System.Drawing.Size(121, 23);
            this.kolumny.TabIndex = 10;
            this.kolumny.Text = "&Kolumny tabeli";
            this.kolumny.UseVisualStyleBackColor = true;
            this.kolumny.Click += new System.EventHandler(this.kolumny_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lFunkcja);
            this.panel5.Controls.Add(this.lFunkcjaOpis);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(197, 52);
            this.panel5.TabIndex = 0;
            // 
            // lFunkcja
            // 
            this.lFunkcja.AutoSize = true;
            this.lFunkcja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lFunkcja.Location = new System.Drawing.Point(3, 3);
            this.lFunkcja.Name = "lFunkcja";
            this.lFunkcja.Size = new System.Drawing.Size(73, 16);
            this.lFunkcja.TabIndex = 4;
            this.lFunkcja.Text = "Znacznik:";
            // 
            // lFunkcjaOpis
            // 
            this.lFunkcjaOpis.Location = new System.Drawing.Point(3, 19);
            this.lFunkcjaOpis.Name = "lFunkcjaOpis";
            this.lFunkcjaOpis.Size = new System.Drawing.Size(190, 29);
            this.lFunkcjaOpis.TabIndex = 5;
            this.lFunkcjaOpis.Text = "Wybierz grupę...";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.cbGrupy);
            this.panel3.Controls.Add(this.lGrupa);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(197, 93);
            this.panel3.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Grupa:";
            // 
            // cbGrupy
            // 
            this.cbGrupy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrupy.FormattingEnabled = true;
            this.cbGrupy.Location = new System.Drawing.Point(6, 55);
            this.cbGrupy.Name = "cbGrupy";
            this.cbGrupy.Size = new System.Drawing.Size(185, 21);
            this.cbGrupy.TabIndex = 0;
            this.cbGrupy.SelectedIndexChanged += new System.EventHandler(this.cbGrupy_SelectedIndexChanged);
            this.cbGrupy.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbGrupy_Format);
            // 
            // lGrupa
            // 
            this.lGrupa.Location = new System.Drawing.Point(3, 23);
            this.lGrupa.Name = "lGrupa";
            this.lGrupa.Size = new System.Drawing.Size(190, 29);
            this.lGrupa.TabIndex = 2;
            this.lGrupa.Text = "Wybierz grupę...";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.zapisz);
            this.panel2.Controls.Add(this.btnOpusc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 458);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(197, 60);
            this.panel2.TabIndex = 12;
            // 
            // zapisz
            // 
            this.zapisz.Location = new System.Drawing.Point(31, 3);
            this.zapisz.Name = "zapisz";
            this.zapisz.Size = new System.Drawing.Size(121, 23);
            this.zapisz.TabIndex = 8;
            this.zapisz.Text = "&Zapamiętaj ";
            this.zapisz.UseVisualStyleBackColor = true;
            this.zapisz.Click += new System.EventHandler(this.zapisz_Click);
            // 
            // btnOpusc
            // 
            this.btnOpusc.Location = new System.Drawing.Point(31, 32);
            this.btnOpusc.Name = "btnOpusc";
            this.btnOpusc.Size = new System.Drawing.Size(121, 23);
            this.btnOpusc.TabIndex = 11;
            this.btnOpusc.Text = "Z&amknij";
            this.btnOpusc.UseVisualStyleBackColor = true;
            this.btnOpusc.Click += new System.EventHandler(this.btnOpusc_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelBezWorda);
            this.panel1.Controls.Add(this.winWordControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(201, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(515, 522);
            this.panel1.TabIndex = 2;
            // 
            // panelBezWorda
            // 
            this.panelBezWorda.ColumnCount = 1;
            this.panelBezWorda.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelBezWorda.Controls.Add(this.lblBrakWorda, 0, 0);
            this.panelBezWorda.Controls.Add(this.btnZamknij, 0, 1);
            this.panelBezWorda.Location = new System.Drawing.Point(87, 161);
            this.panelBezWorda.Name = "panelBezWorda";
            this.panelBezWorda.RowCount = 2;
            this.panelBezWorda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelBezWorda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.panelBezWorda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelBezWorda.Size = new System.Drawing.Size(275, 190);
            this.panelBezWorda.TabIndex = 3;
            this.panelBezWorda.Visible = false;
            // 
            // lblBrakWorda
            // 
            this.lblBrakWorda.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblBrakWorda.AutoSize = true;
            this.lblBrakWorda.Location = new System.Drawing.Point(27, 68);
            this.lblBrakWorda.Name = "lblBrakWorda";
            this.lblBrakWorda.Size = new System.Drawing.Size(221, 26);
            this.lblBrakWorda.TabIndex = 2;
            this.lblBrakWorda.Text = "Edycja niemożliwa, ponieważ nie odnaleziono zainstalowanej aplikacji Microsoft Wor" +
                "d.";
            this.lblBrakWorda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnZamknij.Location = new System.Drawing.Point(100, 97);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 3;
            this.btnZamknij.Text = "Z&amknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // winWordControl
            // 
            this.winWordControl.BlokujKlawisze = false;
            this.winWordControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winWordControl.Location = new System.Drawing.Point(0, 0);
            this.winWordControl.Name = "winWordControl";
            this.winWordControl.Size = new System.Drawing.Size(515, 522);
            this.winWordControl.TabIndex = 1;
            this.winWordControl.ZapisanoDokumentNaDysku = false;
            this.winWordControl.ZapiszDokumentNaDysku = false;
            // 
            // Edycja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 522);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel);
            this.Name = "Edycja";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edycja";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Edycja_Load);
            this.Shown += new System.EventHandler(this.Edycja_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Edycja_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Edycja_FormClosing);
            this.panel.ResumeLayout(false);
            this.panelZnaczniki.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelBezWorda.ResumeLayout(false);
            this.panelBezWorda.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WinWordControl.WinWordControl winWordControl;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbGrupy;
        private System.Windows.Forms.Label lGrupa;
        private System.Windows.Forms.ListBox lbFunkcja;
        private System.Windows.Forms.Label lFunkcjaOpis;
        private System.Windows.Forms.Label lFunkcja;
        private System.Windows.Forms.Button wstaw;
        private System.Windows.Forms.Button zapisz;
        private System.Windows.Forms.Button kolumny;
        private System.Windows.Forms.Button btnOpusc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblBrakWorda;
        private System.Windows.Forms.TableLayoutPanel panelBezWorda;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelZnaczniki;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
    }
}

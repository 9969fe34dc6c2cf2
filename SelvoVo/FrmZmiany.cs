/*
 * Shows the ObiadekInfo table of a DSObiadek dataset passed in by the caller in a grid, with
 * buttons to export it to Excel and to close the window. InitializeComponent binds the grid to an
 * empty dataset of its own. The constructor then stores the caller's dataset, and the Shown
 * handler rebinds the grid to it.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SelvoVo {
    /// <summary>
    /// Klasa okna, prezentującego listę zmian
    /// </summary>
    public class FrmZmiany : Form {
        /// <summary>
        /// Dataset z danymi
        /// </summary>
        private DSObiadek dsObiadek;
        private Panel panel3;
        private Button btnAnuluj;
        private BindingSource bds;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private Button btnExcel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Inicjalizuje nową instancję klasy <see cref="FrmZmiany"/>
        /// </summary>
        public FrmZmiany(string pTytul, DSObiadek pDSObiadek) {
            InitializeComponent();
            // This replaces the empty dataset created in InitializeComponent, but the bindings
            // still point at that empty one until the Shown handler runs.
            dsObiadek = pDSObiadek;
            Text = pTytul;
        }

        /// <summary>
        /// Zdarzenie po pokazaniu okna
        /// - wyświetlenie danych
        /// </summary>
        private void FrmZmiany_Shown(object sender, EventArgs e) {
            // DataMember is set again after DataSource so that it names the table in the caller's
            // dataset.
            bds.DataSource = dsObiadek;
            bds.DataMember = "ObiadekInfo";
            infraFlexGrid1.DataSource = bds;
        }

        /// <summary>
        /// Zdarzenie po kliknięciu Excel
        /// - eksport do Excela
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e) {
            // Excel() returns a file name. A null or empty name skips opening, and any other name
            // is opened with its associated program.
            string nazwa = infraFlexGrid1.Excel();
            if (!string.IsNullOrEmpty(nazwa))
                System.Diagnostics.Process.Start(nazwa);
        }

        /// <summary>
        /// Zdarzenie po kliknięciu Anuluj
        /// - zamknięcie okna
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Zwalnia używane zasoby
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            // The components container holds the binding source, so it is disposed here along with
            // the form.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicjalizacja kontrolek okna
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZmiany));
            dsObiadek = new DSObiadek();
            panel3 = new Panel();
            btnExcel = new Button();
            btnAnuluj = new Button();
            bds = new BindingSource(components);
            infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            ((System.ComponentModel.ISupportInitialize)dsObiadek).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bds).BeginInit();
            ((System.ComponentModel.ISupportInitialize)infraFlexGrid1).BeginInit();
            SuspendLayout();
            // dsObiadek
            dsObiadek.DataSetName = "DSObiadek";
            dsObiadek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // panel3
            panel3.BackColor = System.Drawing.Color.Silver;
            panel3.BorderStyle = BorderStyle.Fixed3D;
            panel3.Controls.Add(btnExcel);
            panel3.Controls.Add(btnAnuluj);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 558);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(874, 63);
            panel3.TabIndex = 3;
            // btnExcel
            btnExcel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExcel.Location = new System.Drawing.Point(674, 18);
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new System.Drawing.Size(105, 23);
            btnExcel.TabIndex = 25;
            btnExcel.Text = "&Do Excel-a";
            btnExcel.UseVisualStyleBackColor = true;
            btnExcel.Click += new EventHandler(btnExcel_Click);
            // btnAnuluj
            btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.Location = new System.Drawing.Point(785, 18);
            btnAnuluj.Name = "btnAnuluj";
            btnAnuluj.Size = new System.Drawing.Size(75, 23);
            btnAnuluj.TabIndex = 24;
            btnAnuluj.Text = "&Powrót";
            btnAnuluj.UseVisualStyleBackColor = true;
            btnAnuluj.Click += new EventHandler(btnAnuluj_Click);
            // bds
            bds.DataMember = "ObiadekInfo";
            bds.DataSource = dsObiadek;
            // infraFlexGrid1
            infraFlexGrid1.AutoSearchDelay = 5d;
            infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            infraFlexGrid1.DataSource = bds;
            infraFlexGrid1.Dock = DockStyle.Fill;
            infraFlexGrid1.FiltrIgnorujKolumne = null;
            infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            infraFlexGrid1.Location = new System.Drawing.Point(0, 0);
            infraFlexGrid1.Name = "infraFlexGrid1";
            infraFlexGrid1.OriginalFilter = "";
            infraFlexGrid1.Rows.Count = 2;
            infraFlexGrid1.Rows.DefaultSize = 19;
            infraFlexGrid1.Rows.Fixed = 2;
            infraFlexGrid1.Size = new System.Drawing.Size(874, 558);
            infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            infraFlexGrid1.TabIndex = 4;
            // FrmZmiany
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(874, 621);
            Controls.Add(infraFlexGrid1);
            Controls.Add(panel3);
            Name = "FrmZmiany";
            Text = "Lista zmian";
            Shown += new EventHandler(FrmZmiany_Shown);
            ((System.ComponentModel.ISupportInitialize)dsObiadek).EndInit();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bds).EndInit();
            ((System.ComponentModel.ISupportInitialize)infraFlexGrid1).EndInit();
            ResumeLayout(false);
        }
    }
}

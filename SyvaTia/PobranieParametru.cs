/*
 * A modal dialog that asks for one parameter value, shown between the given name plus "(" and a
 * closing ")". The caller reads the public parametr field after the dialog closes. It keeps the
 * default passed in, unless OK was pressed with non-blank text, in which case it holds the trimmed
 * entry. Enter triggers OK and Escape triggers Cancel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SyvaTia
   {
   public class PobranieParametru : Form
      {
      private Label label1;
      private Label znacznik;
      private TextBox tbParametr;
      private Label label2;
      private Button ok;
      private Button przerwij;
      
      /// <summary>
      /// Set to the default in the constructor and replaced only in ok_Click.
      /// </summary>
      public string parametr;

      /// <summary>
      /// Tworzy okno dialogowe ze wskazanym znacznikiem danej (np. &lt;TABELA&gt;) i wprowadza indeks do wskazanej zakładki (np. 16)
      /// </summary>
      /// <param name="nazwaZakladki">Przekazana nazwa kategorii</param>
      /// <param name="pParametr">Domyślny numer indeksu</param>
      public PobranieParametru(string nazwaZakladki, string pParametr)
         {
         // The controls must exist before the label text is set below.
         this.InitializeComponent();
         parametr = pParametr;
         // With label2's ")" after the text box, the row reads as a call, e.g. a name X shows as
         // "X(" input ")".
         znacznik.Text = nazwaZakladki + "(";
         }
      
      /// <summary>
      /// funkcja obsługuje naciśnięcie przycisku "OK"
      /// </summary>
      private void ok_Click(object sender, EventArgs e)
         {
         // The text box upper-cases input, so parametr ends up upper-case. An empty input keeps
         // the default, which Cancel then returns.
         if (tbParametr.Text.Trim().Length == 0)      // jeśli nie wprowadzono żadnego indeksu, to:
            MessageBox.Show("Brak wartości parametru", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
         else                                         // w przeciwnym razie:
            {
            // Trimming turns an entry such as " 16 " into "16".
            parametr = tbParametr.Text.Trim();        // przekazanie wprowadzonego indeksu do zakładki
            // After the error message the dialog stays open, so it closes only here or through
            // Cancel.
            this.Close();                             // zamknięcie danego okna dialogowego
            }
         }

      protected override void Dispose(bool disposing)
         {
         if (disposing && (components != null))
            {
            components.Dispose();
            }
         base.Dispose(disposing);
         }

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Metoda do inicjalizacji składników, która określa wygląd danego okna dialogowego
      /// </summary>
      private void InitializeComponent()
         {
         this.label1 = new System.Windows.Forms.Label();
         this.znacznik = new System.Windows.Forms.Label();
         this.tbParametr = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.ok = new System.Windows.Forms.Button();
         this.przerwij = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(12, 22);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(168, 13);
         this.label1.TabIndex = 0;
         this.label1.Text = "Podaj parametr funkcji/znacznika:";
         // 
         // znacznik
         // 
         this.znacznik.Location = new System.Drawing.Point(12, 59);
         this.znacznik.Name = "znacznik";
         this.znacznik.Size = new System.Drawing.Size(100, 16);
         this.znacznik.TabIndex = 1;
         this.znacznik.Text = "znacznik (";
         this.znacznik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbParametr
         // 
         this.tbParametr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.tbParametr.Location = new System.Drawing.Point(118, 58);
         this.tbParametr.Name = "tbParametr";
         this.tbParametr.Size = new System.Drawing.Size(128, 20);
         this.tbParametr.TabIndex = 2;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(253, 59);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(10, 13);
         this.label2.TabIndex = 3;
         this.label2.Text = ")";
         // 
         // ok
         // 
         this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ok.Location = new System.Drawing.Point(107, 103);
         this.ok.Name = "ok";
         this.ok.Size = new System.Drawing.Size(75, 23);
         this.ok.TabIndex = 4;
         this.ok.Text = "&OK";
         this.ok.UseVisualStyleBackColor = true;
         this.ok.Click += new System.EventHandler(this.ok_Click);
         // 
         // przerwij
         // 
         this.przerwij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.przerwij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.przerwij.Location = new System.Drawing.Point(188, 103);
         this.przerwij.Name = "przerwij";
         this.przerwij.Size = new System.Drawing.Size(75, 23);
         this.przerwij.TabIndex = 5;
         this.przerwij.Text = "&Anuluj";
         this.przerwij.UseVisualStyleBackColor = true;
         // 
         // PobranieParametru
         // 
         this.AcceptButton = this.ok;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.przerwij;
         this.ClientSize = new System.Drawing.Size(277, 134);
         this.ControlBox = false;
         this.Controls.Add(this.przerwij);
         this.Controls.Add(this.ok);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.tbParametr);
         this.Controls.Add(this.znacznik);
         this.Controls.Add(this.label1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "PobranieParametru";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Pobranie parametru";
         this.ResumeLayout(false);
         this.PerformLayout();

         }
      }
   }

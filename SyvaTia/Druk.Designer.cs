namespace SyvaTia
{
	partial class Druk
	{
		private System.Windows.Forms.Panel panelDolny;
		private System.Windows.Forms.Button drukuj;
		private System.Windows.Forms.Button nieDrukuj;
		private WinWordControl.WinWordControl winWordControl;
		private System.Windows.Forms.Panel wordPanel;
		private System.Windows.Forms.TableLayoutPanel panelBezWorda;
		private System.Windows.Forms.Label lblBrakWorda;
		private System.Windows.Forms.Button btnZamknij;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button btnAnuluj;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelDolny = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.nieDrukuj = new System.Windows.Forms.Button();
			this.drukuj = new System.Windows.Forms.Button();
			this.winWordControl = new WinWordControl.WinWordControl();
			this.wordPanel = new System.Windows.Forms.Panel();
			this.panelBezWorda = new System.Windows.Forms.TableLayoutPanel();
			this.lblBrakWorda = new System.Windows.Forms.Label();
			this.btnZamknij = new System.Windows.Forms.Button();
			this.panelDolny.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.wordPanel.SuspendLayout();
			this.panelBezWorda.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDolny
			// 
			this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDolny.Controls.Add(this.tableLayoutPanel1);
			this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDolny.Location = new System.Drawing.Point(0, 617);
			this.panelDolny.Name = "panelDolny";
			this.panelDolny.Size = new System.Drawing.Size(872, 49);
			this.panelDolny.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(868, 45);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.btnAnuluj);
			this.flowLayoutPanel1.Controls.Add(this.nieDrukuj);
			this.flowLayoutPanel1.Controls.Add(this.drukuj);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(364, 8);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(501, 29);
			this.flowLayoutPanel1.TabIndex = 2;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAnuluj.Location = new System.Drawing.Point(337, 3);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnAnuluj.Size = new System.Drawing.Size(161, 23);
			this.btnAnuluj.TabIndex = 2;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Visible = false;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// nieDrukuj
			// 
			this.nieDrukuj.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.nieDrukuj.Location = new System.Drawing.Point(170, 3);
			this.nieDrukuj.Name = "nieDrukuj";
			this.nieDrukuj.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nieDrukuj.Size = new System.Drawing.Size(161, 23);
			this.nieDrukuj.TabIndex = 1;
			this.nieDrukuj.Text = "&Zamknij bez drukowania";
			this.nieDrukuj.UseVisualStyleBackColor = true;
			this.nieDrukuj.Click += new System.EventHandler(this.nieDrukuj_Click);
			// 
			// drukuj
			// 
			this.drukuj.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.drukuj.Location = new System.Drawing.Point(3, 3);
			this.drukuj.Name = "drukuj";
			this.drukuj.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.drukuj.Size = new System.Drawing.Size(161, 23);
			this.drukuj.TabIndex = 0;
			this.drukuj.Text = "&Drukuj";
			this.drukuj.UseVisualStyleBackColor = true;
			this.drukuj.Click += new System.EventHandler(this.drukuj_Click);
			// 
			// winWordControl
			// 
			this.winWordControl.BlokujKlawisze = false;
			this.winWordControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winWordControl.Location = new System.Drawing.Point(0, 0);
			this.winWordControl.Name = "winWordControl";
			this.winWordControl.Size = new System.Drawing.Size(872, 617);
			this.winWordControl.TabIndex = 1;
			this.winWordControl.ZapisanoDokumentNaDysku = false;
			this.winWordControl.ZapiszDokumentNaDysku = false;
			this.winWordControl.Resize += new System.EventHandler(this.winWordControl_Resize);
			// 
			// wordPanel
			// 
			this.wordPanel.Controls.Add(this.winWordControl);
			this.wordPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wordPanel.Location = new System.Drawing.Point(0, 0);
			this.wordPanel.Name = "wordPanel";
			this.wordPanel.Size = new System.Drawing.Size(872, 617);
			this.wordPanel.TabIndex = 2;
			// 
			// panelBezWorda
			// 
			this.panelBezWorda.ColumnCount = 1;
			this.panelBezWorda.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelBezWorda.Controls.Add(this.lblBrakWorda, 0, 0);
			this.panelBezWorda.Controls.Add(this.btnZamknij, 0, 1);
			this.panelBezWorda.Location = new System.Drawing.Point(299, 238);
			this.panelBezWorda.Name = "panelBezWorda";
			this.panelBezWorda.RowCount = 2;
			this.panelBezWorda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelBezWorda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
			this.panelBezWorda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.panelBezWorda.Size = new System.Drawing.Size(275, 190);
			this.panelBezWorda.TabIndex = 4;
			this.panelBezWorda.Visible = false;
			// 
			// lblBrakWorda
			// 
			this.lblBrakWorda.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblBrakWorda.AutoSize = true;
			this.lblBrakWorda.Location = new System.Drawing.Point(29, 68);
			this.lblBrakWorda.Name = "lblBrakWorda";
			this.lblBrakWorda.Size = new System.Drawing.Size(216, 26);
			this.lblBrakWorda.TabIndex = 2;
			this.lblBrakWorda.Text = "Akcja niemożliwa, ponieważ nie odnaleziono zainstalowanej aplikacji Microsoft Word.";
			this.lblBrakWorda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnZamknij
			// 
			this.btnZamknij.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnZamknij.Location = new System.Drawing.Point(100, 97);
			this.btnZamknij.Name = "btnZamknij";
			this.btnZamknij.Size = new System.Drawing.Size(75, 23);
			this.btnZamknij.TabIndex = 3;
			this.btnZamknij.Text = "&Zamknij";
			this.btnZamknij.UseVisualStyleBackColor = true;
			this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
			// 
			// Druk
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(872, 666);
			this.Controls.Add(this.panelBezWorda);
			this.Controls.Add(this.wordPanel);
			this.Controls.Add(this.panelDolny);
			this.MinimizeBox = false;
			this.Name = "Druk";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dokument";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Druk_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Druk_FormClosed);
			this.Load += new System.EventHandler(this.Druk_Load);
			this.Shown += new System.EventHandler(this.Druk_Shown);
			this.panelDolny.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.wordPanel.ResumeLayout(false);
			this.panelBezWorda.ResumeLayout(false);
			this.panelBezWorda.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

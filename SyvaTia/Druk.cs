/*
 * Fills a Word template's bookmarks with tag values and then shows, prints or saves the result
 * through the embedded WinWordControl. Callers store values with ZapamietajZnacznik, which files
 * each tag into one of three stores (simple, table, barcode). Each open runs an OpenXML pass on
 * the template file when it opens as a package, and WypelnijDokument then runs a COM pass over the
 * loaded document's bookmarks and shapes. Unattended entry points open, fill, print or save, and
 * close in one call. The shown form does the same from its Shown handler and buttons, and in
 * serial mode it asks the iterator for the next record after each one, clearing the stores in
 * between.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Infra.Formy;

namespace SyvaTia
{
	public partial class Druk : Form
	{
		/// <summary>
		/// The static flags below belong to the class, not to one form, so a value set for one Druk
		/// stays in force for every later instance until it is changed again.
		/// </summary>
		private static bool pokazDokument = false;
		/// <summary>
		/// When true, the next Wydruk shows Word's print dialog and then sets this back to false,
		/// so the dialog appears once and later prints reuse the captured settings.
		/// </summary>
		private static bool wyborDrukarki = false;
		/// <summary>
		/// Passed to LoadDocument and to the OpenXML probe in CzyDokumentOpenXML; together with
		/// pokazDokument it also turns on write protection after filling.
		/// </summary>
		private static bool tylkoOdczyt = false;
		/// <summary>
		/// When set, Wydruk and the buttons save the document after printing, and FormClosing
		/// refuses to close until the control reports it saved.
		/// </summary>
		private static bool zapamietaj = false;
		private static bool pozwolNaWyjscieBezZapamietania = false;
		/// <summary>
		/// Base file name used by NazwaDokumentyDoZapisuNaDysk; when empty, ZapiszDokument shows an
		/// error and returns "".
		/// </summary>
		private static String zapamietajDokumentJako = "";
		/// <summary>
		/// Settings captured from the print dialog and reused by later unattended prints; null
		/// means PrintOut runs with every argument left to Word.
		/// </summary>
		private static UstawieniaDrukowaniaWorda ustawieniaDrukowania = null;
		
		/// <summary>
		/// Per instance: when true, ZapiszDokument writes a PDF whose path is the save path with
		/// its extension changed to .pdf.
		/// </summary>
		private bool zapiszJakoPDF = false;
		private static bool pokazacSplash = true;
		/// <summary>
		/// Count of filled rows in znacznikiProste and the index of the next free row; the array
		/// holds at most 1000 name/value pairs.
		/// </summary>
		private int ileZnacznikowProstych = 0;
		/// <summary>
		/// Column 0 holds the tag name and column 1 the value. A repeated name gets a new row, but
		/// both fill passes use only the first value stored for each name.
		/// </summary>
		private String[,] znacznikiProste = new String[1000, 2];

		/// <summary>
		/// Same layout and 1000-row capacity as the simple store, for barcode tags matched later
		/// against shape AlternativeText.
		/// </summary>
		private int ileZnacznikowKodKreskowy = 0;
		private String[,] znacznikiKodKreskowy = new String[1000, 2];

		/// <summary>
		/// Path of the template; the OpenXML pass writes into this file before Word loads it.
		/// </summary>
		private String dokument;
		private byte[] wzorzecOpenXML = null;
		/// <summary>
		/// Caches the kind of each tag name so DajFunkcje runs only the first time a name is seen;
		/// cleared by WyczyscZnaczniki.
		/// </summary>
		private Dictionary<string, RodzajZnacznikaEnum> znaneZnaczniki = new Dictionary<string, RodzajZnacznikaEnum>();
		/// <summary>
		/// One row per table cell value; DrukPocz gives it a key of funkcja, wiersz and kolumnaNr,
		/// so a second value for the same tag, row and column makes Rows.Add throw.
		/// </summary>
		private DataTable znacznikiTablicowe = new DataTable();

		/// <summary>
		/// Supplies records in serial mode; WczytajNastepnyDokument returning false ends the
		/// series.
		/// </summary>
		private IWczytajDokumentIterator iterator;
		
		private SplashDialog splashDialog = new SplashDialog("Generowanie dokumentu", "Proszę czekać...");

		/// <summary>
		/// Serial mode flag. FormClosing refuses to close while it is true, so every handler that
		/// ends a series clears it before calling Close.
		/// </summary>
		private bool korespondencjaSeryjna = false;
		/// <summary>
		/// Tracks whether Show has been called on the splash, which can differ from
		/// splashDialog.Visible; UkryjSplash relies on the difference.
		/// </summary>
		private bool splashWidoczny = false;
		/// <summary>
		/// Set in Druk_Shown; until then WlaczWylaczKontrolke only enables or disables controls and
		/// leaves the overlay alone.
		/// </summary>
		private bool isShown = false;
		/// <summary>
		/// Passed by reference for every optional COM argument that should keep Word's default.
		/// </summary>
		private Object missing = System.Reflection.Missing.Value;

		/// <summary>
		/// Borderless, translucent gray form laid over the Word control while it is disabled;
		/// winWordControl_Resize keeps its position and size matched to the control.
		/// </summary>
		private Form frmUkryjWorda = new Form();

		public Druk(string pDokument)
		{
			InitializeComponent();

			// Starts at zero size in the corner and hidden; Owner = this keeps it above the Druk
			// window, and its real bounds come from the first resize in Druk_Shown.
			frmUkryjWorda.StartPosition = FormStartPosition.Manual;
			frmUkryjWorda.Size = new Size(0, 0);
			frmUkryjWorda.Location = new Point(0, 0);
			frmUkryjWorda.Owner = this;
			frmUkryjWorda.FormBorderStyle = FormBorderStyle.None;
			frmUkryjWorda.BackColor = Color.Gray;
			frmUkryjWorda.Opacity = 0.4;
			frmUkryjWorda.ShowInTaskbar = false;
			frmUkryjWorda.Visible = false;
			
			DrukPocz(pDokument);
		}

		/// <summary>
		/// Sets the window title and the schema of the table-tag store. The title prefix is "Wersja
		/// DEMO - " unless RSATestData returns true, in which case it is the decryptor's name; for
		/// a template path p the title becomes "Wersja DEMO - Dokument p".
		/// </summary>
		private void DrukPocz(string pDokument)
		{
			string tester = "Wersja DEMO - ";
			dokument = pDokument;

			RSADecryptor decryptor = new RSADecryptor();
			if (decryptor.RSATestData())
				tester = decryptor.RSADajNazweFirmy() + " - ";

			this.Text = tester + this.Text + " " + dokument;

			znacznikiTablicowe.Columns.Add("funkcja", typeof(string));
			znacznikiTablicowe.Columns.Add("wiersz", typeof(int));
			znacznikiTablicowe.Columns.Add("kolumnaNr", typeof(int));
			znacznikiTablicowe.Columns.Add("kolumnaNazwa", typeof(string));
			znacznikiTablicowe.Columns.Add("wartosc", typeof(string));
			// The three-column key means a tag's cells are unique by row and column, so
			// ZnacznikTablica must give each call a new row number.
			znacznikiTablicowe.PrimaryKey = new DataColumn[] { znacznikiTablicowe.Columns["funkcja"], znacznikiTablicowe.Columns["wiersz"], znacznikiTablicowe.Columns["kolumnaNr"] };
		}

		/// <summary>
		/// Builds the save path from the temp folder, ZapamietajDokumentJako and the template's
		/// extension; with temp folder C:\Temp, name "wynik" and template x.docx it returns
		/// C:\Temp\wynik.docx.
		/// </summary>
		public string NazwaDokumentyDoZapisuNaDysk
		{
			get
			{
				string filename = System.IO.Path.GetTempPath();
				// Adds the separator only when the temp path lacks one, so the name is never glued
				// onto the folder name.
				if (!filename.EndsWith("\\"))
					filename += "\\";
				string ext = System.IO.Path.GetExtension(dokument);
				filename = filename + Druk.ZapamietajDokumentJako + ext;
				return filename;
			}
		}

		public static bool PokazDokument 
		{ 
			get { return Druk.pokazDokument; }
			set { Druk.pokazDokument = value; }
		}

		public static bool WyborDrukarki
		{
			get { return Druk.wyborDrukarki; }
			set { Druk.wyborDrukarki = value; }
		}

		public static UstawieniaDrukowaniaWorda UstawieniaDrukowania
		{
			get { return Druk.ustawieniaDrukowania; }
			set { Druk.ustawieniaDrukowania = value; }
		}

		public static bool TylkoOdczyt
		{
			get { return Druk.tylkoOdczyt; }
			set { Druk.tylkoOdczyt = value; }
		}

		public static bool Zapamietaj
		{
			get { return Druk.zapamietaj; }
			set { Druk.zapamietaj = value; }
		}

		public static bool PozwolNaWyjscieBezZapamietania
		{
			get { return Druk.pozwolNaWyjscieBezZapamietania; }
			set { Druk.pozwolNaWyjscieBezZapamietania = value; }
		}

		public static String ZapamietajDokumentJako
		{
			get { return Druk.zapamietajDokumentJako; }
			set { Druk.zapamietajDokumentJako = value; }
		}

		public static bool PokazacSplash
		{
			get { return Druk.pokazacSplash; }
			set { Druk.pokazacSplash = value; }
		}

		/// <summary>
		/// Unlike the settings above, this flag is per instance and must be set on each form that
		/// should save as PDF.
		/// </summary>
		public bool ZapiszJakoPDF
		{
			get { return this.zapiszJakoPDF; }
			set { this.zapiszJakoPDF = value; }
		}

		/// <summary>
		/// Metoda umożliwiajaca ustawienie wartości znacznika
		/// </summary>
		/// <param name="nazwa">Nazwa znacznika</param>
		/// <param name="wartosc">Wartości znacznika</param>
		public bool ZapamietajZnacznik(String nazwa, String wartosc)
		{
			// The first time a name is seen, its kind is resolved through DajFunkcje; a name with
			// no matching function returns false and stores nothing.
			if (!znaneZnaczniki.ContainsKey(nazwa))
			{
				Funkcje funkcja = this.DajFunkcje(nazwa);
				if (funkcja == null)
				{
					return false;
				}

				// The table flag is checked first, so a function marked both as table and barcode
				// is treated as a table tag.
				if (funkcja.tablica)
				{
					znaneZnaczniki.Add(nazwa, RodzajZnacznikaEnum.ZnacznikTablicowy);
				}
				else if (funkcja.kodKreskowy)
				{
					znaneZnaczniki.Add(nazwa, RodzajZnacznikaEnum.ZnacznikKodKreskowy);
				}
				else
				{
					znaneZnaczniki.Add(nazwa, RodzajZnacznikaEnum.ZnacznikProsty);
				}
			}

			// Later calls with the same name skip the lookup and go straight to the cached kind.
			RodzajZnacznikaEnum rodzajZnacznika = znaneZnaczniki[nazwa];

			if (rodzajZnacznika == RodzajZnacznikaEnum.ZnacznikTablicowy)
			{
				ZnacznikTablica(nazwa, wartosc);
			}
			else if (rodzajZnacznika == RodzajZnacznikaEnum.ZnacznikKodKreskowy)
			{
				ZnacznikKodKreskowy(nazwa, wartosc);
			}
			else
			{
				ZnacznikProsty(nazwa, wartosc);
			}

			return true;
		}

		/// <summary>
		/// Runs without showing the form: open, fill, print, hide splash. The finally block closes
		/// and disposes the Word control and closes the form even when a step throws; the exception
		/// still reaches the caller.
		/// </summary>
		public void DrukujBezEdycji()
		{
			try
			{
				OtworzWorda();
				WypelnijDokument();
				// The result of Wydruk is ignored here, so a cancelled print dialog still leads to
				// the cleanup below.
				Wydruk();
				UkryjSplash();
			}
			finally
			{
				winWordControl.CloseControl(true, 20000);
				winWordControl.Dispose();
				this.Close();
			}
		}

		public void DrukujIZapiszBezEdycji()
		{
			try
			{
				OtworzWorda();
				WypelnijDokument();
				// Saves before printing; when Zapamietaj is set, Wydruk saves once more after the
				// job is queued.
				ZapiszDokument();
				Wydruk();
				UkryjSplash();
			}
			finally
			{
				winWordControl.CloseControl(true, 20000);
				winWordControl.Dispose();
				this.Close();
			}
		}

		/// <summary>
		/// Returns the path ZapiszDokument produced: "" when no save name is set, the .pdf path
		/// when ZapiszJakoPDF is on, otherwise NazwaDokumentyDoZapisuNaDysk.
		/// </summary>
		public String ZapiszBezEdycji()
		{
			String filename = "";
			try
			{
				OtworzWorda();
				WypelnijDokument();
				filename = ZapiszDokument();
				UkryjSplash();
			}
			finally
			{
				winWordControl.CloseControl(true, 20000);
				winWordControl.Dispose();
				this.Close();
			}

			return filename;
		}

		/// <summary>
		/// With PokazDokument off, every record is printed unattended; otherwise the form opens
		/// modally and Druk_Shown loads the first record.
		/// </summary>
		public void PokazSeryjnie(IWczytajDokumentIterator iterator, IWin32Window oknoRodzica)
		{
			if (!Druk.pokazDokument)
			{
				DrukujSeryjnie(iterator);
			}
			else
			{
				this.iterator = iterator;
				this.korespondencjaSeryjna = true;
				this.ShowDialog(oknoRodzica);
			}
		}

		/// <summary>
		/// Loops once per record: load the record, open the template (which restores and refills it
		/// through OpenXML), fill through COM, print, let the iterator save, then clear the stores
		/// and close the document.
		/// </summary>
		public void DrukujSeryjnie(IWczytajDokumentIterator iterator)
		{
			this.iterator = iterator;
			this.korespondencjaSeryjna = true;
			while (WczytajDokumentSeryjnie())
			{
				OtworzDokument();
				WypelnijDokument();
				// A cancelled or failed print dialog returns at once and skips the closing steps
				// after the loop.
				if (!Wydruk())
				{
					return;
				}
				iterator.ZapiszDokument(this);
				// Clearing before the next load means each record starts from empty stores instead
				// of inheriting the previous record's values.
				WyczyscZnaczniki();
				ZamknijDokument();
			}
			winWordControl.CloseControl(true, 20000);
			winWordControl.Dispose();
			UkryjSplash();
		}

		
		/// <summary>
		/// Procedura powodująca ponowne wczytanie pliku
		/// </summary>
		private void OtworzWorda()
		{
			// Closing first means the fill always starts from a freshly loaded template rather
			// than an already filled document.
			ZamknijDokument();
			OtworzDokument();
		}

		/// <summary>
		/// Zamyka dokument Word
		/// </summary>
		private void ZamknijDokument()
		{
			WyswietlTekstSplash("Zamykanie dokumentu...");
			winWordControl.CloseDocument();
		}



		/// <summary>
		/// Otwiera dokument Word
		/// </summary>
		private void OtworzDokument()
		{
			// Without Word the splash is hidden before throwing, so unattended callers do not
			// leave it on screen.
			if (!winWordControl.CzyWordDostepny)
			{
				UkryjSplash();
				throw new InvalidOperationException("Word nie jest dostępny");
			}

			WyswietlTekstSplash("Otwieranie dokumentu...");

			// The OpenXML pass runs before LoadDocument because it writes the file that Word then
			// loads.
			if (CzyDokumentOpenXML())
			{
				WypelnijDokumentOpenXML();
			}

			// Disables the control and panel, showing the overlay when the form is up, while the
			// document loads; WypelnijDokument enables them again.
			WlaczWylaczKontrolke(false);
			try
			{
				// An InvalidOperationException from LoadDocument is caught and ignored here.
				winWordControl.LoadDocument(dokument, Druk.tylkoOdczyt, Druk.Zapamietaj);
			}
			catch (InvalidOperationException)
			{
			}
		}


		/// <summary>
		/// Probes the file by opening it as a WordprocessingDocument; any exception, such as a file
		/// that is not an OpenXML package, yields false and the OpenXML pass is skipped.
		/// </summary>
		private Boolean CzyDokumentOpenXML()
		{
			bool result;

			try
			{
				using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(dokument, Druk.tylkoOdczyt))
				{
					doc.Close();
				}
				result = true;
			}
			catch
			{
				result = false;
			}

			return result;
		}


		private void WypelnijDokumentOpenXML()
		{
			Trace.WriteLine("Wypełniam dokument przez OpenXML");

			// The pass writes into the template file itself, so its first contents are kept and
			// put back before every later fill (the next document of a series, a reload).
			if (wzorzecOpenXML == null)
				wzorzecOpenXML = System.IO.File.ReadAllBytes(this.dokument);
			else
				System.IO.File.WriteAllBytes(this.dokument, wzorzecOpenXML);

			using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(this.dokument, true))
			{
				// Builds a name-to-value map of the simple tags in which the first value stored
				// for a name wins.
				Dictionary<String, String> prosteZnaczniki = new Dictionary<String, String>();

				for (int i = 0; i < this.ileZnacznikowProstych; i++)
				{
					String nazwa = znacznikiProste[i, 0];
					String wartosc = znacznikiProste[i, 1];

					if (!prosteZnaczniki.ContainsKey(nazwa))
					{
						prosteZnaczniki.Add(nazwa, wartosc);
					}
				}


				// Groups table rows by tag name into one DataTable per tag, copying the five
				// columns by index in schema order and keeping insertion order, which
				// WypelnijTabliceOpenXML needs for its row numbering.
				Dictionary<String, DataTable> tablice = new Dictionary<String, DataTable>();
				foreach (System.Data.DataRow dr in znacznikiTablicowe.Rows)
				{
					var klucz = dr["funkcja"].ToString();
					// Dla dalszego przetwarzania tworzę mapę wiersz-wartości przypisanych do funkcji
					if (!tablice.ContainsKey(klucz))
					{
						DataTable nowaTablica = new DataTable();
						nowaTablica.Columns.Add("funkcja", typeof(string));
						nowaTablica.Columns.Add("wiersz", typeof(int));
						nowaTablica.Columns.Add("kolumnaNr", typeof(int));
						nowaTablica.Columns.Add("kolumnaNazwa", typeof(string));
						nowaTablica.Columns.Add("wartosc", typeof(string));
						nowaTablica.Rows.Add(new object[] { dr[0], dr[1], dr[2], dr[3], dr[4] });

						tablice.Add(klucz, nowaTablica);
					}
					else
					{
						DataTable doTablicyDodaj = tablice[klucz];
						doTablicyDodaj.Rows.Add(new object[] { dr[0], dr[1], dr[2], dr[3], dr[4] });
					}
				}


				// ToArray takes a snapshot because matched bookmark starts are removed inside the
				// loop. A bookmark name is split at its last underscore, so "Adres_1" and
				// "Adres_2" both map to tag "Adres"; names without an underscore are skipped.
				foreach (var bookmarkStart in doc.MainDocumentPart.RootElement.Descendants<DocumentFormat.OpenXml.Wordprocessing.BookmarkStart>().ToArray())
				{
					string nazwaZakladki = bookmarkStart.Name;
					int pos = nazwaZakladki.LastIndexOf('_');
					if (pos >= 0)
					{
						string prefix = nazwaZakladki.Substring(0, pos);
						if (prosteZnaczniki.ContainsKey(prefix))
						{
							// Only the first Text of the run right after the bookmark start gets
							// the value; other runs inside the bookmark keep their text.
							DocumentFormat.OpenXml.Wordprocessing.Run run1 = bookmarkStart.NextSibling<DocumentFormat.OpenXml.Wordprocessing.Run>();
							if (run1 != null)
							{
								DocumentFormat.OpenXml.Wordprocessing.Text text = run1.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.Text>();
								if (text != null)
								{
									text.Text = prosteZnaczniki[prefix];
								}
							}

							// Removing the start of each filled bookmark keeps the later COM pass
							// from filling it a second time.
							bookmarkStart.Remove();
						}
						else if (tablice.ContainsKey(prefix))
						{
							DataTable tabela = tablice[prefix];

							// COM errors are only traced. Any other error is traced and, when the
							// form is visible, shown with the splash hidden around the dialog; the
							// bookmark is removed either way.
							try
							{
								WypelnijTabliceOpenXML(bookmarkStart, tabela);
							}
							catch (System.Runtime.InteropServices.COMException e)
							{
								Trace.WriteLine("Wystąpił błąd przy wypełnianiu znacznika tablicowego przez OpenXML \"" + prefix + "\": " + e.ToString());
							}
							catch (Exception e)
							{
								Trace.WriteLine("Wystąpił błąd przy wypełnianiu znacznika tablicowego przez OpenXML \"" + prefix + "\": " + e.ToString());
								
								if (this.Visible)
								{
									this.splashDialog.Hide();
									Infra.Standardy.OknaDialogowe.ErrorSzablon(
										"Wystąpił błąd przy wypełnianiu znacznika tablicowego przez OpenXML. Prawdopodobnie wzorzec dokumentu zawiera błędne definicje znaczników. Nazwa znacznika: \"" + prefix + "\", nazwa zakładki: \"" + nazwaZakladki + "\"",
										"Błąd", this, e);
									this.splashDialog.UnHide();
								}
							}

							bookmarkStart.Remove();
						}
					}
				}

				doc.Close();
			}
		}


		/// <summary>
		/// Climbs from the bookmark to its enclosing table row; a bookmark outside a table leaves
		/// the document unchanged. The template row is the row after the bookmark's row, so the
		/// bookmark sits in the row above the tags.
		/// </summary>
		private void WypelnijTabliceOpenXML(DocumentFormat.OpenXml.Wordprocessing.BookmarkStart bookmarkStart, DataTable dt)
		{
			DocumentFormat.OpenXml.OpenXmlElement currentRow = bookmarkStart.Parent;
			for (; currentRow != null && !(currentRow is DocumentFormat.OpenXml.Wordprocessing.TableRow); currentRow = currentRow.Parent)
			{}

			if (currentRow is DocumentFormat.OpenXml.Wordprocessing.TableRow)
			{
				DocumentFormat.OpenXml.Wordprocessing.TableRow firstTableRow = (DocumentFormat.OpenXml.Wordprocessing.TableRow)currentRow;
				DocumentFormat.OpenXml.Wordprocessing.TableRow currTableRow = firstTableRow.NextSibling<DocumentFormat.OpenXml.Wordprocessing.TableRow>();
				DocumentFormat.OpenXml.Wordprocessing.Table table = (DocumentFormat.OpenXml.Wordprocessing.Table)firstTableRow.Parent;

				// Distinct column names among this tag's values; each one is searched in the
				// template row as "<name>".
				Dictionary<String, Boolean> kolumny = new Dictionary<String, Boolean>();
				foreach (System.Data.DataRow row in dt.Rows)
				{
					String key = (String)row["kolumnaNazwa"];
					if (!kolumny.ContainsKey(key))
					{
						kolumny.Add(key, true);
					}
				}

				Dictionary<String, List<int>> locations = new Dictionary<String, List<int>>();

				DocumentFormat.OpenXml.Wordprocessing.TableCell[] cells = currTableRow.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableCell>().ToArray();

				// Maps each tag to the indices of the template cells that contain it, for example
				// "<Ilosc>" in the third cell gives [2]; a tag found in several cells is filled in
				// each.
				foreach (String znacznikNazwaKolumny in kolumny.Keys)
				{
					string znacznikNazwaKolumnySzukany = "<" + znacznikNazwaKolumny + ">";
					for (int colNr = 0; colNr < cells.Length; colNr++)
					{
						DocumentFormat.OpenXml.Wordprocessing.TableCell cell = cells[colNr];
						DocumentFormat.OpenXml.Wordprocessing.Text[] znalezioneTrafienia = ZnajdzTekstWRangeOpenXML(cell, znacznikNazwaKolumnySzukany);

						if (znalezioneTrafienia != null)
						{
							List<int> cellLocations;
							if (!locations.TryGetValue(znacznikNazwaKolumnySzukany, out cellLocations))
							{
								cellLocations = new List<int>();
								locations.Add(znacznikNazwaKolumnySzukany, cellLocations);
							}
							cellLocations.Add(colNr);
						}
					}
				}


				DocumentFormat.OpenXml.Wordprocessing.TableRow sourceTableRow = null;
				DocumentFormat.OpenXml.Wordprocessing.TableCell[] sourceCells = null;
				int currRow = 0;

				// Rows must come grouped by wiersz, numbered 1, 2, 3 in order, because currRow
				// only moves on by one when the number changes.
				foreach (System.Data.DataRow row in dt.Rows)
				{
					int rowNr = (int)row["wiersz"];
					if (rowNr != currRow)
					{
						// Nowy wiersz tabeli
						currRow += 1;

						// On each new row the current row, still unfilled, is cloned and appended
						// at the end of the table. Values then go into the previous row
						// (sourceCells), not the clone. With template T: row 1 clones C1 and fills
						// T; row 2 clones C2 from C1 and fills C1; at the end C2 is removed,
						// leaving T and C1 filled.
						DocumentFormat.OpenXml.Wordprocessing.TableRow rowCopy = (DocumentFormat.OpenXml.Wordprocessing.TableRow)currTableRow.CloneNode(true);

						// Dodanie wiersza do tabeli
						table.AppendChild(rowCopy);
						sourceTableRow = currTableRow;
						sourceCells = cells;
						currTableRow = rowCopy;
						cells = currTableRow.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableCell>().ToArray();
					}


					string znacznikNazwaKolumny = "<" + (String)row["kolumnaNazwa"] + ">";
					string wartosc = (String)row["wartosc"];

					if (locations.ContainsKey(znacznikNazwaKolumny))
					{
						List<int> columns = locations[znacznikNazwaKolumny];

						foreach (int colNr in columns)
						{
							DocumentFormat.OpenXml.Wordprocessing.TableCell cell = sourceCells[colNr];
							DocumentFormat.OpenXml.Wordprocessing.Text[] znalezioneTrafienia = ZnajdzTekstWRangeOpenXML(cell, znacznikNazwaKolumny);
							if (znalezioneTrafienia != null)
							{
								// Spaces around the tag in its first Text are kept, so "  <Ilosc>
								// " with value "5" becomes "  5 "; the remaining Text pieces of a
								// split tag are removed.
								string komorkaTreść = znalezioneTrafienia[0].Text;
								int wiodaceSpacje = 0;
								for (int i = 0; i < komorkaTreść.Length; i++)
								{
									if (Char.IsWhiteSpace(komorkaTreść[i]))
										wiodaceSpacje++;
									else
										break;
								}

								int koncowaSpacje = 0;
								for (int i = komorkaTreść.Length - 1; i >= 0; i--)
								{
									if (Char.IsWhiteSpace(komorkaTreść[i]))
										koncowaSpacje++;
									else
										break;
								}

								var spacjeNaPoczatku = komorkaTreść.Substring(0, wiodaceSpacje);
								var konczaceSpacje = komorkaTreść.Substring(komorkaTreść.Length - koncowaSpacje, koncowaSpacje);

								znalezioneTrafienia[0].Text = spacjeNaPoczatku + wartosc + konczaceSpacje;

								for (int i = 1; i < znalezioneTrafienia.Length; i++)
								{
									znalezioneTrafienia[i].Remove();
								}
							}
						}
					}

				}

				// The last clone still holds the raw tags and is dropped, leaving one filled row
				// per wiersz.
				currTableRow.Remove(); // Usunięcie wiersza wzorcowego
			}
		}


		/// <summary>
		/// Finds a tag that Word may have split across consecutive Text elements, ignoring spaces
		/// on both sides. A Text whose content is a start of the tag begins a match, and following
		/// Texts are added while each continues the tag exactly. For tag "&lt;Ilosc&gt;" and texts
		/// "&lt;Il", "osc&gt;": "&lt;Il" matches 3 chars, "osc&gt;" is compared from offset 3, the
		/// total reaches 7 and both Texts are returned. Returns null when nothing matches.
		/// </summary>
		private DocumentFormat.OpenXml.Wordprocessing.Text[] ZnajdzTekstWRangeOpenXML(DocumentFormat.OpenXml.Wordprocessing.TableCell cell, String znacznikKolumny)
		{
			DocumentFormat.OpenXml.Wordprocessing.Text[] foundResult = null;

			DocumentFormat.OpenXml.Wordprocessing.Text[] texts = cell.Descendants<DocumentFormat.OpenXml.Wordprocessing.Text>().ToArray();

			// Odrzucenie ze znacznika wszystkich białych znaków.
			znacznikKolumny = znacznikKolumny.Replace(" ", "");

			int tagLength = znacznikKolumny.Length;

			StringBuilder szukajWTescie = new StringBuilder();

			for (int i = 0; i < texts.Length; i++)
			{
				var txt = texts[i];

				var txtStr = txt.InnerText.Replace(" ", "");

				// The comparison covers the whole Text, so a Text holding the tag plus other
				// characters, such as "<Ilosc>x", does not match; a tag must fill whole Text
				// elements.
				if (txtStr != "" && String.Compare(txtStr, 0, znacznikKolumny, 0, txtStr.Length) == 0)
				{
					szukajWTescie.Clear();
					szukajWTescie.Append(txtStr);

					int startIndex = i + 1;

					if (szukajWTescie.Length < tagLength)
					{
						while (szukajWTescie.Length < tagLength && startIndex < texts.Length)
						{
							var txt2 = texts[startIndex];
							int cmpStartIndex = szukajWTescie.Length;

							var txt2Str = txt2.InnerText.Replace(" ", "");

							if (String.Compare(txt2Str, 0, znacznikKolumny, cmpStartIndex, txt2Str.Length) == 0)
							{
								szukajWTescie.Append(txt2Str);
							}
							else
							{
								break;
							}

							startIndex++;
						}
					}

					if (szukajWTescie.Length == tagLength)
					{
						// Znaleziono
						foundResult = new DocumentFormat.OpenXml.Wordprocessing.Text[startIndex - i];
						Array.Copy(texts, i, foundResult, 0, startIndex - i);
						break;
					}
				}
			}

			return foundResult;
		}



		/// <summary>
		/// Funkcja znajdujaca opisujaca znacznik. Jeśli nie znajdzie to zwraca null
		/// </summary>
		/// <param name="nazwaZnacznika">Nazwa złożona ze znacznika i numeru</param>
		/// <returns>Obiekt opisujący znacznik o podanej nazwie lub null jeśli nie odnaleziono</returns>
		private Funkcje DajFunkcje(String nazwaZnacznika)
		{
			// Tries the full name first, ignoring any exception from the lookup. Failing that, it
			// drops the last "_suffix" ("Adres_2" becomes "Adres") and accepts the base function
			// only if its parametr flag is set.
			Funkcje funkcja = null;
			try
			{
				funkcja = Funkcje.DajObiekt(nazwaZnacznika);
			}
			catch { }

			if (funkcja == null && nazwaZnacznika.Contains("_"))
			{
				string nazwaSzukana = nazwaZnacznika.Substring(0, nazwaZnacznika.LastIndexOf('_'));
				Funkcje funkcjaParametr = Funkcje.DajObiekt(nazwaSzukana);
				if (funkcjaParametr != null && funkcjaParametr.parametr)
				{
					funkcja = funkcjaParametr;
				}
			}
			return funkcja;
		}

		/// <summary>
		/// Resets all three stores and the kind cache so the next record's tags are classified and
		/// numbered from scratch.
		/// </summary>
		private void WyczyscZnaczniki()
		{
			WyswietlTekstSplash("Czyszczenie znaczników...");

			this.ileZnacznikowProstych = 0;
			this.ileZnacznikowKodKreskowy = 0;
			this.znacznikiProste = new String[1000, 2];
			this.znacznikiKodKreskowy = new String[1000, 2];
			this.znacznikiTablicowe.Clear();
			this.znaneZnaczniki.Clear();
		}

		/// <summary>
		/// An InvalidOperationException from the iterator asks the user; Yes asks for the next
		/// record, No ends with result still false, which ends the series.
		/// </summary>
		private bool WczytajDokumentSeryjnie()
		{
			WyswietlTekstSplash("Wczytywanie dokumentu...");
			bool result = false;
			bool retry = true;
			while (retry)
			{
				try
				{
					result = iterator.WczytajNastepnyDokument(this);
					retry = false;
				}
				catch (InvalidOperationException)
				{
					DialogResult r = MessageBox.Show(this, "Nie można wczytać dokumentu, napotkano błędy w definicji. Czy wczytać następny dokument?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
					retry = r == DialogResult.Yes;
				}
			}
			return result;
		}

		/// <summary>
		/// One call adds one table row: the value is split on '|' into column values, paired by
		/// position with the column names from Kolumny.DajKolumnyTablicy, and numbered one past the
		/// highest wiersz already stored for this tag. Two calls with "a|b" and "c|d" give rows 1
		/// and 2. An exception, such as more values than columns or a duplicate key, stops adding,
		/// and the cells added before it stay.
		/// </summary>
		private void ZnacznikTablica(string nazwa, string wartosc)
		{
			Funkcje funkcja = DajFunkcje(nazwa);
			string nazwaFunkcji = funkcja.funkcja;

			// Dzielimy wartość na wartości wiersza
			string[] wartosci = wartosc.Split(new char[] { '|' });

			//Pobieramy nazwy kolumn dla funkcji
			DataTable kolumny = Kolumny.DajKolumnyTablicy(nazwaFunkcji);

			//Wyznaczenie nowego wiersza
			int wiersz = 0;
			foreach (DataRow row in znacznikiTablicowe.Rows)
			{
				if (row["funkcja"].ToString() == nazwa && int.Parse(row["wiersz"].ToString()) > wiersz)
				{
					wiersz = int.Parse(row["wiersz"].ToString());
				}
			}
			wiersz++;

			try
			{
				// Dodanie wierszy do tabeli pomocniczej
				for (int i = 0; i < wartosci.Length; i++)
				{
					// Zapamiętanie wiersza i występujących w nim wartości
					znacznikiTablicowe.Rows.Add(new Object[] { nazwa, wiersz, i, kolumny.Rows[i]["kolumnaNazwa"], wartosci[i] });
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Strips U+001F characters before storing; a null value is stored as null.
		/// </summary>
		private void ZnacznikProsty(string nazwa, string wartosc)
		{
			if (wartosc != null)
			{
				// Usuwamy znaki przerwy między wierszami 
				wartosc = wartosc.Replace("\u001F", "");
			}
			znacznikiProste[ileZnacznikowProstych, 0] = nazwa;
			znacznikiProste[ileZnacznikowProstych, 1] = wartosc;
			ileZnacznikowProstych++;
		}

		private void ZnacznikKodKreskowy(string nazwa, string wartosc)
		{
			znacznikiKodKreskowy[ileZnacznikowKodKreskowy, 0] = nazwa;
			znacznikiKodKreskowy[ileZnacznikowKodKreskowy, 1] = wartosc;
			ileZnacznikowKodKreskowy++;
		}

		/// <summary>
		/// The COM pass over the loaded document uses the same first-value-wins maps as the OpenXML
		/// pass, so bookmarks that pass already consumed are no longer present.
		/// </summary>
		private void WypelnijDokument()
		{
			WyswietlTekstSplash("Wypełnianie dokumentu...");
			Trace.WriteLine("Wypełniam dokument przez Word COM API");

			WlaczWylaczKontrolke(false);

			Word.Document doc = winWordControl.document;
			Word.Application wordApp = doc.Application;
			Dictionary<String, String> prosteZnaczniki = new Dictionary<String, String>();


			for (int i = 0; i < ileZnacznikowProstych; i++)
			{
				String nazwa = znacznikiProste[i, 0];
				String wartosc = znacznikiProste[i, 1];

				if (!prosteZnaczniki.ContainsKey(nazwa))
				{
					prosteZnaczniki.Add(nazwa, wartosc);
				}
			}


			Dictionary<String, DataTable> tablice = new Dictionary<String, DataTable>();
			foreach (DataRow dr in znacznikiTablicowe.Rows)
			{
				var klucz = dr["funkcja"].ToString();
				// Dla dalszego przetwarzania tworzę mapę wiersz-wartości przypisanych do funkcji
				if (!tablice.ContainsKey(klucz))
				{
					DataTable nowaTablica = new DataTable();
					nowaTablica.Columns.Add("funkcja", typeof(string));
					nowaTablica.Columns.Add("wiersz", typeof(int));
					nowaTablica.Columns.Add("kolumnaNr", typeof(int));
					nowaTablica.Columns.Add("kolumnaNazwa", typeof(string));
					nowaTablica.Columns.Add("wartosc", typeof(string));
					nowaTablica.Rows.Add(new object[] { dr[0], dr[1], dr[2], dr[3], dr[4] });

					tablice.Add(klucz, nowaTablica);
				}
				else
				{
					DataTable doTablicyDodaj = tablice[klucz];
					doTablicyDodaj.Rows.Add(new object[] { dr[0], dr[1], dr[2], dr[3], dr[4] });
				}
			}

			// A snapshot, because filling a bookmark's text or table removes it from the collection.
			foreach (Word.Bookmark bookmark in doc.Bookmarks.Cast<Word.Bookmark>().ToArray())
			{
				string nazwaZakladki = bookmark.Name;
				int pos = nazwaZakladki.LastIndexOf('_');
				if (pos >= 0)
				{
					string prefix = nazwaZakladki.Substring(0, pos);
					if (prosteZnaczniki.ContainsKey(prefix))
					{
						// Setting Range.Text replaces all the bookmark's content with the value.
						bookmark.Range.Text = prosteZnaczniki[prefix];
					}
					else if (tablice.ContainsKey(prefix))
					{
						DataTable tabela = tablice[prefix];
						try
						{
							// Only COM errors are caught; any other exception from WypelnijTablice
							// propagates to the caller.
							WypelnijTablice(bookmark, tabela);
						}
						catch (System.Runtime.InteropServices.COMException e)
						{
							Trace.WriteLine("Wystąpił błąd przy wypełnianiu znacznika tablicowego przez COM \"" + prefix + "\": " + e.ToString());
						}
					}
				}
			}

			if (ileZnacznikowKodKreskowy > 0)
			{
				Dictionary<String, String> kreskowe = new Dictionary<String, String>();
				for (int i = 0; i < ileZnacznikowKodKreskowy; i++)
				{
					String nazwa = znacznikiKodKreskowy[i, 0];
					String wartosc = znacznikiKodKreskowy[i, 1];

					if (!kreskowe.ContainsKey(nazwa))
					{
						kreskowe.Add(nazwa, wartosc);
					}
				}

				// Floating shapes whose AlternativeText equals a barcode tag are replaced by a
				// generated bitmap. The bitmap passes through the clipboard, so whatever the
				// clipboard held is replaced. The count is read once, and each replacement deletes
				// one shape and adds one at the end, so the shapes are visited from the last down
				// and none still to be visited moves.
				int floatingShapeCount = doc.Shapes.Count;
				for (int k = floatingShapeCount; k > 0; k--)
				{
					object oki = k;
					Word.Shape rect = doc.Shapes.Item(ref oki);

					string shapeAltTxt = rect.AlternativeText;

					if (shapeAltTxt != null && kreskowe.ContainsKey(shapeAltTxt))
					{
						// Positions are switched to page-relative before reading Top and Left, so
						// the copied coordinates mean the same place for the new shape.
						rect.RelativeHorizontalPosition = Word.WdRelativeHorizontalPosition.wdRelativeHorizontalPositionPage;
						rect.RelativeVerticalPosition = Word.WdRelativeVerticalPosition.wdRelativeVerticalPositionPage;

						float top = rect.Top;
						float left = rect.Left;
						float width = rect.Width;
						float height = rect.Height;
						KodKreskowy.KodKreskowy kreska = new KodKreskowy.KodKreskowy(kreskowe[shapeAltTxt]);
						Clipboard.SetImage(kreska.GetBitmap());
						// The bitmap is pasted as an inline image at the old shape's anchor, that
						// one character is selected, and the image is converted to a floating
						// shape that takes the old shape's alt text, wrap type, position and size.
						int start = rect.Anchor.Start;
						wordApp.Selection.Start = start;
						wordApp.Selection.End = start;
						wordApp.Selection.Range.Paste();
						wordApp.Selection.Start = start;
						wordApp.Selection.End = start + 1;
						Word.Shape newRect = wordApp.Selection.InlineShapes.Item(1).ConvertToShape();
						newRect.AlternativeText = rect.AlternativeText;

						newRect.WrapFormat.Type = rect.WrapFormat.Type;
						rect.Delete();

						newRect.RelativeHorizontalPosition = Word.WdRelativeHorizontalPosition.wdRelativeHorizontalPositionPage;
						newRect.RelativeVerticalPosition = Word.WdRelativeVerticalPosition.wdRelativeVerticalPositionPage;
						newRect.Top = top;
						newRect.Left = left;
						// Unlocking the aspect ratio lets width and height both take the old
						// shape's values instead of one being derived from the other.
						newRect.LockAspectRatio = Office.MsoTriState.msoFalse;
						newRect.Width = width;
						newRect.Height = height;
					}
				}

				// Each replacement pastes the new image right after the old one and deletes the
				// old, so the new image takes index k, the count stays the same and k + 1 is the
				// next original shape.
				int shapeCount = doc.InlineShapes.Count;
				for (int k = 1; k < shapeCount + 1; k++)
				{
					Word.InlineShape foundShape = doc.InlineShapes.Item(k);
					string shapeAltTxt = foundShape.AlternativeText;

					if (shapeAltTxt != null && kreskowe.ContainsKey(shapeAltTxt))
					{
						// The selection collapses to just after the old image, the paste goes
						// there, and the selection is widened one character each way so Item(1) is
						// the old image and Item(2) the new one.
						foundShape.Select();
						wordApp.Selection.Start = wordApp.Selection.Start + 1;
						KodKreskowy.KodKreskowy kreska = new KodKreskowy.KodKreskowy(kreskowe[shapeAltTxt]);
						Clipboard.SetImage(kreska.GetBitmap());
						wordApp.Selection.Range.Paste();
						wordApp.Selection.Start = wordApp.Selection.Start - 1;
						wordApp.Selection.End = wordApp.Selection.End + 1;
						Word.InlineShape oldShape = wordApp.Selection.InlineShapes.Item(1);
						Word.InlineShape newShape = wordApp.Selection.InlineShapes.Item(2);
						newShape.AlternativeText = oldShape.AlternativeText;
						newShape.LockAspectRatio = Office.MsoTriState.msoFalse;
						newShape.Width = oldShape.Width;
						newShape.Height = oldShape.Height;
						oldShape.Delete();
					}
				}
			}

			WlaczWylaczKontrolke(true);

			// Write protection is applied only to a shown, read-only document, after all filling
			// is done.
			if (Druk.pokazDokument && Druk.tylkoOdczyt)
			{
				this.winWordControl.OchronaPrzedPisaniem(true);
			}
		}

		/// <summary>
		/// Fills a table through COM: the bookmark is selected, and the template row is always row
		/// 2 of the first table in the selection, whatever row the bookmark is in. Tag columns are
		/// recorded by 1-based ColumnIndex, which Cells.Item expects.
		/// </summary>
		private void WypelnijTablice(Word.Bookmark bookmark, DataTable dt)
		{
			Word.Document doc = winWordControl.document;
			Word.Application wordApp = doc.Application;

			Word.Row currRow = null;
			Word.Row rowAdd = null;
			Word.Rows wordRows = null;
			Word.Selection wordSelection = null;
			Word.Cells cells = null;

			bookmark.Select();
			wordSelection = wordApp.Selection;
			wordRows = wordSelection.Tables.Item(1).Rows;
			currRow = wordRows.Item(2);
			Dictionary<String, Boolean> kolumny = new Dictionary<String, Boolean>();
			foreach (System.Data.DataRow row in dt.Rows)
			{
				String key = (String)row["kolumnaNazwa"];
				if (!kolumny.ContainsKey(key))
				{
					kolumny.Add(key, true);
				}
			}

			Dictionary<String, List<int>> locations = new Dictionary<String, List<int>>();

			Object unit = null;
			Object count = null;

			cells = currRow.Cells;

			foreach (string znacznikNazwaKolumny in kolumny.Keys)
			{
				string tag = "<" + znacznikNazwaKolumny + ">";
				foreach (Word.Cell cell in cells)
				{
					int foundLocation = ZnajdzTekstWRange(doc, cell.Range, tag);
					if (foundLocation >= 0)
					{
						List<int> cellLocations;
						if (!locations.TryGetValue(tag, out cellLocations))
						{
							cellLocations = new List<int>();
							locations.Add(tag, cellLocations);
						}
						cellLocations.Add(cell.ColumnIndex);
					}
				}
			}

			List<String> currTableRow = new List<String>();

			cells = currRow.Cells;
			foreach (Word.Cell cell in cells)
			{
				String cellValue = cell.Range.Text;
				int tagPosition = cellValue.LastIndexOf("\r\u0007");
				if (tagPosition >= 0)
				{
					cellValue = cellValue.Substring(0, tagPosition);
				}
				currTableRow.Add(cellValue);
			}

			Dictionary<String, List<int>> locations2 = OdszukajZnacznikiWKolumnach(currTableRow);

			int currRow2 = 0;
			foreach (System.Data.DataRow row in dt.Rows)
			{
				int rowNr = (int)row["wiersz"];

				if (rowNr != currRow2)
				{
					// Nowy wiersz tabeli
					currRow2 += 1;

					// Each new wiersz pastes a copy of the template row, and rowAdd, the row
					// before the table's last, is then filled for every value with that row
					// number.
					currRow.Range.Copy();
					currRow.Range.Paste();

					// Po wklejeniu numer rowCount znajduje się za wierszem szablonowym 
					rowAdd = wordRows.Item(wordRows.Last.Index - 1);
				}

				String znacznikNazwaKolumny = "<" + (String)row["kolumnaNazwa"] + ">";
				String wartosc = (String)row["wartosc"];

				if (locations.ContainsKey(znacznikNazwaKolumny))
				{
					List<int> columns = locations[znacznikNazwaKolumny];

					foreach (int colNr in columns)
					{
						Word.Cell rowCell = rowAdd.Cells.Item(colNr);

						int foundLocation = ZnajdzTekstWRange(doc, rowCell.Range, znacznikNazwaKolumny);
						if (foundLocation >= 0)
						{
							unit = foundLocation;
							// Builds a document range from the tag's start to start plus its
							// length and replaces it; a tag "<Ilosc>" found at 120 becomes range
							// 120 to 127.
							count = foundLocation + znacznikNazwaKolumny.Length;
							Word.Range range = doc.Range(ref unit, ref count);
							range.Text = wartosc;
						}
					}
				}

			}
			// Once every value is written, the template row and the bookmark are deleted, leaving
			// only the filled copies.
			currRow.Delete();
			bookmark.Delete();
		}


		/// <summary>
		/// Finds the exact tag text, spaces included, inside a range. The copy's start jumps to
		/// each occurrence of the tag's first character and is checked with StartsWith. For a cell
		/// "ab&lt;X&gt;" starting at 50, the start moves to 52, which is returned; -1 means not
		/// found.
		/// </summary>
		private int ZnajdzTekstWRange(Word.Document wd, Word.Range range, String tekst)
		{
			int foundIndex = -1;

			int start = range.Start;
			object objStart = start;

			int end = range.End;
			object objEnd = end;
			Word.Range r = wd.Range(ref objStart, ref objEnd);

			char c = tekst[0];
			object co = c;

			r.MoveStartUntil(ref co, Type.Missing);
			while (r.Start < r.End && !r.Text.StartsWith(tekst))
			{
				r.Start++;
				r.MoveStartUntil(ref co, Type.Missing);
			}

			if (r.Start < r.End && r.Text.StartsWith(tekst))
			{
				foundIndex = r.Start;
			}

			return foundIndex;
		}

		/// <summary>
		/// Writes the i-th string into the i-th cell of the row, so the list needs at least as many
		/// entries as the row has cells.
		/// </summary>
		private void PrzepiszWiersz(Word.Row wierszWWord, List<string> wierszWPamieci)
		{
			int colnum = 0;
			Word.Cells cells = wierszWWord.Cells;

			foreach (Word.Cell cell in cells)
			{
				cell.Range.Text = wierszWPamieci[colnum];
				colnum++;
			}
		}

		/// <summary>
		/// Collects every "&lt;...&gt;" tag in each cell, the lazy match taking the shortest span,
		/// and maps the tag text to 0-based cell indices; "&lt;A&gt; x &lt;B&gt;" in cell 0 gives
		/// "&lt;A&gt;":[0] and "&lt;B&gt;":[0].
		/// </summary>
		private Dictionary<String, List<int>> OdszukajZnacznikiWKolumnach(List<string> wierszWzorcowy)
		{
			string pattern = "<(.| )+?>";
			Regex r = new Regex(pattern);
			Dictionary<String, List<int>> znacznikiPozycja = new Dictionary<String, List<int>>();

			for (int k = 0; k < wierszWzorcowy.Count; k++)
			{
				string cell = wierszWzorcowy[k];

				MatchCollection matches = r.Matches(cell);
				foreach (System.Text.RegularExpressions.Match m in matches)
				{
					string matched = m.ToString();
					if (!znacznikiPozycja.ContainsKey(matched))
					{
						znacznikiPozycja.Add(matched, new List<int>());
					}
					znacznikiPozycja[matched].Add(k);
				}
			}

			return znacznikiPozycja;
		}

		private void WyswietlTekstSplash(String tekst)
		{
			// With PokazacSplash off, nothing is shown and splashWidoczny stays false. Otherwise
			// the text is updated every time, but Show is called only once until UkryjSplash
			// resets the flag.
			if (Druk.pokazacSplash)
			{
				splashDialog.Napis = tekst;
				if (!splashWidoczny)
				{
					splashDialog.Show();
					splashWidoczny = true;
				}
			}
		}

		private void UkryjSplash()
		{
			// If Show was called but the dialog is not yet visible, it waits 300 ms before Close.
			// The flag is reset even when nothing was shown.
			if (splashWidoczny)
			{
				if (splashDialog.Visible)
				{
					splashDialog.Close();
				}
				else
				{
					System.Threading.Thread.Sleep(300);
					splashDialog.Close();
				}
			}
			splashWidoczny = false;
		}

		/// <summary>
		/// Disabling shows the overlay and enabling hides it, but only after Shown and while the
		/// form is visible. Focus is moved back to Druk around hiding it so the overlay does not
		/// keep the activation. The control and button panel are set in every case.
		/// </summary>
		private void WlaczWylaczKontrolke(bool czyWlaczona)
		{
			if (isShown && this.Visible)
			{
				bool stanUkrytegoFormularza = frmUkryjWorda.Visible;
				bool stanUkrytegoFormularza_nowy = !czyWlaczona;

				if (stanUkrytegoFormularza && !stanUkrytegoFormularza_nowy)
				{
					this.Select();
					this.Focus();
				}

				frmUkryjWorda.Visible = stanUkrytegoFormularza_nowy;

				if (stanUkrytegoFormularza && !stanUkrytegoFormularza_nowy)
				{
					this.Select();
					this.Focus();
					this.BringToFront();
				}
			}
			winWordControl.Enabled = czyWlaczona;
			panelDolny.Enabled = czyWlaczona;
		}

		#region Zdarzenia kontrolki winWordControl

		private void Druk_Load(object sender, EventArgs e)
		{
			// With Zapamietaj on, the buttons are relabelled for saving, and Anuluj is shown only
			// when leaving without saving is allowed.
			if (winWordControl.CzyWordDostepny)
			{
				if (Zapamietaj)
				{
					drukuj.Text = "Drukuj i zapamiętaj";
					nieDrukuj.Text = "Zapamiętaj bez drukowania";
					btnAnuluj.Visible = Druk.PozwolNaWyjscieBezZapamietania;
				}
				else
				{
					drukuj.Text = "Drukuj";
					nieDrukuj.Text = "Zamknij bez drukowania";
					btnAnuluj.Visible = false;
				}
			}
			else
			{
				// Without Word, the document and button panels are hidden and the message panel
				// fills the form, leaving Zamknij as the only action.
				this.wordPanel.Visible = false;
				this.panelDolny.Visible = false;

				this.panelBezWorda.Dock = DockStyle.Fill;
				this.panelBezWorda.Visible = true;
			}
		}

		private void Druk_Shown(object sender, EventArgs e)
		{
			// Sizes the overlay to the control before any disabling can show it.
			winWordControl.ForceResize();
			winWordControl_Resize(winWordControl, EventArgs.Empty);

			isShown = true;

			if (winWordControl.CzyWordDostepny)
			{
				// The serial flag is cleared before Close, because FormClosing would otherwise
				// refuse.
				if (this.korespondencjaSeryjna && !WczytajDokumentSeryjnie())
				{
					MessageBox.Show("Brak danych do dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.korespondencjaSeryjna = false;
					UkryjSplash();
					this.Close();
					return;
				}

				OtworzWorda();
				
				winWordControl.ForceResize();
				WypelnijDokument();
			}
			// The splash is hidden and the control enabled even without Word, so the message panel
			// stays usable.
			winWordControl.ForceResize();

			UkryjSplash();
			WlaczWylaczKontrolke(true);
		}

		private void nieDrukuj_Click(object sender, EventArgs e)
		{
			// DialogResult is set first so FormClosing sees it when Close runs below.
			this.DialogResult = DialogResult.OK;
			// Zapamiętanie wpisanych danych do dokumentu korespondencji seryjnej
			if (Druk.Zapamietaj)
			{
				ZapiszDokument();
				if (this.korespondencjaSeryjna && iterator != null)
				{
					iterator.ZapiszDokument(this);
				}
			}
			// In serial mode the form stays open: the current document closes, the stores clear
			// and the next record loads; when none is left the flag is cleared and the form
			// closes.
			if (this.korespondencjaSeryjna)
			{
				ZamknijDokument();
				WyczyscZnaczniki();
				if (!WczytajDokumentSeryjnie())
				{
					this.korespondencjaSeryjna = false;
					UkryjSplash();
					this.Close();
				}
				else
				{
					OtworzDokument();
					WypelnijDokument();
					UkryjSplash();
					WlaczWylaczKontrolke(true);
				}
			}
			else
			{
				this.Close();
			}
		}

		private void drukuj_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;

			// A cancelled or failed print dialog returns here and leaves the form open on the same
			// record.
			if (!Wydruk())
			{
				return;
			}

			// Zapamiętanie wpisanych danych do dokumentu korespondencji seryjnej
			if (Druk.Zapamietaj)
			{
				ZapiszDokument();
				if (this.korespondencjaSeryjna && iterator != null)
				{
					iterator.ZapiszDokument(this);
				}
			}
			if (this.korespondencjaSeryjna)
			{
				ZamknijDokument();
				WyczyscZnaczniki();
				if (!WczytajDokumentSeryjnie())
				{
					this.korespondencjaSeryjna = false;
					UkryjSplash();
					this.Close();
				}
				else
				{
					OtworzDokument();
					WypelnijDokument();
					UkryjSplash();
					WlaczWylaczKontrolke(true);
				}
			}
			else
			{
				this.Close();
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			// Ignore is the only result FormClosing accepts without a save when
			// PozwolNaWyjscieBezZapamietania is on; in serial mode it skips the record without
			// saving.
			this.DialogResult = DialogResult.Ignore;
			if (this.korespondencjaSeryjna)
			{
				ZamknijDokument();
				WyczyscZnaczniki();
				if (!WczytajDokumentSeryjnie())
				{
					this.korespondencjaSeryjna = false;
					UkryjSplash();
					this.Close();
				}
				else
				{
					OtworzDokument();
					WypelnijDokument();
					UkryjSplash();
					WlaczWylaczKontrolke(true);
				}
			}
			else
			{
				// Tells the control not to write the document to disk before the form closes.
				winWordControl.ZapiszDokumentNaDysku = false;
				this.Close();
			}
		}

		private bool Wydruk()
		{
			Word.Application wordApp = winWordControl.document.Application;

			// The dialog's settings are stored before the status is checked, so even a cancelled
			// dialog replaces ustawieniaDrukowania. Status 0 or an exception from the dialog
			// returns false without printing.
			if (Druk.WyborDrukarki)
			{
				Word.Dialog printDialog = wordApp.Dialogs.Item(Word.WdWordDialog.wdDialogFilePrint);

				UkryjSplash();
				try
				{
					int status = printDialog.Show(ref this.missing);
					Druk.ustawieniaDrukowania = new UstawieniaDrukowaniaWorda(printDialog);
					if (status == 0)
					{
						// Użytkownik kliknal w cancel
						return false;
					}
				}
				catch
				{
					return false;
				}

				WyswietlTekstSplash("Wydruk dokumentu...");

				// After one use of the dialog, later prints take the else branch and reuse the
				// stored settings silently.
				Druk.WyborDrukarki = false;
			}
			else
			{
				if (Druk.ustawieniaDrukowania != null)
				{
					// The stored printer is applied only when it is a non-empty string; otherwise
					// Word's current printer is used.
					if (!string.IsNullOrEmpty(Druk.ustawieniaDrukowania.Printer as String))
						wordApp.ActivePrinter = (String)Druk.ustawieniaDrukowania.Printer;

					wordApp.PrintOut(ref Druk.ustawieniaDrukowania.Background, ref Druk.ustawieniaDrukowania.AppendPrFile, ref Druk.ustawieniaDrukowania.Range, ref missing, ref Druk.ustawieniaDrukowania.From, ref Druk.ustawieniaDrukowania.To, ref missing, ref Druk.ustawieniaDrukowania.NumCopies, ref Druk.ustawieniaDrukowania.Pages, ref missing, ref Druk.ustawieniaDrukowania.PrintToFile, ref Druk.ustawieniaDrukowania.Collate, ref Druk.ustawieniaDrukowania.FileName, ref missing, ref Druk.ustawieniaDrukowania.DuplexPrint, ref Druk.ustawieniaDrukowania.PrintZoomColumn, ref Druk.ustawieniaDrukowania.PrintZoomRow, ref Druk.ustawieniaDrukowania.PrintZoomPaperWidth, ref Druk.ustawieniaDrukowania.PrintZoomPaperHeight);
				}
				else
				{
					wordApp.PrintOut(ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
				}
			}


			// Waits, pumping messages, until Word reports no background printing: 100 ms sleeps
			// for the first second, then 1000 ms.
			Stopwatch sw = new Stopwatch();
			sw.Start();
			// Czekanie na zakolejkowanie wydruku
			while (wordApp.BackgroundPrintingStatus != 0)
			{
				Application.DoEvents();
				if (sw.ElapsedMilliseconds > 1000)
				{
					System.Threading.Thread.Sleep(1000);
				}
				else
				{
					System.Threading.Thread.Sleep(100);
				}
			}
			sw.Stop();

			// Saves after every successful print when Zapamietaj is set, including prints started
			// from unattended entry points.
			if (Druk.Zapamietaj)
			{
				ZapiszDokument();
			}

			return true;
		}

		private String ZapiszDokument()
		{
			if (Druk.ZapamietajDokumentJako.Length == 0)
			{
				Infra.Standardy.OknaDialogowe.ErrorSzablon("Brak nazwy pod jaką zapamiętać dokument", "Błąd");
				return "";
			}

			string filename = this.NazwaDokumentyDoZapisuNaDysk;

			// For PDF the extension is swapped, so C:\Temp\wynik.docx becomes C:\Temp\wynik.pdf,
			// and that path is returned.
			if (this.zapiszJakoPDF)
			{
				System.IO.FileInfo fi = new System.IO.FileInfo(filename);
				filename = filename.Substr(0, filename.Length - fi.Extension.Length, false) + ".pdf";
				winWordControl.SaveDocumentAsPDF(filename);
			}
			else
			{ 
				winWordControl.SaveDocument(filename);
			}

			// Filename w przypadku zapamiętania dokumentu jako PDF jest inna niż zapisywana wcześniej!
			return filename;
		}

		private void Druk_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (winWordControl.CzyWordDostepny)
			{
				// Closing, whether by the window button or by this.Close(), is refused during a
				// serial run, so the button handlers clear korespondencjaSeryjna before they close.
				// With Zapamietaj set, closing is also refused until the control reports the
				// document saved. The exception is Anuluj (DialogResult.Ignore) while
				// PozwolNaWyjscieBezZapamietania is on. Without Word nothing is refused.
				if ((Druk.Zapamietaj && !((PozwolNaWyjscieBezZapamietania && this.DialogResult == DialogResult.Ignore) || winWordControl.ZapisanoDokumentNaDysku)) || this.korespondencjaSeryjna)
				{
					MessageBox.Show("Wybierz akcję zamknięcia naciskając odpowiedni przycisk", "Niedozwolona akcja!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.Cancel = true;
				}
			}
		}

		private void btnZamknij_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void winWordControl_Resize(object sender, EventArgs e)
		{
			// Places the overlay at the control's screen position and size so it covers exactly
			// the Word area.
			Point pt = this.PointToScreen(winWordControl.Location);
			Size sz = winWordControl.Size;

			frmUkryjWorda.Location = pt;
			frmUkryjWorda.Size = sz;
		}

		#endregion

		/// <summary>
		/// Closes and disposes the Word control, hides the splash and closes the overlay after the
		/// form has closed by any route.
		/// </summary>
		private void Druk_FormClosed(object sender, FormClosedEventArgs e)
		{
			winWordControl.CloseControl(true, 20000);
			winWordControl.Dispose();
			this.UkryjSplash();
			frmUkryjWorda.Close();
		}
	}
}

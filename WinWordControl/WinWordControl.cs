/*
 * A Windows Forms user control that runs Word through COM automation and keeps one document at a
 * time in a Word window, whose handle the control tracks and resizes to fill itself. LoadDocument
 * closes any earlier document, then opens the given file or adds a blank document, adjusts the
 * view, shows Word and removes items from that window's system menu. The deactivateevents flag is
 * the shared switch between the control and the Word event handlers: while it is false, OnClose
 * cancels closes and OnNewDoc closes new documents, and the control sets it true around its own
 * opens and closes. The save methods lift write protection, wait for Word's background save to
 * finish and then protect again according to the read-only mode. CloseControl runs from Dispose
 * and from the finalizer: it closes the documents, gives Word's window back its original parent,
 * quits Word and can wait for Word's process to end.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace WinWordControl
{
	public partial class WinWordControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// These three values are passed by ref to every Close and Quit call here, so Word closes
		/// without prompting and discards unsaved edits.
		/// </summary>
		object notSaveChanges = Word.WdSaveOptions.wdDoNotSaveChanges;
		object originalFormat = Word.WdOriginalFormat.wdWordDocument;
		object routeDocument = false;
		/// <summary>
		/// LoadDocument refuses to run while this is false.
		/// </summary>
		bool czyWordDostepny = true;
		/// <summary>
		/// Set true after a successful save, and reset by LoadDocument and by OnNewDoc; OnClose
		/// does not offer to save while it is true.
		/// </summary>
		public bool ZapisanoDokumentNaDysku
		{
			get { return zapisanoDokumentNaDysku; }
			set { zapisanoDokumentNaDysku = value; }
		}
		/// <summary>
		/// When true, OnClose asks whether to save a document that has unsaved changes.
		/// </summary>
		public bool ZapiszDokumentNaDysku
		{
			get { return zapiszDokumentNaDysku; }
			set { zapiszDokumentNaDysku = value; }
		}

		public bool CzyWordDostepny
		{
			get
			{
				return czyWordDostepny;
			}
		}
		/// <summary>
		/// False when no document is loaded, otherwise the inverse of Word's Saved flag.
		/// </summary>
		public bool CzyDokumentMaNiezapisaneZmiany
		{
			get
			{
				bool ret = false;
				if (document != null) 
				{
					ret = ! document.Saved;
				}
				return ret;
			}
		}

		/// <summary>
		/// CloseControl, CloseDocument and OnGotFocus do nothing with Word while this is null;
		/// CloseControl and OnQuit set it back to null.
		/// </summary>
		private Word.ApplicationClass wd = null;
		/// <summary>
		/// Window that CloseControl makes the parent of wordWnd again before quitting; 0 skips that
		/// step.
		/// </summary>
		private int oryginalneWordWnd = 0;
		private int wordWnd = 0; // handle okna z Wordem w ktorym sie wszystko odbywa
		private string filename = null;
		/// <summary>
		/// While true, the Word event handlers let closes and new documents through, because the
		/// control itself is acting.
		/// </summary>
		private bool deactivateevents = false;
		/// <summary>
		/// Read-only mode given to LoadDocument; both save methods restore protection to this value
		/// when they finish.
		/// </summary>
		private bool tylkoOdczyt = false;
		private bool zapiszDokumentNaDysku = false;
		private bool zapisanoDokumentNaDysku = false;
		private bool blokadaModyfikacji = false;
		private bool blokujKlawisze = false;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Passed for each optional COM parameter so that Word uses its own default.
		/// </summary>
		object missing = System.Reflection.Missing.Value;

		public Word.Document document;


		// API stuff
		[DllImport("user32.dll", EntryPoint="FindWindow")]
		public static extern int FindWindow(string strclassName, string strWindowName);

		[DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId", SetLastError = true)]
		static extern uint GetWindowThreadProcessId ( IntPtr hWnd, out uint lpdwProcessId ) ;

		[DllImport("user32.dll", EntryPoint="SetParent")]
		private static extern int SetParent(int hWndChild, int hWndNewParent);	

		[DllImport("user32.dll", EntryPoint="MoveWindow")]
		private static extern bool MoveWindow(int hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

		[DllImport("user32.dll", EntryPoint="GetMenuItemCount")]
		private static extern int GetMenuItemCount(int hMenu);

		[DllImport("user32.dll", EntryPoint="GetSystemMenu")]
		private static extern int GetSystemMenu(int hWnd, bool bRevert);

		[DllImport("user32.dll", EntryPoint="RemoveMenu")]
		private static extern int RemoveMenu(int hMenu, int nPosition, int wFlags);

		[DllImport("user32.dll", EntryPoint="DrawMenuBar")]
		private static extern int DrawMenuBar(int hWnd);

		/// <summary>
		/// With MF_BYPOSITION, RemoveMenu reads its second argument as a zero-based item index
		/// rather than a command id.
		/// </summary>
		private const int MF_BYPOSITION = 0x400;
		private const int MF_REMOVE = 0x1000;



		public WinWordControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// UsageMode is DesignTime inside the forms designer, so Word is started only in a
			// running application.
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime) 
			{
				InitializeWord();
			}
		}

		public void ForceResize() 
		{
			OnResize();
		}

		/// <summary>
		/// CloseControl runs even when disposing is false so that Word is still quit;
		/// SuppressFinalize stops the finalizer from calling CloseControl a second time.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			CloseControl();
			GC.SuppressFinalize(this);
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Disabling the control also sets BlokujKlawisze, and enabling it clears the flag.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				BlokujKlawisze = ! value;
			}
		}


		public bool BlokujKlawisze
		{
			get
			{
				return blokujKlawisze;
			}
			set
			{
				blokujKlawisze = value;
			}
		}


		~WinWordControl() 
		{
			CloseControl();
		}


	#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// WinWordControl
			// 
			this.Name = "WinWordControl";
			this.Size = new System.Drawing.Size(148, 104);
			this.Resize += new System.EventHandler(this.OnResize);
			this.ResumeLayout(false);

		}
	#endregion


		/// <summary>
		/// parTylkoOdczyt picks the protection that saves restore; pZapiszDokumentNaDysku turns on
		/// the save prompt in OnClose.
		/// </summary>
		public void LoadDocument(string t_filename, bool parTylkoOdczyt, bool pZapiszDokumentNaDysku)
		{
			if (! CzyWordDostepny)
			{
				throw new InvalidOperationException("Niemożna załadować dokumentu, poniważ aplikacja Worda nie jest dostępna.");
			}
			zapiszDokumentNaDysku = pZapiszDokumentNaDysku;
			zapisanoDokumentNaDysku = false;
			// Set before CloseDocument and Open/Add so that the event handlers neither veto the
			// closes nor close the new document.
			deactivateevents = true;
			filename = t_filename;
			
			tylkoOdczyt = parTylkoOdczyt;
			// The earlier document is closed without saving before the new one is opened.
			CloseDocument();

			bool fileexist = System.IO.File.Exists(filename);

			// sprawdzam czy plik istnieje: jesli tak, to otwieram, jesli nie - to tworze nowy dokument
			object sfilename = filename;
			object newtemplate = false;
			object doctype = Word.WdNewDocumentType.wdNewBlankDocument;
			object visible = tylkoOdczyt;
			object nopags = true;
			// A path that does not exist gets a blank document; nothing is written to disk until a
			// save.
			if (fileexist) 
			{
				try
				{
					document = wd.Documents.Open(ref sfilename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
				}
				catch
				{
					// A file that can't be opened must not leave Word's own opens and closes unvetoed.
					deactivateevents = false;
					throw;
				}
			}
			else 
			{
				// Arguments: default template, not a template, a blank document, visible.
				document = wd.Documents.Add(ref missing, ref newtemplate, ref doctype, ref nopags);
			}

			// ukrycie lini
			try
			{
				// A COM failure while setting view options is ignored, so the document stays
				// loaded with whatever view Word gave it.
				wd.ActiveWindow.DisplayRightRuler = false;
				wd.ActiveWindow.DisplayScreenTips = false;
				wd.ActiveWindow.DisplayVerticalRuler = false;
				wd.ActiveWindow.DisplayRightRuler = false;
				wd.ActiveWindow.ActivePane.DisplayRulers = false;

				wd.ActiveWindow.ActivePane.View.Type = Word.WdViewType.wdPrintView;
			}
			catch (System.Runtime.InteropServices.ExternalException) 
			{
			}
				
			// display window
			wd.Visible = true;

			// ukrycie skrotow w menu SystemMenu
			try 
			{
				int nm = GetSystemMenu ( wordWnd , false );
				if (nm > 0) 
				{
					int nr = GetMenuItemCount ( nm );
					// Removes items from the end one at a time, so no item is shifted before its
					// turn; with nr = 10, positions 9 down to 2 go and 0 and 1 remain.
					// RemoveMenu's return values are not checked.
					RemoveMenu ( nm , nr-1 , MF_REMOVE | MF_BYPOSITION) ;
					RemoveMenu ( nm , nr-2 , MF_REMOVE | MF_BYPOSITION) ;
					RemoveMenu ( nm , nr-3 , MF_REMOVE | MF_BYPOSITION) ;
					RemoveMenu ( nm , nr-4 , MF_REMOVE | MF_BYPOSITION) ;
					RemoveMenu ( nm , nr-5 , MF_REMOVE | MF_BYPOSITION) ;
					RemoveMenu ( nm , nr-6 , MF_REMOVE | MF_BYPOSITION) ;
					RemoveMenu ( nm , nr-7 , MF_REMOVE | MF_BYPOSITION) ;
					RemoveMenu ( nm , nr-8 , MF_REMOVE | MF_BYPOSITION) ;
				
					DrawMenuBar ( wordWnd );
				}
			}
			catch (System.Runtime.InteropServices.ExternalException) 
			{
			}
				

			deactivateevents = false;
		}
		

		/// <summary>
		/// Saves to the path that was last given to LoadDocument.
		/// </summary>
		public void SaveDocument() 
		{
			SaveDocument(filename);
		}
		/// <summary>
		/// The file format is left to SaveAs, given only the path.
		/// </summary>
		public void SaveDocument(string pFilename) 
		{
			object fn = pFilename;
			// Protection is lifted for SaveAs. It is restored to the tylkoOdczyt state after
			// background saving has finished, or at once when SaveAs fails.
			OchronaPrzedPisaniem(false);
			try 
			{
				Trace.WriteLine("Zapisuje dokument...");
				document.SaveAs ( ref fn, 
					ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing );
				Trace.WriteLine("...Zapisano");
			}
			catch (System.Exception exception) 
			{
				Trace.WriteLine(exception.ToString(), "Wyjatek");
				Trace.WriteLine(exception.StackTrace, "Wyjatek");

				// A failed save is shown to the user and swallowed; callers get no exception, and
				// zapisanoDokumentNaDysku keeps its value.
				System.Windows.Forms.MessageBox.Show(exception.Message, "Błąd!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				OchronaPrzedPisaniem(tylkoOdczyt);
				return;
			}
			Trace.WriteLine("Czekam na zapis...");
			// The loop blocks the calling thread, checking every 10 ms, until Word reports no
			// background saves still pending.
			while ( wd.BackgroundSavingStatus > 0 )
			{
				Thread.Sleep(10);
			}
			Trace.WriteLine("...Doczekano");
			zapisanoDokumentNaDysku = true;
			OchronaPrzedPisaniem(tylkoOdczyt);
		}
		/// <summary>
		/// Same sequence as SaveDocument, except that an explicit file format is passed to SaveAs.
		/// </summary>
		public void SaveDocumentAsPDF(string pFilename) 
		{
			object fn = pFilename;
			OchronaPrzedPisaniem(false);
			object wdFormatPDF = 17; // format PDF (brak stalej w tej wersji Interop.Word)
			try 
			{
				Trace.WriteLine("Zapisuje dokument...");
				document.SaveAs ( ref fn, 
					ref wdFormatPDF, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing );
				Trace.WriteLine("...Zapisano");
			}
			catch (System.Exception exception) 
			{
				Trace.WriteLine(exception.ToString(), "Wyjatek");
				Trace.WriteLine(exception.StackTrace, "Wyjatek");

				System.Windows.Forms.MessageBox.Show(exception.Message, "Błąd!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				OchronaPrzedPisaniem(tylkoOdczyt);
				return;
			}
			Trace.WriteLine("Czekam na zapis...");
			while ( wd.BackgroundSavingStatus > 0 )
			{
				Thread.Sleep(10);
			}
			Trace.WriteLine("...Doczekano");
			zapisanoDokumentNaDysku = true;
			OchronaPrzedPisaniem(tylkoOdczyt);
		}


		/// <summary>
		/// true applies comments-only protection to Word's active document, which need not be the
		/// document field; false removes any protection. COM failures are only traced.
		/// </summary>
		public void OchronaPrzedPisaniem(bool pReadOnly) 
		{
			blokadaModyfikacji = pReadOnly;
			object noreset = false;
			object pass = "PROTECTION_PASSWORD_PLACEHOLDER";
			
			try 
			{
				Trace.WriteLine("Ustawiam blokade przed pisaniem na wartosc: " + pReadOnly.ToString() + "...");
				if (pReadOnly) 
				{
					// Protection is added only to an unprotected document, so a protection that is
					// already there is left as it is.
					if (wd.ActiveDocument.ProtectionType == Word.WdProtectionType.wdNoProtection) 
					{
						wd.ActiveDocument.Protect(Word.WdProtectionType.wdAllowOnlyComments, ref noreset, ref pass);
					}
				}
				else 
				{
					if (wd.ActiveDocument.ProtectionType != Word.WdProtectionType.wdNoProtection) 
					{
						wd.ActiveDocument.Unprotect(ref pass);
					}
				}
				Trace.WriteLine("...Usatwiono");
			}
			catch (System.Runtime.InteropServices.ExternalException exception) 
			{
				Trace.WriteLine(exception.ToString(), "Wyjatek");
				Trace.WriteLine(exception.StackTrace, "Wyjatek");
			}
		}


		
		public void CloseControl() 
		{
			CloseControl(false, 0);
		}
		/// <summary>
		/// When the flag is set, waits up to the given number of milliseconds for Word's process to
		/// exit after Quit.
		/// </summary>
		public void CloseControl(bool poczekajNaZamkniecieWorda, int timeoutDlaZamknieciaProcesuMillis) 
		{
			try 
			{
				// close window
				deactivateevents = true;
				if (wd != null) 
				{
					CloseDocument();

					if (oryginalneWordWnd != 0) 
					{
						Trace.WriteLine("Zmieniam rodzina worda na oryginalny: " + oryginalneWordWnd.ToString() + "...");
						int r = SetParent ( wordWnd , oryginalneWordWnd );
						Trace.WriteLine("...Zmieniono z " + r.ToString());
					}


					// znajdowanie procesu (aby czekac na zakonczenie procesu)
					uint processId = 0;
					if (poczekajNaZamkniecieWorda)
					{
						// The process id is read from wordWnd before Quit; if this call fails,
						// processId stays 0 and the wait is skipped.
						GetWindowThreadProcessId( new System.IntPtr( wordWnd ), out processId );
					}

					Trace.WriteLine("Zamykam Worda...");
					wd.Quit ( ref notSaveChanges , ref originalFormat , ref routeDocument );
					wd = null;
					Trace.WriteLine("...Zamknięto");

					if (poczekajNaZamkniecieWorda && processId != 0)
					{
						Trace.WriteLine("Czekam na zakończenie procesu Worda... (idProcesu: " + processId.ToString() + ")");
						Process wordProcess = System.Diagnostics.Process.GetProcessById((int)processId);
						// Returns false once the timeout passes; the process is left running.
						bool ret = wordProcess.WaitForExit(timeoutDlaZamknieciaProcesuMillis);
						if (ret)
						{
							Trace.WriteLine("...proces Worda się zakończył");
						}
						else
						{
							Trace.WriteLine("...proces Woda NIE ZAKOŃCZYŁ się w wyznaczonym czasie: " + timeoutDlaZamknieciaProcesuMillis.ToString());
						}
						wordProcess.Dispose();
					}
				}
				deactivateevents = false;
			}
			catch (System.Runtime.InteropServices.ExternalException exception) 
			{
				Trace.WriteLine(exception.ToString(), "Wyjatek");
				Trace.WriteLine(exception.StackTrace, "Wyjatek");
			}
			catch (System.InvalidCastException exception) 
			{
				Trace.WriteLine(exception.ToString(), "Wyjatek");
				Trace.WriteLine(exception.StackTrace, "Wyjatek");
			}
			catch (System.ArgumentException exception) 
			{
				// GetProcessById: Word's process had already ended after Quit.
				Trace.WriteLine(exception.Message, "Wyjatek");
				deactivateevents = false;
			}
		}

		/// <summary>
		/// Closes the tracked document and then any others Word still has open, all without saving;
		/// does nothing when no document is tracked.
		/// </summary>
		public void CloseDocument() 
		{
			if (wd != null) 
			{
				if (document != null) 
				{
					// zamykam tylko jesli otwarty
					Trace.WriteLine("Zamykam dokument...");
					((Word._Document)document).Close ( ref notSaveChanges, ref originalFormat, ref routeDocument );
					Trace.WriteLine("...Zamknieto");
					document = null;
					Trace.WriteLine("Moze zamykam pozostale dokumenty");
					if (this.wd.Documents.Count > 0)
					{
						Trace.WriteLine("Zamykam pozostale dokumenty...");
						wd.Documents.Close ( ref notSaveChanges, ref originalFormat, ref routeDocument );
						Trace.WriteLine("...Zamknieto");
					}
					else
					{
						Trace.WriteLine("Nie zamykam - nie ma potrzeby");
					}
				}
			}
		}



		public void PreActivate() 
		{
			// pusta metoda jest potrzebna aby zaczal sie konstruktor
		}


		// resize control (Resize - zbyt czesto wywolywane: onResize(System.Object sender, System.EventArgs e) - nieaktualne informacje o obecnych rozmiarach)
		private void OnResize() 
		{		
			// wordWnd is 0 until a Word window is known; after that the window is stretched over
			// the control's whole area.
			if (wordWnd != 0) 
			{
				MoveWindow ( wordWnd, 0 , 0,  Width, Height,  true);
			}
		}
		private void OnResize(object sender, System.EventArgs e) 
		{
			OnResize();
		}


		// events from word
		void OnClose(Word.Document doc, ref bool cancel)
		{
			// Setting cancel vetoes a close started in Word itself; the save prompt below runs
			// whether or not the close is vetoed.
			if ( ! deactivateevents)
			{
				cancel = true;
			}

			if (zapiszDokumentNaDysku)
			{
				if (! zapisanoDokumentNaDysku)
				{
					if (CzyDokumentMaNiezapisaneZmiany)
					{
						DialogResult d = System.Windows.Forms.MessageBox.Show("Zapamiętać dokument?", "Zdecyduj!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						// Answering Yes saves through SaveDocument to the loaded path, which also
						// sets zapisanoDokumentNaDysku.
						if (d == DialogResult.Yes) SaveDocument();
					}
				}
			}
		}
		void OnOpenDoc(Word.Document doc)
		{
			OnNewDoc(doc);
		}
		/// <summary>
		/// A document created or opened while events are active is closed at once; setting the flag
		/// during that close keeps OnClose from vetoing it.
		/// </summary>
		void OnNewDoc(Word.Document doc)
		{
			if ( ! deactivateevents )
			{
				deactivateevents = true;
				((Word._Document)doc).Close(ref notSaveChanges, ref originalFormat, ref routeDocument);
				deactivateevents = false;
			}
			zapisanoDokumentNaDysku = false;
		}

		/// <summary>
		/// Receiving focus brings Word and the tracked document to the front.
		/// </summary>
		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
			if ( wd != null ) 
			{
				wd.Activate(); 
				if ( document != null ) 
				{
					((Word._Document)document).Activate(); 
				}
			}
		}

		/// <summary>
		/// Drops the reference so that later calls skip Word.
		/// </summary>
		void OnQuit()
		{
			wd = null;
		}

	}
}

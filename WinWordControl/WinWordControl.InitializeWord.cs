using System;

namespace WinWordControl
{
	public partial class WinWordControl
	{
		/// <summary>
		/// Uruchamia Worda, osadza jego okno w kontrolce i podłącza obsługę jego zdarzeń.
		/// Gdy Worda nie da się uruchomić, kontrolka zgłasza go jako niedostępnego.
		/// </summary>
		private void InitializeWord()
		{
			try
			{
				wd = new Word.ApplicationClass();
			}
			catch (Exception)
			{
				czyWordDostepny = false;
				return;
			}

			wordWnd = FindWindow("Opusapp", null);
			if (wordWnd != 0)
			{
				oryginalneWordWnd = SetParent(wordWnd, this.Handle.ToInt32());
			}

			wd.DocumentBeforeClose += new Word.DocumentBeforeCloseEventHandler(OnClose);
			wd.DocumentOpen += new Word.DocumentOpenEventHandler(OnOpenDoc);
			wd.NewDocument += new Word.NewDocumentEventHandler(OnNewDoc);
			((Word.ApplicationEvents_Event)wd).Quit += new Word.QuitEventHandler(OnQuit);
		}
	}
}

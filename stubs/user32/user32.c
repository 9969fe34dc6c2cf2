/* Zastępca (stand-in) funkcji okien Windows z user32.dll, których używa WinWordControl.
 * Nie ma tu okna Worda do znalezienia: FindWindow zwraca 0, a pozostałe funkcje nic nie robią i zwracają 0.
 * Budowany przez gcc do libuser32.so przy budowie WinWordControl; Mono odwzorowuje user32.dll na ten plik. */

int FindWindow(const char *strclassName, const char *strWindowName) { return 0; }
unsigned int GetWindowThreadProcessId(void *hWnd, unsigned int *lpdwProcessId) { if (lpdwProcessId) *lpdwProcessId = 0; return 0; }
int SetParent(int hWndChild, int hWndNewParent) { return 0; }
int MoveWindow(int hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint) { return 0; }
int GetMenuItemCount(int hMenu) { return 0; }
int GetSystemMenu(int hWnd, int bRevert) { return 0; }
int RemoveMenu(int hMenu, int nPosition, int wFlags) { return 0; }
int DrawMenuBar(int hWnd) { return 0; }

/* Stand-in for Windows' user32.dll under Mono: the hotkey calls that ColorPickerForm imports.
   Global hotkeys are not rebuilt here; registering and releasing one answers success. */
int RegisterHotKey(void *hWnd, int id, int fsModifiers, int vk) { return 1; }
int UnregisterHotKey(void *hWnd, int id) { return 1; }

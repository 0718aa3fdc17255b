/*
 * Stand-in for the Windows shell's shell32.dll, which this machine lacks.
 * IconLoader calls SHGetFileInfo to ask for a file's icon; this answers 0,
 * "no information", so every file is shown without an icon.
 * Built into libshell32.so beside SmartCabinet.exe, where Mono looks for
 * DllImport("shell32.dll").
 */
void *SHGetFileInfo(const char *path, unsigned int attributes, void *info, unsigned int size, unsigned int flags)
{
	return 0;
}

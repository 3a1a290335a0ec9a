/* Stand-in for Shell32.dll's SHGetFileInfo (Windows shell) as Spirit's FileIconHelper calls it: with SHGFI_ICON it
   writes a blank icon handle into the caller's ShFileInfo (hIcon first, two char* after; the rest zeroed) and returns
   nonzero. Under Mono an icon handle is a GDI+ image, so the icon is made through libgdiplus (dlopen'ed, no -dev package
   needed): 16x16 with SHGFI_SMALLICON, 32x32 otherwise.
   Build: gcc -shared -fPIC -O2 -o libshell32.so shell32.c -ldl */
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

#define SHGFI_SMALLICON 0x1
#define SHGFI_ICON 0x100
#define PixelFormat32bppARGB 0x26200A
#define GdiplusNotInitialized 18

typedef int (*FromScan0)(int, int, int, int, void *, void **);
typedef int (*ToHicon)(void *, void **);
typedef int (*Dispose)(void *);
typedef int (*Startup)(uintptr_t *, const void *, void *);

static void *gdip;

static int make_icon(int size, void **hicon)
{
	if (!gdip && !(gdip = dlopen("libgdiplus.so.0", RTLD_NOW)) && !(gdip = dlopen("libgdiplus.so", RTLD_NOW))) return 0;
	FromScan0 create = (FromScan0)dlsym(gdip, "GdipCreateBitmapFromScan0");
	ToHicon tohicon = (ToHicon)dlsym(gdip, "GdipCreateHICONFromBitmap");
	Dispose dispose = (Dispose)dlsym(gdip, "GdipDisposeImage");
	if (!create || !tohicon || !dispose) return 0;
	void *bitmap = NULL;
	int status = create(size, size, 0, PixelFormat32bppARGB, NULL, &bitmap);
	if (status == GdiplusNotInitialized)
	{	/* nothing in the process has started GDI+ yet: start it (version 1, other fields zero) and try again */
		struct { uint32_t version; void *callback; int suppressThread, suppressCodecs; } input = { 1, NULL, 0, 0 };
		uintptr_t token;
		Startup startup = (Startup)dlsym(gdip, "GdiplusStartup");
		if (!startup || startup(&token, &input, NULL) != 0) return 0;
		status = create(size, size, 0, PixelFormat32bppARGB, NULL, &bitmap);
	}
	if (status != 0) return 0;
	status = tohicon(bitmap, hicon);
	dispose(bitmap);
	return status == 0 && *hicon;
}

int SHGetFileInfo(const char *path, unsigned attributes, void *info, unsigned infoSize, unsigned flags)
{
	void *hicon = NULL;
	(void)path; (void)attributes;
	if (!info || infoSize < sizeof(void *)) return 0;
	memset(info, 0, infoSize);
	if (!(flags & SHGFI_ICON)) return 1;
	if (!make_icon(flags & SHGFI_SMALLICON ? 16 : 32, &hicon)) return 0;
	memcpy(info, &hicon, sizeof hicon);
	return 1;
}

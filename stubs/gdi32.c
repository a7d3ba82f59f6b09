/*
 * Stand-in for Windows' gdi32.dll, which these machines lack (the host, not this project).
 * Only StretchBlt, the one function the drawing library calls. It does NOT scale: it copies
 * the overlap of the source and destination sizes with libgdiplus's BitBlt, which copies
 * between the handles that Graphics.GetHdc() gives under Mono (a screen copy for the desktop).
 * The drawing assembly's own dllmap (Velvotec.Libraries.Drawing.dll.config) points gdi32.dll here.
 */
#include <dlfcn.h>

typedef int (*BitBltFunction)(void *, int, int, int, int, void *, int, int, unsigned int);

int StretchBlt(void *destination, int destinationX, int destinationY, int destinationWidth, int destinationHeight,
               void *source, int sourceX, int sourceY, int sourceWidth, int sourceHeight, unsigned int operation)
{
    static BitBltFunction bitBlt;
    if (!bitBlt) {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW);
        if (!gdiplus || !(bitBlt = (BitBltFunction)dlsym(gdiplus, "BitBlt")))
            return 0;
    }
    int width = destinationWidth < sourceWidth ? destinationWidth : sourceWidth;
    int height = destinationHeight < sourceHeight ? destinationHeight : sourceHeight;
    return bitBlt(destination, destinationX, destinationY, width, height, source, sourceX, sourceY, operation) == 0;
}

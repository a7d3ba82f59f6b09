/*
 * Stand-in for Windows' user32.dll, which these machines lack (the host, not this project).
 * GetLastInputInfo: the tick of the last keyboard or mouse input, from the X server's idle time
 * (MIT-SCREEN-SAVER, XScreenSaverQueryInfo) on CLOCK_MONOTONIC in milliseconds, the clock of
 * Mono's Environment.TickCount.
 * SendMessage: only WM_SYSCOMMAND with SC_MONITORPOWER is acted on: 2 (off) blanks the X screen
 * through its screen saver (XForceScreenSaver), -1 (on) brings it back; input also brings it back.
 * Blanking is set to "not preferred" first: Xvfb's own blanking changes nothing that is seen, while
 * the server's screen saver window covers the screen in black, as a screenshot shows.
 */
#include <stdint.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

#define WM_SYSCOMMAND 0x0112
#define SC_MONITORPOWER 0xF170

typedef struct { uint32_t size; uint32_t time; } LastInputInfo;

int GetLastInputInfo(LastInputInfo *info)
{
    Display *display = XOpenDisplay(NULL);
    if (!display) return 0;
    XScreenSaverInfo *saver = XScreenSaverAllocInfo();
    int ok = XScreenSaverQueryInfo(display, DefaultRootWindow(display), saver);
    if (ok) {
        struct timespec now;
        clock_gettime(CLOCK_MONOTONIC, &now);
        uint64_t tick = (uint64_t)now.tv_sec * 1000 + now.tv_nsec / 1000000;
        info->time = (uint32_t)(tick - saver->idle);
    }
    XFree(saver);
    XCloseDisplay(display);
    return ok != 0;
}

intptr_t SendMessage(intptr_t window, uint32_t message, intptr_t wParam, intptr_t lParam)
{
    (void)window;
    if (message != WM_SYSCOMMAND || wParam != SC_MONITORPOWER) return 0;
    Display *display = XOpenDisplay(NULL);
    if (!display) return 0;
    int timeout, interval, blanking, exposures;
    XGetScreenSaver(display, &timeout, &interval, &blanking, &exposures);
    XSetScreenSaver(display, timeout, interval, DontPreferBlanking, exposures);
    XForceScreenSaver(display, lParam == 2 ? ScreenSaverActive : ScreenSaverReset);
    XCloseDisplay(display);
    return 0;
}

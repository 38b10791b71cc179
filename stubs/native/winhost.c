/*
 * Stand-in for the Windows system libraries user32.dll and shcore.dll, for the three functions
 * QuaraNor's Helper.cs calls through DllImport (Helper.GetDisplayScale). Built as libwinhost.so
 * (see build.sh) and reached from Mono through dllmap entries in QuaraNor.exe.config.
 *
 * What it does:
 *   GetDesktopWindow()               returns a fixed, non-null stand-in handle for the desktop.
 *   MonitorFromWindow(hwnd, flags)   returns a fixed stand-in handle for "the primary monitor",
 *                                    or NULL when flags is MONITOR_DEFAULTTONULL (0) and hwnd is
 *                                    not the stand-in desktop handle (no window is known here).
 *   GetDpiForMonitor(...)            cannot read a DPI on this host, so it reports failure:
 *                                    returns E_NOTIMPL (0x80004001) and writes 0 (no DPI) to
 *                                    dpiX/dpiY. Helper.GetDisplayScale treats any non-zero HRESULT
 *                                    as "no scaling" and returns 1.0.
 *
 * dllmap lines for QuaraNor.exe.config (inside <configuration>):
 *   <dllmap dll="user32.dll" target="libwinhost.so"/>
 *   <dllmap dll="shcore.dll" target="libwinhost.so"/>
 * Mono finds libwinhost.so when it sits next to QuaraNor.exe (the assembly's folder is searched),
 * or on LD_LIBRARY_PATH.
 */
#include <stdint.h>
#include <stddef.h>

#define WINHOST_EXPORT __attribute__((visibility("default")))

typedef void *HWND;
typedef void *HMONITOR;
typedef int32_t HRESULT;

#define MONITOR_DEFAULTTONULL 0u
#define E_NOTIMPL ((HRESULT)0x80004001u)

static char desktop_window_token;
static char primary_monitor_token;

WINHOST_EXPORT HWND GetDesktopWindow(void)
{
    return (HWND)&desktop_window_token;
}

WINHOST_EXPORT HMONITOR MonitorFromWindow(HWND hwnd, uint32_t dwFlags)
{
    if (dwFlags == MONITOR_DEFAULTTONULL && hwnd != (HWND)&desktop_window_token)
        return NULL;
    return (HMONITOR)&primary_monitor_token;
}

WINHOST_EXPORT HRESULT GetDpiForMonitor(HMONITOR hmonitor, int32_t dpiType, uint32_t *dpiX, uint32_t *dpiY)
{
    (void)hmonitor;
    (void)dpiType;
    if (dpiX) *dpiX = 0;
    if (dpiY) *dpiY = 0;
    return E_NOTIMPL;
}

/*
 * Stand-in for user32.dll on Linux (Mono maps the imports here, see src/App.config): only the
 * functions GarreRia imports, answered from the X server. A window handle is an X window id.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/extensions/scrnsaver.h>
#include <X11/extensions/XRes.h>
#include <iconv.h>
#include <stdint.h>
#include <string.h>
#include <time.h>

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;

static Display *display(void)
{
    static Display *d = NULL;
    if (!d) d = XOpenDisplay(NULL);
    return d;
}

static int ignore_errors(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

/* The process the window names in _NET_WM_PID; else, from the X-Resource extension, the process
 * of the client that made it (Mono's windows name none). */
static long window_pid(Display *d, Window w)
{
    Atom pid_atom = XInternAtom(d, "_NET_WM_PID", True), type;
    int format;
    unsigned long count, after;
    unsigned char *data = NULL;
    long pid = 0, clients = 0, i;
    XResClientIdSpec spec = { w, XRES_CLIENT_ID_PID_MASK };
    XResClientIdValue *values = NULL;
    if (pid_atom != None && XGetWindowProperty(d, w, pid_atom, 0, 1, False, XA_CARDINAL, &type, &format, &count, &after, &data) == Success && data)
    {
        if (count == 1) pid = (long)*(unsigned long *)data;
        XFree(data);
    }
    if (!pid && XResQueryClientIds(d, 1, &spec, &clients, &values) == Success)
    {
        for (i = 0; i < clients && pid <= 0; i++)
            pid = XResGetClientPid(&values[i]);
        XResClientIdsDestroy(clients, values);
    }
    return pid > 0 ? pid : 0;
}

/* The topmost window shown on the screen. */
static Window topmost_window(Display *d)
{
    Window root, parent, *children, top = None;
    unsigned int n;
    XWindowAttributes attributes;
    if (!XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, &n)) return None;
    while (n-- > 0 && top == None)
        if (XGetWindowAttributes(d, children[n], &attributes) && attributes.map_state == IsViewable) top = children[n];
    if (children) XFree(children);
    return top;
}

/* The focused window, or the nearest parent of it that names its process. Where no window has the
 * focus (without a window manager none is given it when the focused one closes), the topmost one,
 * as Windows activates the next window. */
intptr_t GetForegroundWindow(void)
{
    Display *d = display();
    Window focus, root, parent, *children;
    unsigned int n;
    int revert;
    if (!d) return 0;
    XSetErrorHandler(ignore_errors);
    XGetInputFocus(d, &focus, &revert);
    if (focus == None || focus == PointerRoot || focus == DefaultRootWindow(d))
        focus = topmost_window(d);
    while (focus != None && focus != PointerRoot && !window_pid(d, focus))
    {
        if (!XQueryTree(d, focus, &root, &parent, &children, &n)) return 0;
        if (children) XFree(children);
        if (parent == root) break;
        focus = parent;
    }
    return (focus == None || focus == PointerRoot) ? 0 : (intptr_t)focus;
}

uint32_t GetWindowThreadProcessId(intptr_t hwnd, uint32_t *pid)
{
    Display *d = display();
    long p = (d && hwnd) ? window_pid(d, (Window)hwnd) : 0;
    if (pid) *pid = (uint32_t)p;
    return (uint32_t)p;
}

/* Text is UTF-16, as Windows' GetWindowTextW gives it: _NET_WM_NAME, UTF-8 whatever type it is
 * stored as, where the window sets it; else WM_NAME, whose Latin-1 bytes are copied as they are. */
int GetWindowText(intptr_t hwnd, uint16_t *text, int max)
{
    Display *d = display();
    Atom type;
    int format, i = 0;
    unsigned long count, after;
    unsigned char *utf8_name = NULL;
    char *name = NULL;
    if (!d || !hwnd || max <= 0) return 0;
    if (XGetWindowProperty(d, (Window)hwnd, XInternAtom(d, "_NET_WM_NAME", False), 0, max, False, AnyPropertyType, &type, &format, &count, &after, &utf8_name) == Success && utf8_name && format == 8)
    {
        iconv_t to_utf16 = iconv_open("UTF-16LE", "UTF-8");
        char *in = (char *)utf8_name, *out = (char *)text;
        size_t in_left = count, out_left = (size_t)(max - 1) * 2;
        iconv(to_utf16, &in, &in_left, &out, &out_left);
        iconv_close(to_utf16);
        i = (int)((out - (char *)text) / 2);
    }
    else if (XFetchName(d, (Window)hwnd, &name) && name)
    {
        for (; name[i] && i < max - 1; i++) text[i] = (unsigned char)name[i];
        XFree(name);
    }
    if (utf8_name) XFree(utf8_name);
    text[i] = 0;
    return i;
}

int GetWindowRect(intptr_t hwnd, RECT *rect)
{
    Display *d = display();
    XWindowAttributes attributes;
    Window child;
    int x, y;
    if (!d || !hwnd || !XGetWindowAttributes(d, (Window)hwnd, &attributes)) return 0;
    XTranslateCoordinates(d, (Window)hwnd, attributes.root, 0, 0, &x, &y, &child);
    rect->left = x;
    rect->top = y;
    rect->right = x + attributes.width;
    rect->bottom = y + attributes.height;
    return 1;
}

int SetForegroundWindow(intptr_t hwnd)
{
    Display *d = display();
    if (!d || !hwnd) return 0;
    XRaiseWindow(d, (Window)hwnd);
    XSetInputFocus(d, (Window)hwnd, RevertToParent, CurrentTime);
    XFlush(d);
    return 1;
}

/* X has no taskbar window of that name. */
intptr_t FindWindow(const uint16_t *className, const uint16_t *windowName)
{
    (void)className; (void)windowName;
    return 0;
}

/* A hot key would not reach the form's WndProc under Mono, so none is registered. */
int RegisterHotKey(intptr_t hwnd, int id, unsigned int modifiers, unsigned int key)
{
    (void)hwnd; (void)id; (void)modifiers; (void)key;
    return 0;
}

/* The time of the last input, on the clock of GetTickCount: now less the X server's idle time. */
int GetLastInputInfo(LASTINPUTINFO *info)
{
    Display *d = display();
    XScreenSaverInfo *saver;
    struct timespec now;
    if (!d || !(saver = XScreenSaverAllocInfo())) return 0;
    if (!XScreenSaverQueryInfo(d, DefaultRootWindow(d), saver)) { XFree(saver); return 0; }
    clock_gettime(CLOCK_MONOTONIC, &now);
    info->dwTime = (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000 - saver->idle);
    XFree(saver);
    return 1;
}

/* Stand-in for the three user32.dll window functions FuncTestTools calls (FindWindow, GetWindowRect,
 * MoveWindow), on X11: a window handle is the X window id. libX11 is loaded at run time (no headers needed).
 * MessageBoxTimeoutW is not here: Notion.ProductionTools.MessageBoxTimeOut then shows its own form.
 * Built by stubs/env.sh into stubs/run/libuser32.so (Mono finds "user32.dll" there through LD_LIBRARY_PATH). */
#include <dlfcn.h>
#include <pthread.h>
#include <string.h>

typedef unsigned long XID;
typedef struct { int x, y, width, height, border_width, depth; void *visual; XID root; int rest[32]; } XWindowAttributes;
typedef struct { int type; void *display; XID resourceid; unsigned long serial; unsigned char error_code, request_code, minor_code; } XErrorEvent;
typedef int (*XErrorHandler)(void *, XErrorEvent *);

static void *x11, *dpy;
static void *(*pXOpenDisplay)(const char *);
static XID (*pXDefaultRootWindow)(void *);
static int (*pXQueryTree)(void *, XID, XID *, XID *, XID **, unsigned int *);
static int (*pXFetchName)(void *, XID, char **);
static int (*pXFree)(void *);
static int (*pXGetWindowAttributes)(void *, XID, XWindowAttributes *);
static int (*pXTranslateCoordinates)(void *, XID, XID, int, int, int *, int *, XID *);
static int (*pXMoveResizeWindow)(void *, XID, int, int, unsigned int, unsigned int);
static int (*pXSync)(void *, int);
static XErrorHandler (*pXSetErrorHandler)(XErrorHandler);
static XErrorHandler previous;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* errors of our own connection (a window gone while we look) are ignored; others go to the program's handler */
static int on_error(void *d, XErrorEvent *e) { return d == dpy || !previous ? 0 : previous(d, e); }

static int open_x(void)
{
    if (dpy) return 1;
    if (!x11 && !(x11 = dlopen("libX11.so.6", RTLD_NOW))) return 0;
    pXOpenDisplay = dlsym(x11, "XOpenDisplay");
    pXDefaultRootWindow = dlsym(x11, "XDefaultRootWindow");
    pXQueryTree = dlsym(x11, "XQueryTree");
    pXFetchName = dlsym(x11, "XFetchName");
    pXFree = dlsym(x11, "XFree");
    pXGetWindowAttributes = dlsym(x11, "XGetWindowAttributes");
    pXTranslateCoordinates = dlsym(x11, "XTranslateCoordinates");
    pXMoveResizeWindow = dlsym(x11, "XMoveResizeWindow");
    pXSync = dlsym(x11, "XSync");
    pXSetErrorHandler = dlsym(x11, "XSetErrorHandler");
    if (!(dpy = pXOpenDisplay(NULL))) return 0;
    previous = pXSetErrorHandler(on_error);
    return 1;
}

static XID find(XID w, const char *title)
{
    char *name = NULL;
    if (pXFetchName(dpy, w, &name) && name) {
        int same = strcmp(name, title) == 0;
        pXFree(name);
        if (same) return w;
    }
    XID root, parent, *children = NULL, found = 0;
    unsigned int n = 0;
    if (!pXQueryTree(dpy, w, &root, &parent, &children, &n)) return 0;
    for (unsigned int i = n; i-- > 0 && !found;)   /* top of the stacking order first */
        found = find(children[i], title);
    if (children) pXFree(children);
    return found;
}

/* HWND FindWindow(LPCSTR class (ignored), LPCSTR title): the first X window named title, else 0 */
void *FindWindow(void *classname, const char *title)
{
    XID w = 0;
    (void)classname;
    pthread_mutex_lock(&lock);
    if (title && open_x()) w = find(pXDefaultRootWindow(dpy), title);
    pthread_mutex_unlock(&lock);
    return (void *)w;
}

/* BOOL GetWindowRect(HWND, RECT* {left, top, right, bottom}) in screen coordinates */
int GetWindowRect(void *hwnd, int *rect)
{
    XWindowAttributes a;
    XID child;
    int x, y, ok = 0;
    pthread_mutex_lock(&lock);
    if (open_x() && pXGetWindowAttributes(dpy, (XID)hwnd, &a)
        && pXTranslateCoordinates(dpy, (XID)hwnd, a.root, 0, 0, &x, &y, &child)) {
        rect[0] = x; rect[1] = y; rect[2] = x + a.width; rect[3] = y + a.height;
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* BOOL MoveWindow(HWND, x, y, width, height, repaint) */
int MoveWindow(void *hwnd, int x, int y, int width, int height, int repaint)
{
    int ok = 0;
    (void)repaint;
    pthread_mutex_lock(&lock);
    if (open_x() && width > 0 && height > 0) {
        pXMoveResizeWindow(dpy, (XID)hwnd, x, y, (unsigned)width, (unsigned)height);
        pXSync(dpy, 0);
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

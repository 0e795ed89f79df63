/*
 * Stand-in for the modem lines of a real serial port (USB CDC-ACM module) on a pseudo-terminal.
 * Mono's SerialPort sets DTR/RTS when it opens a port; a pseudo-terminal has no modem lines and answers
 * those ioctls with an error, so Open() fails. Loaded with LD_PRELOAD, this library answers
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC on a pseudo-terminal itself (keeping the line bits per descriptor)
 * and passes every other ioctl, and every other file, to libc.
 * Built by stubs/start:  gcc -shared -fPIC -O2 -o <runtime>/libptyioctl.so stubs/ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

#define MAX_FD 1024

static int lines[MAX_FD];   /* modem line bits per descriptor; 0 = not yet set */

/* pseudo-terminal slaves have majors 136..143 (Unix98 pty) */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    return major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && fd >= 0 && fd < MAX_FD && is_pty(fd)) {
        int *bits = (int *)arg;
        if (lines[fd] == 0)
            lines[fd] = TIOCM_LE | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;   /* module present */
        switch (request) {
        case TIOCMGET: *bits = lines[fd]; break;
        case TIOCMSET: lines[fd] = *bits | TIOCM_LE; break;
        case TIOCMBIS: lines[fd] |= *bits; break;
        case TIOCMBIC: lines[fd] = (lines[fd] & ~*bits) | TIOCM_LE; break;
        }
        return 0;
    }
    return real_ioctl(fd, request, arg);
}

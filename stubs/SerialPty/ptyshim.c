/*
 * Serial-port stand-in for pseudo-terminals (LD_PRELOAD library).
 * Mono's SerialPort.Open sets the modem-control lines (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC), which a pty
 * refuses with ENOTTY. This library lets those four ioctls succeed on a terminal that refuses them, so a
 * socat pty pair linked as /dev/ttyUSB9x can stand in for a serial cable to a device.
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl      Use: LD_PRELOAD=/path/libptyshim.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        saved = errno;
        if ((saved == ENOTTY || saved == EINVAL) && isatty(fd)) {
            if (request == TIOCMGET && arg)
                *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
            return 0;
        }
        errno = saved;
    }
    return rc;
}

/*
 * Stand-in helper for running the program against the matrix switcher stand-in
 * (stubs/matrix_device.py) under Mono; not a model of real hardware.
 *
 * LD_PRELOAD library: Mono's SerialPort.Open sets the modem lines with the ioctls
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pseudo-terminal refuses with ENOTTY.
 * When the real ioctl fails that way for one of those four, this wrapper returns 0
 * (TIOCMGET reports DTR, RTS, CTS, DSR and CD set). Every other call passes through.
 *
 * Build: gcc -shared -fPIC -O2 -o stubs/modemlines/libmodemlines.so stubs/modemlines/modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    if (!real_ioctl) {
        errno = ENOSYS;
        return -1;
    }

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET ||
         request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return rc;
}

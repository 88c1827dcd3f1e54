/*
 * pty_shim.c - an LD_PRELOAD shim for the device stand-in's serial lines; it is not part of
 * MimeNex and not a device.
 *
 * Mono's System.IO.Ports.SerialPort reads and sets the modem lines (DTR, RTS, CTS, DSR, CD)
 * with ioctl TIOCMGET / TIOCMSET / TIOCMBIS / TIOCMBIC. A pseudo terminal (the socat pty pairs
 * made by stubs/devices) has no modem lines, so those calls fail with ENOTTY ("Inappropriate
 * ioctl for device") and SerialPort.Open throws. This shim lets those four requests succeed on
 * any terminal: it remembers DTR/RTS per descriptor and reports CTS, DSR and CD as set. Every
 * other ioctl, and these four on a real serial port that supports them, go to the real ioctl.
 *
 * Build: gcc -shared -fPIC -O2 -o pty_shim.so pty_shim.c -ldl
 * Use:   LD_PRELOAD=/path/pty_shim.so mono MimeNex.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

#define MAX_FDS 4096
static int modem_bits[MAX_FDS]; /* DTR/RTS as last set, per descriptor */

static ioctl_fn real_ioctl_fn(void)
{
    static ioctl_fn fn;
    if (!fn)
        fn = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    return fn;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    int rc = real_ioctl_fn()(fd, request, arg);
    if (rc != -1 || (errno != ENOTTY && errno != EINVAL) || !isatty(fd))
        return rc;

    int *bits = (int *)arg;
    int slot = (fd >= 0 && fd < MAX_FDS) ? fd : 0;
    switch (request) {
    case TIOCMGET:
        if (!bits) { errno = EFAULT; return -1; }
        *bits = (modem_bits[slot] & (TIOCM_DTR | TIOCM_RTS)) | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        errno = 0;
        return 0;
    case TIOCMSET:
        if (!bits) { errno = EFAULT; return -1; }
        modem_bits[slot] = *bits;
        errno = 0;
        return 0;
    case TIOCMBIS:
        if (!bits) { errno = EFAULT; return -1; }
        modem_bits[slot] |= *bits;
        errno = 0;
        return 0;
    case TIOCMBIC:
        if (!bits) { errno = EFAULT; return -1; }
        modem_bits[slot] &= ~*bits;
        errno = 0;
        return 0;
    default:
        return rc;
    }
}

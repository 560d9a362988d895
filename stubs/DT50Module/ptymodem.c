/* Stand-in for the modem-control lines (DTR, RTS, CTS, DSR, CD) of a serial port, loaded with
 * LD_PRELOAD into the program that opens the gateway module stand-in's pseudo-terminal.
 * Mono's SerialPort sets DTR and RTS when it opens a port; a pseudo-terminal has no modem lines
 * and answers those ioctls with ENOTTY, so the open fails. Here they succeed instead, and every
 * line reads as on. All other ioctls go through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return result;
}

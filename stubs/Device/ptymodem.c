/* Stand-in for the line hardware of a real serial port, for the pseudo-terminal that links a
 * program to the stand-in device (stubs/Device, made by socat).
 * Mono's System.IO.Ports.SerialPort sets DTR/RTS and parity when it opens a port; a pty refuses
 * the modem-control ioctls and drops the parity bit, which glibc's tcsetattr then reports as
 * EINVAL, so Open fails. Preloaded into mono (LD_PRELOAD), this answers those requests as a
 * real port would. Every other call goes to the real function unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return rc;
}

int tcsetattr(int fd, int action, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    int rc;
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = real_tcsetattr(fd, action, t);
    /* The settings are applied; only the parity bit a pty cannot keep differs. */
    if (rc == -1 && errno == EINVAL)
        return 0;
    return rc;
}

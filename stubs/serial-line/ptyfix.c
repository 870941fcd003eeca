/* Stand-in for the RS-485 adapter's serial device: an LD_PRELOAD library that lets Mono's
 * SerialPort open a pseudo-terminal. On a pty the modem-line ioctls (TIOCMBIS/TIOCMBIC/TIOCMGET/
 * TIOCMSET) answer ENOTTY, and glibc 2.36's tcsetattr answers EINVAL when the pty drops the parity
 * bit; exactly those two failures are turned into success (TIOCMGET gives 0 bits). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int actions, const struct termios *term)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr)
        real_tcsetattr = dlsym(RTLD_NEXT, "tcsetattr");
    int result = real_tcsetattr(fd, actions, term);
    if (result == -1 && errno == EINVAL)
        return 0;
    return result;
}

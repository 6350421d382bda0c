/* Stand-in for the modem lines of a serial port, loaded with LD_PRELOAD (not part of PCMaster).
   Mono's SerialPort reads and sets the modem lines (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) when it
   opens a port; a pseudo-terminal such as socat's pty pair has none and answers ENOTTY, so the open
   fails. When the real ioctl fails that way, these four succeed on a line state kept here. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int saved = errno;
    int rc = real_ioctl(fd, request, arg);
    if (rc != -1 || errno != ENOTTY)
        return rc;
    switch (request) {
    case TIOCMGET: *(int *)arg = lines; break;
    case TIOCMSET: lines = *(int *)arg; break;
    case TIOCMBIS: lines |= *(int *)arg; break;
    case TIOCMBIC: lines &= ~*(int *)arg; break;
    default: return rc;
    }
    errno = saved;
    return 0;
}

/*
 * Part of the sensor stand-in, not of the terminal. Preloaded (LD_PRELOAD) into Mono so that
 * SerialPort can open a pseudo-terminal: Mono asks for the modem lines (DTR/RTS) with
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pseudo-terminal answers with ENOTTY. Those four
 * calls are made to succeed (no lines set). A pseudo-terminal also drops the parity bit (PARENB)
 * that it is given, and the C library then refuses the setting; the bit is kept here per file
 * descriptor and shown again when the settings are read, as a serial line would. Every other call
 * goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

#define MAX_FD 1024

static char parityBit[MAX_FD];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*realIoctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int rc;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (realIoctl == NULL)
        realIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = realIoctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg != NULL)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}

int close(int fd)
{
    static int (*realClose)(int);

    if (realClose == NULL)
        realClose = (int (*)(int))dlsym(RTLD_NEXT, "close");
    if (fd >= 0 && fd < MAX_FD)
        parityBit[fd] = 0;
    return realClose(fd);
}

int tcsetattr(int fd, int actions, const struct termios *termios)
{
    static int (*realTcsetattr)(int, int, const struct termios *);
    struct termios held;
    int rc;

    if (realTcsetattr == NULL)
        realTcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = realTcsetattr(fd, actions, termios);
    // Refused only for the parity bit that the pseudo-terminal dropped: taken as set.
    if (rc == -1 && errno == EINVAL && (termios->c_cflag & PARENB) && tcgetattr(fd, &held) == 0
        && (held.c_cflag | PARENB) == termios->c_cflag)
        rc = 0;
    if (rc == 0 && fd >= 0 && fd < MAX_FD)
        parityBit[fd] = (termios->c_cflag & PARENB) != 0;
    return rc;
}

int tcgetattr(int fd, struct termios *termios)
{
    static int (*realTcgetattr)(int, struct termios *);
    int rc;

    if (realTcgetattr == NULL)
        realTcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    rc = realTcgetattr(fd, termios);
    if (rc == 0 && fd >= 0 && fd < MAX_FD && parityBit[fd])
        termios->c_cflag |= PARENB;
    return rc;
}

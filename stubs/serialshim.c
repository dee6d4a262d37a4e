/*
 * Stand-in for the serial adapter: an LD_PRELOAD library that lets Mono's SerialPort open a
 * pseudo-terminal (stubs/device.py). Load it only when running against the stand-in:
 *   gcc -shared -fPIC -o stubs/libserialshim.so stubs/serialshim.c -ldl
 *   LD_PRELOAD=$PWD/stubs/libserialshim.so mono ...
 * A pty drops PARENB, so glibc's tcsetattr, which reads the settings back, fails with EINVAL;
 * here the settings are set without the read-back. A pty has no modem lines, so TIOCMGET and
 * TIOCMSET fail with ENOTTY; here they succeed when the real call fails.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>

struct kernel_termios {
    unsigned int c_iflag, c_oflag, c_cflag, c_lflag;
    unsigned char c_line;
    unsigned char c_cc[19];
};

int tcsetattr(int fd, int optional_actions, const struct termios *t)
{
    struct kernel_termios k;
    unsigned long cmd;
    int (*real_ioctl)(int, unsigned long, ...) = dlsym(RTLD_NEXT, "ioctl");

    switch (optional_actions) {
    case TCSANOW: cmd = TCSETS; break;
    case TCSADRAIN: cmd = TCSETSW; break;
    case TCSAFLUSH: cmd = TCSETSF; break;
    default: errno = EINVAL; return -1;
    }
    k.c_iflag = t->c_iflag;
    k.c_oflag = t->c_oflag;
    k.c_cflag = t->c_cflag;
    k.c_lflag = t->c_lflag;
    k.c_line = t->c_line;
    memcpy(k.c_cc, t->c_cc, sizeof k.c_cc);
    return real_ioctl(fd, cmd, &k);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    if (!real_ioctl) real_ioctl = dlsym(RTLD_NEXT, "ioctl");
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    r = real_ioctl(fd, request, arg);
    if (r == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    }
    return r;
}

/*
 * Stand-in for a serial port's modem lines (DTR, RTS, CTS...), which a pseudo-terminal has not.
 * Preloaded into Mono (LD_PRELOAD) so that SerialPort.Open succeeds on a pseudo-terminal:
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC that fail with ENOTTY succeed instead, TIOCMGET reporting
 * no lines. Every other request goes to the real ioctl unchanged.
 */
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
			*(int *)arg = 0;
		result = 0;
	}
	return result;
}

/* Part of the CipherLAB cradle stand-in (see Program.cs): lets Mono's System.IO.Ports.SerialPort open a
 * pseudo-terminal. A pty has no modem lines, so the kernel answers the modem-line ioctls (TIOCMGET/TIOCMSET/
 * TIOCMBIS/TIOCMBIC) with ENOTTY and Mono's Open() and RtsEnable/DtrEnable throw. Preloaded into the program
 * (LD_PRELOAD), this makes exactly those failed calls succeed as if the lines were all low; nothing else changes.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, request, arg);
	if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
	{
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}

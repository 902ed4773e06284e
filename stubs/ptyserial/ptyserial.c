/* Stand-in for the modem-control lines of a real serial port, for the serial printers that the
   program reaches through System.IO.Ports.SerialPort.  On Linux a printer is a socat
   pseudo-terminal, and a pseudo-terminal has no DTR/RTS lines: Mono's SerialPort.Open() sets
   them (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC), the pseudo-terminal refuses with "Inappropriate
   ioctl for device" and the port never opens.  Loaded with LD_PRELOAD (scripts/start.sh and
   scripts/test.sh), this wraps ioctl: those four requests, when the device refuses them, succeed
   as on a port whose lines are all low; every other call, and every device that has the lines,
   is left to the C library. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*gercekIoctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int sonuc;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!gercekIoctl)
		gercekIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	sonuc = gercekIoctl(fd, request, arg);
	if (sonuc == -1 && (errno == ENOTTY || errno == EINVAL) &&
	    (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET && arg)
			*(int *)arg = 0;
		return 0;
	}
	return sonuc;
}

/* Stand-in for the modem-control lines (DTR, RTS) of a serial port, for the devices the program
   reaches through System.IO.Ports.SerialPort: on Linux they are socat pseudo-terminals, which have
   no such lines. Mono's SerialPort.Open() sets them with ioctl (TIOCMGET, TIOCMSET, TIOCMBIS,
   TIOCMBIC); a pseudo-terminal refuses with "Inappropriate ioctl for device" and the port does not
   open. Loaded with LD_PRELOAD by scripts/start.sh and scripts/test.sh, this ioctl lets those four
   requests succeed, as on a port whose lines are all low, when the device refuses them; every other
   call goes to the C library unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long istek, ...)
{
	static int (*gercek)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int sonuc;

	va_start(ap, istek);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!gercek)
		gercek = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	sonuc = gercek(fd, istek, arg);
	if (sonuc == -1 && errno == ENOTTY &&
	    (istek == TIOCMGET || istek == TIOCMSET || istek == TIOCMBIS || istek == TIOCMBIC)) {
		if (istek == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return sonuc;
}

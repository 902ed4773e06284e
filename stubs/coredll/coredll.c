/* Stand-in for the Windows CE system library coredll.dll: the calls TorbeLix and CalibCs import
   (named mutex, sound, device id, serial file handles), done with POSIX calls so the program runs
   on Linux under Mono.  A serial port name ("COM1:", or a path such as a socat pseudo-terminal)
   is opened as a file; the port settings calls accept what they are given. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <unistd.h>

#define ERROR_ALREADY_EXISTS 183
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NOT_SUPPORTED 50
#define IOCTL_HAL_GET_DEVICEID 0x01010054

/* A named mutex is an exclusive lock on a file in the temporary folder; the lock goes with
   the process, so a copy that ends, however it ends, frees the name. */
intptr_t CreateMutex(void *attributes, int initialOwner, const char *name)
{
	char path[512];
	const char *tmp = getenv("TMPDIR");
	int fd;
	snprintf(path, sizeof path, "%s/coredll-mutex-%s", tmp && *tmp ? tmp : "/tmp", name ? name : "");
	fd = open(path, O_RDWR | O_CREAT, 0666);
	if (fd < 0)
		return 0;
	if (flock(fd, LOCK_EX | LOCK_NB) != 0) {
		errno = ERROR_ALREADY_EXISTS;
		return fd + 1;
	}
	errno = 0;
	return fd + 1;
}

int ReleaseMutex(intptr_t handle)
{
	return handle > 0 && flock((int)handle - 1, LOCK_UN) == 0;
}

/* No sound device: the sound counts as played. */
int PlaySound(const char *sound, int module, int flags)
{
	return 1;
}

/* IOCTL_HAL_GET_DEVICEID: a DEVICE_ID block (five int32: size, preset id offset and length,
   platform id offset and length) whose preset id is this machine's id. */
int KernelIoControl(int code, void *in, int inSize, unsigned char *out, int outSize, int *returned)
{
	unsigned char id[16] = {0};
	static const char platform[] = "LINUX";
	char hex[64] = {0};
	int32_t header[5];
	int i, need = 20 + 16 + (int)strlen(platform);
	FILE *f;

	if (code != IOCTL_HAL_GET_DEVICEID) {
		errno = ERROR_NOT_SUPPORTED;
		return 0;
	}
	if (outSize < need) {
		if (out && outSize >= 4)
			memcpy(out, &need, 4);
		errno = ERROR_INSUFFICIENT_BUFFER;
		return 0;
	}
	f = fopen("/etc/machine-id", "r");
	if (f) {
		if (fgets(hex, sizeof hex, f))
			for (i = 0; i < 16 && hex[2 * i] && hex[2 * i + 1]; i++)
				sscanf(hex + 2 * i, "%2hhx", &id[i]);
		fclose(f);
	}
	header[0] = need;
	header[1] = 20;
	header[2] = 16;
	header[3] = 36;
	header[4] = (int32_t)strlen(platform);
	memcpy(out, header, 20);
	memcpy(out + 20, id, 16);
	memcpy(out + 36, platform, strlen(platform));
	if (returned)
		*returned = need;
	errno = 0;
	return 1;
}

intptr_t CreateFile(const char *name, unsigned access, unsigned share, void *security,
	unsigned disposition, unsigned flags, void *templateFile)
{
	char path[512];
	size_t n;
	int fd;
	snprintf(path, sizeof path, "%s", name ? name : "");
	n = strlen(path);
	if (n && path[n - 1] == ':')
		path[n - 1] = 0;
	fd = open(path, O_RDWR | O_NOCTTY);
	return fd < 0 ? -1 : fd;
}

int CloseHandle(intptr_t handle) { return close((int)handle) == 0; }

int WriteFile(intptr_t handle, const unsigned char *buffer, unsigned count, unsigned *written, void *overlapped)
{
	ssize_t n = write((int)handle, buffer, count);
	if (written)
		*written = n < 0 ? 0 : (unsigned)n;
	return n >= 0;
}

int ReadFile(intptr_t handle, unsigned char *buffer, unsigned count, unsigned *read_, void *overlapped)
{
	ssize_t n = read((int)handle, buffer, count);
	if (read_)
		*read_ = n < 0 ? 0 : (unsigned)n;
	return n >= 0;
}

static int accepted(intptr_t handle) { return handle >= 0; }

int GetCommState(intptr_t h, void *dcb) { return accepted(h); }
int SetCommState(intptr_t h, void *dcb) { return accepted(h); }
int GetCommTimeouts(intptr_t h, void *t) { return accepted(h); }
int SetCommTimeouts(intptr_t h, void *t) { return accepted(h); }
int SetCommMask(intptr_t h, unsigned mask) { return accepted(h); }
int GetCommMask(intptr_t h, unsigned *mask) { if (mask) *mask = 0; return accepted(h); }
int WaitCommEvent(intptr_t h, unsigned *mask, void *o) { if (mask) *mask = 0; return accepted(h); }
int EscapeCommFunction(intptr_t h, unsigned f) { return accepted(h); }
int ClearCommBreak(intptr_t h) { return accepted(h); }
int SetCommBreak(intptr_t h) { return accepted(h); }
int ClearCommError(intptr_t h, unsigned *errors, void *stat) { if (errors) *errors = 0; return accepted(h); }
int GetCommProperties(intptr_t h, void *p) { return accepted(h); }
int GetCommModemStatus(intptr_t h, unsigned *s) { if (s) *s = 0; return accepted(h); }

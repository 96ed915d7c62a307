/* Stand-in for WinINet (wininet.dll), which Mono does not have: built as libwininet.so, which Mono loads for
   "wininet.dll". Only the calls the program makes: the connection check answers from this machine's network
   interfaces (an interface up and running besides the loopback one means a LAN connection), and the Internet
   Explorer cookie store, which does not exist here, holds no cookies. */
#include <errno.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02
#define INTERNET_CONNECTION_OFFLINE 0x20
#define ERROR_NO_MORE_ITEMS 259

int InternetAttemptConnect(unsigned int reserved)
{
	return 0;
}

int InternetGetConnectedState(int *flags, int reserved)
{
	struct ifaddrs *list, *entry;
	int connected = 0;
	if (getifaddrs(&list) == 0) {
		for (entry = list; entry != NULL; entry = entry->ifa_next)
			if ((entry->ifa_flags & (IFF_UP | IFF_RUNNING)) == (IFF_UP | IFF_RUNNING) && !(entry->ifa_flags & IFF_LOOPBACK))
				connected = 1;
		freeifaddrs(list);
	}
	*flags = connected ? INTERNET_CONNECTION_LAN : INTERNET_CONNECTION_OFFLINE;
	return connected;
}

int InternetGetCookie(const void *url, const void *name, void *data, int *size)
{
	*size = 0;
	errno = ERROR_NO_MORE_ITEMS;
	return 0;
}

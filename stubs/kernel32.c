/*
 * Stand-in for the two kernel32.dll calls that Debian's Mono lacks: CreateMutex and CloseHandle,
 * used by the launcher's Play button. Mono maps kernel32.dll to its own process (see
 * /etc/mono/config), so this library is preloaded (LD_PRELOAD) into the Mono process for the
 * lookup to find it.
 * A named POSIX semaphore stands for the named mutex: an existing one is opened, else created.
 * Built with: gcc -shared -fPIC -o libkernel32.so kernel32.c
 */
#include <fcntl.h>
#include <limits.h>
#include <semaphore.h>
#include <stdio.h>

void *CreateMutex(void *lpMutexAttributes, int bInitialOwner, const char *lpName)
{
    char name[NAME_MAX];
    sem_t *sem;

    (void)lpMutexAttributes;
    snprintf(name, sizeof name, "/%s", lpName ? lpName : "");
    sem = sem_open(name, O_CREAT, 0600, bInitialOwner ? 0 : 1);
    return sem == SEM_FAILED ? NULL : sem;
}

int CloseHandle(void *hObject)
{
    return sem_close(hObject) == 0;
}

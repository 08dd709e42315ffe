/* Stand-in for MSVCP80.dll, the C++ runtime of the program's Windows build: the members that the
 * program calls (the _Lockit lock, the stream buffer's mutex, ios_base::clear, the string's range
 * and length errors) and the standard output stream cout. The stream is made at load time in low
 * memory, in the 32-bit layout that the program reads: state at +4, exception mask at +8, flags at
 * +12, width at +20, buffer at +40, tie at +44, fill at +48. Its buffer holds at +0 the address of
 * a table of functions (put, write, sync) that write to stdout, and at +4 the address of its
 * mutex. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

void *new(unsigned int size);

#define LOW(pointer) ((void *)(uintptr_t)*(unsigned int *)(pointer))

static pthread_mutex_t lockit = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

void *cout;

void *LockitConstruct(void *self, int kind)
{
    pthread_mutex_lock(&lockit);
    return self;
}

void LockitDestroy(void *self)
{
    pthread_mutex_unlock(&lockit);
}

void MutexLock(void *mutex)
{
    pthread_mutex_lock(LOW(mutex));
}

void MutexUnlock(void *mutex)
{
    pthread_mutex_unlock(LOW(mutex));
}

void IosBaseClear(void *self, int state, _Bool reraise)
{
    *(int *)((char *)self + 4) = state;
    if ((state & *(int *)((char *)self + 8)) != 0) {
        fputs("ios_base::failure: stream error\n", stderr);
        abort();
    }
}

void StringXran(void *self)
{
    fputs("invalid string position\n", stderr);
    abort();
}

void StringXlen(void *self)
{
    fputs("string too long\n", stderr);
    abort();
}

static int put_stdout(void *buffer, int c)
{
    return putchar(c);
}

static int write_stdout(void *buffer, const char *text, int count)
{
    return (int)fwrite(text, 1, count, stdout);
}

static int sync_stdout(void *buffer)
{
    return fflush(stdout) == 0 ? 0 : -1;
}

__attribute__((constructor)) static void make_cout(void)
{
    char *stream = new(64);
    char *buffer = new(8);
    void **table = new(3 * sizeof(void *));
    pthread_mutex_t *mutex = new(sizeof(pthread_mutex_t));
    pthread_mutex_init(mutex, NULL);
    table[0] = (void *)put_stdout;
    table[1] = (void *)write_stdout;
    table[2] = (void *)sync_stdout;
    *(unsigned int *)buffer = (unsigned int)(uintptr_t)table;
    *(unsigned int *)(buffer + 4) = (unsigned int)(uintptr_t)mutex;
    memset(stream, 0, 64);
    *(unsigned int *)(stream + 40) = (unsigned int)(uintptr_t)buffer;
    stream[48] = ' ';
    cout = stream;
}

/* Stand-in for MSVCR80.dll, the C runtime of the program's Windows build. It defines only what
 * libc lacks: operator new and delete, which hand out memory from one region mapped below 2 GiB
 * (the program keeps pointers in 32-bit slots), and stricmp. Everything else the program calls
 * here (strcpy, fopen, fread, exit, ...) is found in libc, which this library is linked with. */
#define _GNU_SOURCE
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <sys/mman.h>

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

#define REGION_SIZE 0x10000000u

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char *next;
static char *end;
/* Freed blocks by size class: class c holds blocks of 32 << c bytes, header included. */
static void *freed[32];

/* Maps the region at the first free low address. */
static int map_region(void)
{
    uintptr_t address;
    void *region;
    for (address = 0x10000000u; address < 0x70000000u; address += REGION_SIZE) {
        region = mmap((void *)address, REGION_SIZE, PROT_READ | PROT_WRITE,
                      MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
        if (region == (void *)address) {
            next = region;
            end = next + REGION_SIZE;
            return 1;
        }
        if (region != MAP_FAILED)
            munmap(region, REGION_SIZE);
    }
    return 0;
}

/* Each block starts with a 16-byte header holding its size class. */
void *new(unsigned int size)
{
    unsigned int c = 0;
    char *block = NULL;
    while (((uint64_t)32 << c) < (uint64_t)size + 16)
        c++;
    pthread_mutex_lock(&lock);
    if (freed[c] != NULL) {
        block = freed[c];
        freed[c] = *(void **)block;
    } else if ((next != NULL || map_region()) && (size_t)(end - next) >= ((size_t)32 << c)) {
        block = next;
        next += (size_t)32 << c;
    }
    pthread_mutex_unlock(&lock);
    if (block == NULL)
        abort();
    *(unsigned int *)block = c;
    return block + 16;
}

void delete(void *pointer)
{
    char *block;
    unsigned int c;
    if (pointer == NULL)
        return;
    block = (char *)pointer - 16;
    c = *(unsigned int *)block;
    pthread_mutex_lock(&lock);
    *(void **)block = freed[c];
    freed[c] = block;
    pthread_mutex_unlock(&lock);
}

int stricmp(const char *left, const char *right)
{
    int difference;
    for (;; left++, right++) {
        difference = tolower((unsigned char)*left) - tolower((unsigned char)*right);
        if (difference != 0 || *left == '\0')
            return difference;
    }
}

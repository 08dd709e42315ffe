/* Stand-in for kernel32.dll: the file search (FindFirstFileA, FindNextFileA, FindClose) over
 * opendir, readdir and fnmatch, and GetFileAttributesA over stat. The search folder is the
 * pattern's part up to its last '/' or '\', or "." when it has none. Handles are small numbers,
 * since the program keeps them in 32-bit slots; -1 (INVALID_HANDLE_VALUE) when nothing matches. */
#include <dirent.h>
#include <fnmatch.h>
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

#define SEARCHES 64

/* WIN32_FIND_DATAA: the attributes at offset 0, the name at offset 44. */
struct find_data {
    unsigned int attributes;
    char times_and_sizes[40];
    char name[260];
    char alternate_name[14];
    char padding[2];
};

struct search {
    DIR *dir;
    char folder[PATH_MAX];
    char pattern[PATH_MAX];
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct search searches[SEARCHES];

unsigned int GetFileAttributesA(const char *path)
{
    struct stat status;
    if (stat(path, &status) != 0)
        return 0xFFFFFFFFu;
    return S_ISDIR(status.st_mode) ? 0x10 : 0x80;
}

/* Reads on to the next name that matches the search's pattern. */
static int find_next(struct search *search, struct find_data *data)
{
    struct dirent *entry;
    char path[PATH_MAX * 2];
    while ((entry = readdir(search->dir)) != NULL) {
        if (fnmatch(search->pattern, entry->d_name, 0) == 0) {
            snprintf(path, sizeof path, "%s/%s", search->folder, entry->d_name);
            memset(data, 0, sizeof *data);
            data->attributes = GetFileAttributesA(path) == 0x10 ? 0x10 : 0x80;
            snprintf(data->name, sizeof data->name, "%s", entry->d_name);
            return 1;
        }
    }
    return 0;
}

int FindClose(void *handle)
{
    struct search *search = &searches[(intptr_t)handle - 1];
    closedir(search->dir);
    pthread_mutex_lock(&lock);
    search->dir = NULL;
    pthread_mutex_unlock(&lock);
    return 1;
}

int FindNextFileA(void *handle, struct find_data *data)
{
    return find_next(&searches[(intptr_t)handle - 1], data);
}

void *FindFirstFileA(const char *pattern, struct find_data *data)
{
    const char *name = pattern;
    const char *scan;
    struct search *search = NULL;
    DIR *dir;
    int i;
    char *c;
    for (scan = pattern; *scan != '\0'; scan++)
        if (*scan == '/' || *scan == '\\')
            name = scan + 1;
    pthread_mutex_lock(&lock);
    for (i = 0; i < SEARCHES && search == NULL; i++)
        if (searches[i].dir == NULL)
            search = &searches[i];
    if (search != NULL) {
        if (name == pattern)
            strcpy(search->folder, ".");
        else
            snprintf(search->folder, sizeof search->folder, "%.*s", (int)(name - pattern), pattern);
        for (c = search->folder; *c != '\0'; c++)
            if (*c == '\\')
                *c = '/';
        snprintf(search->pattern, sizeof search->pattern, "%s", name);
        dir = opendir(search->folder);
        search->dir = dir;
    }
    pthread_mutex_unlock(&lock);
    if (search == NULL || dir == NULL)
        return (void *)-1;
    if (!find_next(search, data)) {
        FindClose((void *)(intptr_t)(search - searches + 1));
        return (void *)-1;
    }
    return (void *)(intptr_t)(search - searches + 1);
}

/* Stand-in for the Windows shell's "print" verb. Mono 6.8 runs Process.Start with UseShellExecute
 * on a document by executing the document itself: it checks access(X_OK), which fails for a .txt
 * ("Access denied"), and would then execve it. Preloaded with LD_PRELOAD, this library answers that
 * check for a *.txt and turns its execve into a run of the printer script (PRINTER, set when built)
 * with the document as its argument. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <unistd.h>

static int is_document(const char *path)
{
    size_t n = path ? strlen(path) : 0;
    return n > 4 && strcmp(path + n - 4, ".txt") == 0;
}

int access(const char *path, int mode)
{
    static int (*real_access)(const char *, int);
    if ((mode & X_OK) && is_document(path))
        return 0;
    if (!real_access)
        real_access = dlsym(RTLD_NEXT, "access");
    return real_access(path, mode);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    static int (*real_execve)(const char *, char *const[], char *const[]);
    if (!real_execve)
        real_execve = dlsym(RTLD_NEXT, "execve");
    if (is_document(path))
    {
        char *const print[] = { PRINTER, (char *)path, NULL };
        return real_execve(PRINTER, print, envp);
    }
    return real_execve(path, argv, envp);
}

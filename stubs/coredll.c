/* Stand-in for the device's coredll.dll: GetModuleFileName only. The running .exe is, under
   Mono, the first argument of /proc/self/cmdline that ends in ".exe". */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int GetModuleFileName(void *module, uint16_t *fileName, int size)
{
    char args[4096], path[4096];
    FILE *f = fopen("/proc/self/cmdline", "rb");
    size_t n = f ? fread(args, 1, sizeof args - 1, f) : 0;
    if (f)
        fclose(f);
    args[n] = 0;
    for (char *arg = args; arg < args + n; arg += strlen(arg) + 1) {
        size_t len = strlen(arg);
        if (len > 4 && strcmp(arg + len - 4, ".exe") == 0 && realpath(arg, path)) {
            int i;
            for (i = 0; path[i] && i < size - 1; i++)
                fileName[i] = (unsigned char)path[i];
            fileName[i] = 0;
            return i;
        }
    }
    return 0;
}

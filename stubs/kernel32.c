/* STAND-IN for kernel32's loader (LoadLibraryA, GetProcAddress, FreeLibrary), which this machine
 * lacks. Built by stubs/build as kernel32.dll beside prinonia.exe, where Mono's DllImport finds it.
 * It hands on to dlopen, dlsym and dlclose. As Windows looks in the program's folder first, a bare
 * name such as "gTALogger.dll" is looked for in this library's own folder. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

void *LoadLibraryA(const char *name)
{
    Dl_info self;
    if (strchr(name, '/') == NULL && dladdr((void *)LoadLibraryA, &self) && self.dli_fname) {
        char path[4096];
        const char *slash = strrchr(self.dli_fname, '/');
        int dirlen = slash ? (int)(slash - self.dli_fname) : 1;
        snprintf(path, sizeof path, "%.*s/%s", dirlen, slash ? self.dli_fname : ".", name);
        void *module = dlopen(path, RTLD_NOW);
        if (module)
            return module;
    }
    return dlopen(name, RTLD_NOW);
}

void *GetProcAddress(void *module, const char *name)
{
    return module ? dlsym(module, name) : NULL;
}

int FreeLibrary(void *module)
{
    return module && dlclose(module) == 0;
}

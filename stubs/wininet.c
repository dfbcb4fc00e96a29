/* STAND-IN for the Windows cookie store (wininet.dll InternetSetCookie), which this machine lacks.
 * Built by stubs/build as wininet.dll beside prinonia.exe; Mono calls InternetSetCookieA for
 * CharSet.Auto. Each cookie is appended as one line "url<TAB>name<TAB>data" to cookies.txt in the
 * working directory. */
#include <stdio.h>

int InternetSetCookieA(const char *url, const char *name, const char *data)
{
    FILE *store = fopen("cookies.txt", "a");
    if (store == NULL)
        return 0;
    fprintf(store, "%s\t%s\t%s\n", url ? url : "", name ? name : "", data ? data : "");
    fclose(store);
    return 1;
}

/* STAND-IN for the Gemius audience-measurement logger (gTALogger.dll), which this machine lacks.
 * Built by stubs/build as gTALogger.dll beside prinonia.exe. It contacts nothing: each call prints
 * one line to standard error and answers 0. */
#include <stdio.h>

static const char *text(const char *s)
{
    return s ? s : "";
}

int StartEx(const char *appName, const char *collectorName, const char *scriptID)
{
    fprintf(stderr, "gTALogger stand-in: StartEx(%s, %s, %s)\n", text(appName), text(collectorName), text(scriptID));
    return 0;
}

int SetProxy(const char *proxyHost, int proxyPort, const char *userName, const char *userPassword)
{
    fprintf(stderr, "gTALogger stand-in: SetProxy(%s, %d, %s)\n", text(proxyHost), proxyPort, text(userName));
    (void)userPassword;
    return 0;
}

int Stop(void)
{
    fprintf(stderr, "gTALogger stand-in: Stop()\n");
    return 0;
}

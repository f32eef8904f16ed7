/* Stand-in for the native Mail.dll (MailTo), which hands files to the desktop's mail client.
   A mail client is a host program, so this stand-in only reports the ';'-separated list of
   files handed to it (on standard error, and appended to the file named by PITY_MAIL_LOG when
   that is set). As the client attaching them would, it opens each file: one it cannot open is
   reported as "cannot open <file>" and fails the call; otherwise it returns success. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static void Report(const char *text, const char *name)
{
    const char *logName = getenv("PITY_MAIL_LOG");
    fprintf(stderr, "MailTo: %s%s\n", text, name);
    if (logName != NULL)
    {
        FILE *log = fopen(logName, "a");
        if (log != NULL)
        {
            fprintf(log, "%s%s\n", text, name);
            fclose(log);
        }
    }
}

int MailTo(const char *fileName)
{
    char name[4096];
    const char *start = fileName;
    int result = 0;
    Report("", fileName);
    while (*start != '\0')
    {
        size_t length = strcspn(start, ";");
        if (length > 0 && length < sizeof(name))
        {
            FILE *file;
            memcpy(name, start, length);
            name[length] = '\0';
            file = fopen(name, "rb");
            if (file == NULL)
            {
                Report("cannot open ", name);
                result = 1;
            }
            else
                fclose(file);
        }
        start += length;
        if (*start == ';')
            start++;
    }
    return result;
}

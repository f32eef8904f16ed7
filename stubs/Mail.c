/* Stand-in for the native Mail.dll (MailTo), which hands files to the desktop's mail client.
   A mail client is a host program, so this stand-in only reports the ';'-separated list of
   files handed to it (on standard error, and appended to the file named by PITY_MAIL_LOG when
   that is set) and returns success. */
#include <stdio.h>
#include <stdlib.h>

int MailTo(const char *fileName)
{
    const char *logName = getenv("PITY_MAIL_LOG");
    fprintf(stderr, "MailTo: %s\n", fileName);
    if (logName != NULL)
    {
        FILE *log = fopen(logName, "a");
        if (log != NULL)
        {
            fprintf(log, "%s\n", fileName);
            fclose(log);
        }
    }
    return 0;
}

/* Stand-in for Windows' psapi.dll, mapped by a Mono dllmap. EmptyWorkingSet trims a process's
   working set on Windows; Linux has no such call for another process, so it records the call in
   STUB_LOG, as the other stand-ins record theirs, and reports success. */
#include <stdio.h>
#include <stdlib.h>

int EmptyWorkingSet(void *process)
{
    const char *log = getenv("STUB_LOG");
    FILE *f = log ? fopen(log, "a") : NULL;
    if (f)
    {
        fprintf(f, "EmptyWorkingSet %p\n", process);
        fclose(f);
    }
    return 1;
}

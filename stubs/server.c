/* Stand-in for the game servers that ProcessMonitor watches (DBSvr.exe, GameSvr.exe, ...):
   a native program that only stays running until it is killed. */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}

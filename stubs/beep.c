/* Stand-in for Kernel32's Beep (the PC speaker), which this machine lacks: App.config's dllmap
   points DllImport("Kernel32.dll") here. It names the tone on stderr and blocks for its duration. */
#include <stdio.h>
#include <unistd.h>

int Beep(unsigned int frequency, unsigned int duration)
{
    fprintf(stderr, "Beep %u Hz %u ms\n", frequency, duration);
    usleep(duration * 1000);
    return 1;
}

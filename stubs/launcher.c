/* Stand-in for a game launcher or game (steam.exe, Discord.exe, GTA5.exe ...): copied under the
   real executable's name, it runs until it is ended, so its process carries that name. */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}

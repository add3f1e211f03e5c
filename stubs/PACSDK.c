/* Stand-in for the device's PACSDK.dll: the CPU temperature, from PACSDK_CPU_TEMPERATURE. */
#include <stdlib.h>

int pac_GetCPUTempureture(void)
{
    const char *temperature = getenv("PACSDK_CPU_TEMPERATURE");
    return temperature ? atoi(temperature) : 0;
}

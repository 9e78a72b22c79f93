/* Stand-in for Windows' user32.dll, the display adapter these machines lack.
 * gcc builds it into libuser32.so, which Mono loads for [DllImport("user32.dll")] through
 * LD_LIBRARY_PATH.
 * EnumDisplaySettingsA reports one mode per index from STUB_DISPLAY_MODES, a comma-separated list
 * of "WIDTHxHEIGHT@REFRESH:BITS" with an optional "/FIXEDOUTPUT" (0 when absent).
 * EnumDisplayDevicesA reports one primary adapter whose DeviceID is STUB_DISPLAY_DEVICE_ID. */
#include <stdint.h>
#include <stdlib.h>
#include <stdio.h>
#include <string.h>

#define DEFAULT_MODES "1920x1080@60:32,1280x720@60:32,1024x768@60:32,800x600@60:16"
#define DEFAULT_DEVICE_ID "PCI\\VEN_10DE&DEV_1C03&SUBSYS_00000000&REV_A1"

static void put32(unsigned char *p, int offset, uint32_t value)
{
    memcpy(p + offset, &value, 4);
}

static void putString(unsigned char *p, int offset, int size, const char *text)
{
    strncpy((char *)p + offset, text, size - 1);
    p[offset + size - 1] = 0;
}

/* DEVMODEA: dmDisplayFixedOutput at 56, dmBitsPerPel 104, dmPelsWidth 108, dmPelsHeight 112,
 * dmDisplayFrequency 120. */
int EnumDisplaySettingsA(const char *deviceName, int modeNum, unsigned char *devMode)
{
    const char *modes = getenv("STUB_DISPLAY_MODES");
    if (modes == NULL)
        modes = DEFAULT_MODES;
    if (modeNum < 0)
        return 0;
    for (int i = 0; i < modeNum; i++)
    {
        modes = strchr(modes, ',');
        if (modes == NULL)
            return 0;
        modes++;
    }
    int width, height, refresh, bits, fixedOutput = 0;
    if (sscanf(modes, "%dx%d@%d:%d/%d", &width, &height, &refresh, &bits, &fixedOutput) < 4)
        return 0;
    put32(devMode, 56, fixedOutput);
    put32(devMode, 104, bits);
    put32(devMode, 108, width);
    put32(devMode, 112, height);
    put32(devMode, 120, refresh);
    return 1;
}

/* DISPLAY_DEVICEA: DeviceName at 4, DeviceString 36, StateFlags 164, DeviceID 168. */
int EnumDisplayDevicesA(const char *device, uint32_t devNum, unsigned char *displayDevice, uint32_t flags)
{
    const char *deviceId = getenv("STUB_DISPLAY_DEVICE_ID");
    if (deviceId == NULL)
        deviceId = DEFAULT_DEVICE_ID;
    if (devNum > 0)
        return 0;
    putString(displayDevice, 4, 32, "\\\\.\\DISPLAY1");
    putString(displayDevice, 36, 128, "Stand-in display adapter");
    put32(displayDevice, 164, 1 | 4); /* attached to the desktop, primary */
    putString(displayDevice, 168, 128, deviceId);
    return 1;
}

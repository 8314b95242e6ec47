/*
 * Stand-in for the Windows DLL functions that the programs call by P/Invoke and that this machine lacks:
 * - setupapi.dll, Windows' device installer: the SetupDi functions that 001's ManagePrinters calls. The
 *   installed device instances are the lines of the Windows Portable Devices stand-in's device file (named
 *   by WPD_DEVICES_FILE); a line's first tab-separated field is the instance ID, and removing a device
 *   deletes its line, so a new scan no longer lists it.
 * - kernel32.dll's GetVolumeInformation, which 003's GenericTools calls: it answers for the drive roots
 *   listed in the file named by VOLUMES_FILE (root, a tab, the 8 hex digits of the volume serial) and
 *   fails for any other.
 * Built as libsetupapi.so: Mono finds it for setupapi.dll on LD_LIBRARY_PATH, and for kernel32.dll
 * (mapped to Mono itself) when it is loaded with LD_PRELOAD.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef int BOOL;

typedef struct {
    uint32_t cbSize;
    uint8_t ClassGuid[16];
    uint32_t DevInst;
    uintptr_t Reserved;
} SP_DEVINFO_DATA;

typedef struct {
    int count;
    char **ids;
} DeviceInfoSet;

/* Reads the file's non-empty lines. */
static int read_lines(const char *path, char ***lines)
{
    FILE *f = path ? fopen(path, "r") : NULL;
    char buffer[4096];
    int count = 0;
    *lines = NULL;
    if (!f)
        return 0;
    while (fgets(buffer, sizeof buffer, f)) {
        buffer[strcspn(buffer, "\r\n")] = 0;
        if (!buffer[0])
            continue;
        *lines = realloc(*lines, (count + 1) * sizeof(char *));
        (*lines)[count++] = strdup(buffer);
    }
    fclose(f);
    return count;
}

static void free_lines(char **lines, int count)
{
    for (int i = 0; i < count; i++)
        free(lines[i]);
    free(lines);
}

/* Length of the line's first field. */
static size_t first_field(const char *line)
{
    return strcspn(line, "\t");
}

void *SetupDiGetClassDevs(const void *classGuid, const char *enumerator, void *hwndParent, uint32_t flags)
{
    DeviceInfoSet *set = calloc(1, sizeof *set);
    set->count = read_lines(getenv("WPD_DEVICES_FILE"), &set->ids);
    for (int i = 0; i < set->count; i++)
        set->ids[i][first_field(set->ids[i])] = 0;
    return set;
}

BOOL SetupDiEnumDeviceInfo(DeviceInfoSet *set, uint32_t index, SP_DEVINFO_DATA *data)
{
    if (index >= (uint32_t)set->count)
        return 0;
    data->DevInst = index;
    return 1;
}

BOOL SetupDiGetDeviceInstanceId(DeviceInfoSet *set, SP_DEVINFO_DATA *data, char *id, uint32_t size, uint32_t *required)
{
    const char *instanceId = set->ids[data->DevInst];
    if (required)
        *required = strlen(instanceId) + 1;
    if (strlen(instanceId) + 1 > size)
        return 0;
    strcpy(id, instanceId);
    return 1;
}

BOOL SetupDiRemoveDevice(DeviceInfoSet *set, SP_DEVINFO_DATA *data)
{
    const char *path = getenv("WPD_DEVICES_FILE");
    const char *instanceId = set->ids[data->DevInst];
    char **lines;
    int count = read_lines(path, &lines);
    BOOL removed = 0;
    FILE *f = fopen(path, "w");
    if (!f) {
        free_lines(lines, count);
        return 0;
    }
    for (int i = 0; i < count; i++) {
        if (first_field(lines[i]) == strlen(instanceId) && !strncmp(lines[i], instanceId, strlen(instanceId)))
            removed = 1;
        else
            fprintf(f, "%s\n", lines[i]);
    }
    fclose(f);
    free_lines(lines, count);
    return removed;
}

BOOL SetupDiDestroyDeviceInfoList(DeviceInfoSet *set)
{
    free_lines(set->ids, set->count);
    free(set);
    return 1;
}

BOOL GetVolumeInformation(const char *root, char *volumeName, uint32_t volumeNameSize, uint32_t *serial,
                          uint32_t *maxComponentLength, uint32_t *flags, char *fsName, uint32_t fsNameSize)
{
    char **lines;
    int count = read_lines(getenv("VOLUMES_FILE"), &lines);
    BOOL found = 0;
    for (int i = 0; i < count && !found; i++) {
        size_t length = first_field(lines[i]);
        if (lines[i][length] && length == strlen(root) && !strncmp(lines[i], root, length)) {
            *serial = (uint32_t)strtoul(lines[i] + length + 1, NULL, 16);
            *maxComponentLength = 255;
            *flags = 0;
            if (volumeNameSize)
                volumeName[0] = 0;
            if (fsNameSize)
                fsName[0] = 0;
            found = 1;
        }
    }
    free_lines(lines, count);
    return found;
}

/*
 * Stand-in for Windows' powrprof.dll, which these machines lack (the host, not this project).
 * CallNtPowerInformation(ProcessorInformation) reads this machine's CPU speeds from sysfs
 * (cpufreq) or else /proc/cpuinfo ("cpu MHz"). The power plans are a small text file, by default
 * /tmp/powrprof-standin.txt (or $POWRPROF_STATE): the line "active GUID" is the active plan
 * (Balanced, 381b4222-..., until one is set) and "ac|dc SCHEME SUBGROUP SETTING VALUE" lines are
 * the values written. Memory from PowerGetActiveScheme is malloc'ed: Marshal.FreeHGlobal frees it.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } Guid;
typedef struct { uint32_t number, maxMhz, currentMhz, mhzLimit, maxIdleState, currentIdleState; } ProcessorPowerInformation;

#define PROCESSOR_INFORMATION 11
#define STATUS_SUCCESS 0
#define STATUS_NOT_IMPLEMENTED 0xC0000002u
#define ERROR_FILE_NOT_FOUND 2u
#define MAX_LINES 64

static const char *DEFAULT_SCHEME = "381b4222-f694-41f0-9685-ff5bb260df2e";

static const char *statePath(void)
{
    const char *path = getenv("POWRPROF_STATE");
    return path && *path ? path : "/tmp/powrprof-standin.txt";
}

static void format(const Guid *g, char *text)
{
    sprintf(text, "%08x-%04x-%04x-%02x%02x-%02x%02x%02x%02x%02x%02x", g->data1, g->data2, g->data3,
            g->data4[0], g->data4[1], g->data4[2], g->data4[3], g->data4[4], g->data4[5], g->data4[6], g->data4[7]);
}

static int parse(const char *text, Guid *g)
{
    unsigned int d[11];
    if (sscanf(text, "%8x-%4x-%4x-%2x%2x-%2x%2x%2x%2x%2x%2x", &d[0], &d[1], &d[2], &d[3], &d[4], &d[5], &d[6], &d[7], &d[8], &d[9], &d[10]) != 11)
        return 0;
    g->data1 = d[0]; g->data2 = (uint16_t)d[1]; g->data3 = (uint16_t)d[2];
    for (int i = 0; i < 8; i++) g->data4[i] = (uint8_t)d[3 + i];
    return 1;
}

/* Replaces the line that starts with key (or adds it) and writes the file again. */
static uint32_t writeLine(const char *key, const char *line)
{
    static char lines[MAX_LINES][256];
    int count = 0, replaced = 0;
    FILE *file = fopen(statePath(), "r");
    if (file) {
        while (count < MAX_LINES && fgets(lines[count], sizeof lines[count], file)) {
            if (strncmp(lines[count], key, strlen(key)) == 0) { snprintf(lines[count], sizeof lines[count], "%s\n", line); replaced = 1; }
            count++;
        }
        fclose(file);
    }
    if (!replaced && count < MAX_LINES) snprintf(lines[count++], sizeof lines[0], "%s\n", line);
    if (!(file = fopen(statePath(), "w"))) return ERROR_FILE_NOT_FOUND;
    for (int i = 0; i < count; i++) fputs(lines[i], file);
    fclose(file);
    return 0;
}

static uint32_t readMhz(int cpu, const char *sysfsName, int wantMax)
{
    char path[128], line[256];
    unsigned long khz;
    snprintf(path, sizeof path, "/sys/devices/system/cpu/cpu%d/cpufreq/%s", cpu, sysfsName);
    FILE *file = fopen(path, "r");
    if (file) {
        int ok = fscanf(file, "%lu", &khz) == 1;
        fclose(file);
        if (ok) return (uint32_t)(khz / 1000);
    }
    double mhz, best = 0;
    int index = -1;
    if (!(file = fopen("/proc/cpuinfo", "r"))) return 0;
    while (fgets(line, sizeof line, file)) {
        if (strncmp(line, "processor", 9) == 0) index++;
        if (strncmp(line, "cpu MHz", 7) == 0 && sscanf(strchr(line, ':') + 1, "%lf", &mhz) == 1
            && (wantMax ? mhz > best : index == cpu)) best = mhz;
    }
    fclose(file);
    return (uint32_t)(best + 0.5);
}

uint32_t CallNtPowerInformation(int level, void *input, uint32_t inputSize, ProcessorPowerInformation *output, uint32_t outputSize)
{
    (void)input; (void)inputSize;
    if (level != PROCESSOR_INFORMATION) return STATUS_NOT_IMPLEMENTED;
    for (uint32_t i = 0; i < outputSize / sizeof *output; i++) {
        memset(&output[i], 0, sizeof *output);
        output[i].number = i;
        output[i].maxMhz = readMhz((int)i, "cpuinfo_max_freq", 1);
        output[i].currentMhz = readMhz((int)i, "scaling_cur_freq", 0);
        output[i].mhzLimit = output[i].maxMhz;
    }
    return STATUS_SUCCESS;
}

uint32_t PowerGetActiveScheme(void *root, Guid **active)
{
    (void)root;
    char line[256], text[64];
    strcpy(text, DEFAULT_SCHEME);
    FILE *file = fopen(statePath(), "r");
    if (file) {
        while (fgets(line, sizeof line, file)) sscanf(line, "active %63s", text);
        fclose(file);
    }
    *active = malloc(sizeof(Guid));
    return parse(text, *active) ? 0 : ERROR_FILE_NOT_FOUND;
}

uint32_t PowerSetActiveScheme(void *root, const Guid *scheme)
{
    (void)root;
    char text[64], line[80];
    format(scheme, text);
    snprintf(line, sizeof line, "active %s", text);
    return writeLine("active ", line);
}

static uint32_t writeValue(const char *kind, const Guid *scheme, const Guid *subgroup, const Guid *setting, uint32_t value)
{
    char a[64], b[64], c[64], key[220], line[240];
    format(scheme, a); format(subgroup, b); format(setting, c);
    snprintf(key, sizeof key, "%s %s %s %s ", kind, a, b, c);
    snprintf(line, sizeof line, "%s%u", key, value);
    return writeLine(key, line);
}

uint32_t PowerWriteACValueIndex(void *root, const Guid *scheme, const Guid *subgroup, const Guid *setting, uint32_t value)
{
    (void)root;
    return writeValue("ac", scheme, subgroup, setting, value);
}

uint32_t PowerWriteDCValueIndex(void *root, const Guid *scheme, const Guid *subgroup, const Guid *setting, uint32_t value)
{
    (void)root;
    return writeValue("dc", scheme, subgroup, setting, value);
}

/*
 * Stand-in for QSEQ_CORE_DLL.dll, the native QSEQ sequencer engine that drives phones and RF test
 * equipment, as QSEQ_DOTNETTests calls it through [DllImport("QSEQ_CORE_DLL.dll")] (cdecl, ANSI strings).
 * It is not the engine and drives no equipment: it keeps the global and device-group repositories, one
 * session (log folder, loading log, logging callback, start time), the cumulated sequence list and the
 * sequences run, which it lists in a small result .html and .xml when the session stops, and it answers
 * the phone calls for one simulated phone. QSEQ_CORE_DLL.csproj builds it into libQSEQ_CORE_DLL.so.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

typedef unsigned char u8;
typedef unsigned short u16;
typedef void (*LoggingToConsoleCB)(u8 category, const uint16_t *msg);

typedef struct Entry { int global, group; char *name, *value; struct Entry *next; } Entry;
typedef struct Item { char *text; struct Item *next; } Item;

static Entry *repository;
static Item *cumulated, *runs;
static int sessionOpen, stringCount;
static char logFolder[4096], loadingLog[5200], startTime[16];
static char uutID[256], uutType[256], operatorInfo[256], imageInfo[1024];
static LoggingToConsoleCB logCB;
static uint32_t phoneHandle, lastHandle;

#define S(s) ((s) ? (s) : "")
#define COUNT(a) (sizeof (a) / sizeof (a)[0])

static void copyOut(u8 *buf, unsigned len, const char *s)
{
    if (buf && len) {
        strncpy((char *)buf, s, len - 1);
        buf[len - 1] = 0;
    }
}

/* Sends a message to the session's logging callback as UTF-16: the C# delegate takes an LPWStr. */
static void logMsg(u8 category, const char *fmt, ...)
{
    char text[2048];
    uint16_t wide[2048];
    const u8 *p = (const u8 *)text;
    size_t n = 0;
    va_list args;
    if (!logCB) return;
    va_start(args, fmt);
    vsnprintf(text, sizeof text, fmt, args);
    va_end(args);
    while (*p && n < COUNT(wide) - 2) {   /* UTF-8 to UTF-16 */
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more ? 0x3F >> more : 0x7F;
        for (; more && (*p & 0xC0) == 0x80; more--) c = (c << 6) | (*p++ & 0x3F);
        if (c >= 0x10000) {
            wide[n++] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10));
            c = 0xDC00 + ((c - 0x10000) & 0x3FF);
        }
        wide[n++] = (uint16_t)c;
    }
    wide[n] = 0;
    logCB(category, wide);
}

/* Writes an error message to the caller's buffer and the log; returns 0 (failure). */
static u8 fail(u8 *err, u16 len, const char *fmt, ...)
{
    char text[2048];
    va_list args;
    va_start(args, fmt);
    vsnprintf(text, sizeof text, fmt, args);
    va_end(args);
    copyOut(err, len, text);
    logMsg(1, "%s", text);
    return 0;
}

static Entry *findEntry(int global, int group, const char *name)
{
    Entry *e;
    for (e = repository; e; e = e->next)
        if (e->global == global && e->group == group && strcmp(e->name, S(name)) == 0) return e;
    return NULL;
}

static u8 putEntry(int global, int group, const char *name, const char *value)
{
    Entry *e = findEntry(global, group, name);
    if (!e) {
        e = calloc(1, sizeof *e);
        e->global = global;
        e->group = group;
        e->name = strdup(S(name));
        e->next = repository;
        repository = e;
    }
    free(e->value);
    e->value = strdup(S(value));
    return 1;
}

static u8 getEntry(int global, int group, const char *name, u8 *value, u16 len)
{
    Entry *e = findEntry(global, group, name);
    if (e) copyOut(value, len, e->value);
    return e != NULL;
}

static void append(Item **list, const char *text)
{
    while (*list) list = &(*list)->next;
    *list = calloc(1, sizeof **list);
    (*list)->text = strdup(text);
}

static void clear(Item **list)
{
    while (*list) {
        Item *next = (*list)->next;
        free((*list)->text);
        free(*list);
        *list = next;
    }
}

static char *readFile(const char *path)
{
    FILE *f = fopen(S(path), "rb");
    char *text;
    long size;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    text = calloc(1, size + 1);
    if (fread(text, 1, size, f) != (size_t)size) text[0] = 0;
    fclose(f);
    return text;
}

static const char *skipBlanks(const char *s)
{
    for (s = S(s); *s == ' ' || *s == '\t' || *s == '\r' || *s == '\n'; s++) {}
    return s;
}

/* Returns NULL for a sequence that can run, else the reason it cannot. */
static const char *checkSequence(const char *xml)
{
    xml = skipBlanks(xml);
    return !*xml ? "Sequence is empty" : *xml != '<' ? "Sequence is not XML" : NULL;
}

/* Records one run for the session's results; a failed run sets the sub error code of device group -1. */
static u8 runOutcome(const char *name, const char *error, u8 *runError, u8 *testFailed, u8 *err, u16 len)
{
    char line[2200];
    snprintf(line, sizeof line, "%s\t%s", name, error ? error : "PASS");
    append(&runs, line);
    *runError = error != NULL;
    *testFailed = 0;
    if (!error) {
        logMsg(0, "Sequence run: %s", name);
        return 1;
    }
    putEntry(0, -1, "QSEQ_ErrorCodes_SUBERRORCODE", "1");
    putEntry(0, -1, "QSEQ_ErrorCodes_SUBERRORSTRING", error);
    return fail(err, len, "%s: %s", name, error);
}

/* Copies a name, replacing %DATE_TIME% by the session start time and %SN% by the UUT ID. */
static void expand(char *out, size_t size, const char *in)
{
    size_t n = 0;
    for (in = S(in); *in && n + 1 < size;) {
        const char *with = strncmp(in, "%DATE_TIME%", 11) == 0 ? startTime : strncmp(in, "%SN%", 4) == 0 ? uutID : NULL;
        if (!with) {
            out[n++] = *in++;
            continue;
        }
        in += with == startTime ? 11 : 4;
        n += snprintf(out + n, size - n, "%s", with);
        if (n >= size) n = size - 1;
    }
    out[n] = 0;
}

static int makeFolders(const char *path)
{
    char dir[4096];
    char *p;
    struct stat st;
    snprintf(dir, sizeof dir, "%s", path);
    for (p = dir + 1; *p; p++)
        if (*p == '/') {
            *p = 0;
            mkdir(dir, 0777);
            *p = '/';
        }
    mkdir(dir, 0777);
    return stat(dir, &st) == 0 && S_ISDIR(st.st_mode);
}

/* Starts a session: makes its log folder (kept as an absolute path) and writes the loading log there. */
static u8 startSession(const char *config, const char *folder, const char *logName, LoggingToConsoleCB cb, u8 *err, u16 len)
{
    char name[1024], absolute[4096];
    FILE *f;
    time_t now = time(NULL);
    strftime(startTime, sizeof startTime, "%Y%m%d_%H%M%S", localtime(&now));
    logCB = cb;
    sessionOpen = 0;
    clear(&runs);
    expand(logFolder, sizeof logFolder, folder);
    expand(name, sizeof name, logName);
    if (!makeFolders(logFolder)) return fail(err, len, "Cannot create the log folder %s", logFolder);
    if (logFolder[0] != '/' && realpath(logFolder, absolute)) snprintf(logFolder, sizeof logFolder, "%s", absolute);
    snprintf(loadingLog, sizeof loadingLog, "%s/%s", logFolder, name);
    if (!(f = fopen(loadingLog, "w"))) return fail(err, len, "Cannot write the loading log %s", loadingLog);
    fprintf(f, "QSEQ session started %s\nDevice config: %s\nLog folder: %s\n", startTime, config, logFolder);
    fclose(f);
    sessionOpen = 1;
    logMsg(0, "QSEQ session started: log folder %s, loading log %s", logFolder, loadingLog);
    return 1;
}

u8 fnQSEQ_SetUUTID(uint32_t deviceGroupID, const char *id, const char *type)
{
    snprintf(uutID, sizeof uutID, "%s", S(id));
    snprintf(uutType, sizeof uutType, "%s", S(type));
    logMsg(0, "Device group %u: UUT %s (%s)", deviceGroupID, uutID, uutType);
    return 1;
}

u8 fnQSEQ_SetOperatorInfo(const char *name, const char *id, const char *title)
{
    snprintf(operatorInfo, sizeof operatorInfo, "%s (%s, %s)", S(name), S(id), S(title));
    return 1;
}

u8 fnQSEQ_SetTestImageInfo(const char *name, const char *version, const char *treeFile, const char *treeUNCFile)
{
    snprintf(imageInfo, sizeof imageInfo, "%s %s, tree %s (%s)", S(name), S(version), S(treeFile), S(treeUNCFile));
    return 1;
}

u8 fnQSEQ_GlobalRepositoryPut(const char *name, const char *value) { return putEntry(1, 0, name, value); }
u8 fnQSEQ_GlobalRepositoryGet(const char *name, u8 *value, u16 len) { return getEntry(1, 0, name, value, len); }
u8 fnQSEQ_DeviceGroupRepositoryPut(int group, const char *name, const char *value) { return putEntry(0, group, name, value); }
u8 fnQSEQ_DeviceGroupRepositoryGet(int group, const char *name, u8 *value, u16 len) { return getEntry(0, group, name, value, len); }

u8 fnQSEQ_StartSession(const char *deviceConfigFileName, const char *logBaseFolder, const char *loadingLogFileName,
    LoggingToConsoleCB cb, u8 *err, u16 len)
{
    const char *open = "<XMLLogStorageFolderPath>";
    char *config = readFile(deviceConfigFileName), *tag, *end;
    if (!config) return fail(err, len, "Cannot read the device config file %s", S(deviceConfigFileName));
    /* The device config names the result storage folder, which StopQSEQSession reads back. */
    if ((tag = strstr(config, open)) && (end = strstr(tag, "</XMLLogStorageFolderPath>"))) {
        *end = 0;
        putEntry(1, 0, "XMLLogStorageFolderPathSet", tag + strlen(open));
    }
    free(config);
    return startSession(deviceConfigFileName, logBaseFolder, loadingLogFileName, cb, err, len);
}

/* A session for one technology (TechMode) with the default configuration, logging under ./qseq_logs. */
u8 fnQSEQ_StartSessionV2(int technology, LoggingToConsoleCB cb, u8 *err, u16 len)
{
    if (technology < 0 || technology > 5) return fail(err, len, "Unknown technology %d", technology);
    return startSession("default", "qseq_logs", "%DATE_TIME%_loadingLog.txt", cb, err, len);
}

u8 fnQSEQ_StartDefaultSession(const char *logBaseFolder, const char *loadingLogFileName, LoggingToConsoleCB cb, u8 *err, u16 len)
{
    return startSession("default", logBaseFolder, loadingLogFileName, cb, err, len);
}

u8 fnQSEQ_GetTestPlan(int testPlan)
{
    logMsg(0, "Test plan %d", testPlan);
    return testPlan >= 0 && testPlan <= 4;
}

u8 fnQSEQ_GetLogBaseFolderName(u8 *name, u16 len)
{
    if (sessionOpen) copyOut(name, len, logFolder);
    return (u8)sessionOpen;
}

u8 fnQSEQ_GetLogFileName(u8 *name, u16 len)
{
    if (sessionOpen) copyOut(name, len, loadingLog);
    return (u8)sessionOpen;
}

u8 fnQSEQ_GetStationTesterName(u8 *name, u16 len)
{
    char host[256] = "";
    if (gethostname(host, sizeof host - 1) != 0 || !host[0]) return 0;
    if (strchr(host, '.')) *strchr(host, '.') = 0;
    copyOut(name, len, host);
    return 1;
}

u8 fnQSEQ_GetStationDomainName(u8 *name, u16 len)
{
    char domain[256] = "";
    if (getdomainname(domain, sizeof domain - 1) != 0 || !domain[0] || strcmp(domain, "(none)") == 0) return 0;
    copyOut(name, len, domain);
    return 1;
}

u8 fnQSEQ_RunSequence(const char *sequenceXMLString, u8 *runError, u8 *testFailed, u8 *err, u16 len)
{
    char name[64];
    snprintf(name, sizeof name, "Sequence string %d", ++stringCount);
    return runOutcome(name, checkSequence(sequenceXMLString), runError, testFailed, err, len);
}

u8 fnQSEQ_RunSequenceFromXML(const char *fileName, u8 *runError, u8 *testFailed, u8 *err, u16 len)
{
    char *xml = readFile(fileName);
    u8 ok = runOutcome(S(fileName), xml ? checkSequence(xml) : "Sequence file not found", runError, testFailed, err, len);
    free(xml);
    return ok;
}

u8 fnQSEQ_ClearCumulatedSequence(u8 *err, u16 len)
{
    (void)err, (void)len;
    clear(&cumulated);
    return 1;
}

u8 fnQSEQ_LoadSequenceFromXMLCumulatively(const char *fileName, u8 *err, u16 len)
{
    char *xml = readFile(fileName);
    const char *error = xml ? checkSequence(xml) : "Sequence file not found";
    free(xml);
    if (error) return fail(err, len, "%s: %s", S(fileName), error);
    append(&cumulated, S(fileName));
    return 1;
}

u8 fnQSEQ_LoadSequenceStringCumulatively(const char *sequenceXMLString, u8 *err, u16 len)
{
    char name[64];
    const char *error = checkSequence(sequenceXMLString);
    if (error) return fail(err, len, "%s", error);
    snprintf(name, sizeof name, "Sequence string %d", ++stringCount);
    append(&cumulated, name);
    return 1;
}

/* Runs the cumulated list as one sequence; the list stays until it is cleared. */
u8 fnQSEQ_RunCumulatedSequence(u8 *runError, u8 *testFailed, u8 *err, u16 len)
{
    char name[2048] = "Cumulated sequence";
    Item *item;
    for (item = cumulated; item; item = item->next)
        snprintf(name + strlen(name), sizeof name - strlen(name), "%s%s%s", item == cumulated ? " (" : "; ", item->text, item->next ? "" : ")");
    return runOutcome(name, cumulated ? NULL : "No sequence is loaded", runError, testFailed, err, len);
}

/* Writes a label and an XML-escaped text. */
static void putText(FILE *f, const char *label, const char *s)
{
    fputs(label, f);
    for (; *s; s++)
        if (strchr("&<>\"", *s)) fputs(*s == '&' ? "&amp;" : *s == '<' ? "&lt;" : *s == '>' ? "&gt;" : "&quot;", f);
        else fputc(*s, f);
}

/* Writes the results (.html and .xml) into the log folder and reports the .html names, ';'-separated. */
u8 fnQSEQ_StopSession(u8 *outputFileNames, u16 namesLen, u8 *err, u16 len)
{
    char html[4200], xml[4200], value[16] = "";
    FILE *h, *x;
    Item *run;
    if (!sessionOpen) return fail(err, len, "No QSEQ session is started");
    /* Lower case and no spaces: StopQSEQSession lower-cases the names and turns spaces into '_'. */
    snprintf(html, sizeof html, "%s/qseq_result_%s.html", logFolder, startTime);
    snprintf(xml, sizeof xml, "%s/qseq_result_%s.xml", logFolder, startTime);
    h = fopen(html, "w");
    x = fopen(xml, "w");
    if (!h || !x) {
        if (h) fclose(h);
        if (x) fclose(x);
        return fail(err, len, "Cannot write the results in %s", logFolder);
    }
    fprintf(h, "<html><head><title>QSEQ results %s</title></head><body>\n", startTime);
    fprintf(x, "<?xml version=\"1.0\"?>\n<QSEQResults start=\"%s\"", startTime);
    putText(h, "<p>UUT ", uutID);
    putText(h, " ", uutType);
    putText(h, ", operator ", operatorInfo);
    putText(h, ", test image ", imageInfo);
    putText(x, " uut=\"", uutID);
    putText(x, "\" uutType=\"", uutType);
    putText(x, "\" operator=\"", operatorInfo);
    putText(x, "\" testImage=\"", imageInfo);
    fputs("</p>\n<table>\n", h);
    fputs("\">\n", x);
    for (run = runs; run; run = run->next) {
        char *result = strchr(run->text, '\t');
        *result++ = 0;
        putText(h, "<tr><td>", run->text);
        putText(h, "</td><td>", result);
        fputs("</td></tr>\n", h);
        putText(x, "  <Sequence name=\"", run->text);
        putText(x, "\" result=\"", result);
        fputs("\" />\n", x);
    }
    fputs("</table></body></html>\n", h);
    fputs("</QSEQResults>\n", x);
    fclose(h);
    fclose(x);
    copyOut(outputFileNames, namesLen, html);
    logMsg(0, "QSEQ session stopped: %s", html);
    if (getEntry(0, -1, "QSEQ_VARIABLE_DISCONNECT_PHONE_SERVERS", (u8 *)value, sizeof value) && strcmp(value, "TRUE") == 0)
        phoneHandle = 0;
    sessionOpen = 0;
    logCB = NULL;
    clear(&runs);
    return 1;
}

u8 fnQSEQ_SetRadioAllocation(int technology, u16 band, u16 rx0Device, u16 rx0SignalPath, u16 rx0AntennaPath,
    u16 rx1Device, u16 rx1SignalPath, u16 rx1AntennaPath, u16 txDevice, u16 txSignalPath, u16 txAntennaPath, u8 *err, u16 len)
{
    if (technology < 0 || technology > 6) return fail(err, len, "Unknown technology %d", technology);
    logMsg(0, "Radio allocation technology %d band %u: Rx0 %u/%u/%u, Rx1 %u/%u/%u, Tx %u/%u/%u", technology, band,
        rx0Device, rx0SignalPath, rx0AntennaPath, rx1Device, rx1SignalPath, rx1AntennaPath, txDevice, txSignalPath, txAntennaPath);
    return 1;
}

/* Adds the all-path query to the cumulated sequence list; a band list selection needs bands. */
u8 fnQSEQ_LoadAllPathInfo(int technology, int txRxCalAction, int rsbCalAction, int rfmPathType, int bandSelectionType,
    const char *selectedBandList)
{
    char name[512];
    if (technology < 0 || technology > 6 || bandSelectionType < 0 || bandSelectionType > 1) return 0;
    if (bandSelectionType == 1 && !*skipBlanks(selectedBandList)) return 0;
    snprintf(name, sizeof name, "All path info: technology %d, TxRx cal action %d, RSB cal action %d, path type %d, bands %s",
        technology, txRxCalAction, rsbCalAction, rfmPathType, bandSelectionType ? S(selectedBandList) : "all");
    append(&cumulated, name);
    return 1;
}

/* Frees everything: repositories, session, sequence lists and the phone. */
void fnQSEQ_Exit(void)
{
    while (repository) {
        Entry *next = repository->next;
        free(repository->name);
        free(repository->value);
        free(repository);
        repository = next;
    }
    clear(&cumulated);
    clear(&runs);
    sessionOpen = 0;
    logCB = NULL;
    phoneHandle = 0;
}

/* The last session's start time, YYYYMMDD_HHMMSS: exactly 15 bytes, no terminating zero. */
void fnQSEQ_GetStartTime_String(u8 *startTimeString)
{
    memcpy(startTimeString, startTime[0] ? startTime : "               ", 15);
}

/* The simulated phone: its bands per technology family (TECHNOLOGY_FAMILY_TYPE number), each with the same paths. */
static const struct { int family; u16 band; uint32_t startKHz, stopKHz; } phoneBands[] = {
    { 0, 0, 824000, 849000 }, { 0, 1, 1850000, 1910000 },                                  /* CDMA BC0, BC1 */
    { 1, 1, 1920000, 1980000 }, { 1, 8, 880000, 915000 },                                   /* WCDMA B1, B8 */
    { 2, 900, 880000, 915000 }, { 2, 1800, 1710000, 1785000 },                              /* GSM 900, DCS */
    { 10, 1, 1920000, 1980000 }, { 10, 3, 1710000, 1785000 }, { 10, 41, 2496000, 2690000 }, /* LTE B1, B3, B41 */
    { 11, 34, 2010000, 2025000 }, { 11, 39, 1880000, 1920000 },                             /* TD-SCDMA B34, B39 */
    { 18, 77, 3300000, 4200000 }, { 18, 78, 3300000, 3800000 },                             /* NR5G sub-6 n77, n78 */
};

/* pathType 0 = PRx, 1 = DRx, 2 = Tx; calAction 0 = characterization, 1 = calibration; assoc -1 = none. */
static const struct { u16 device, sigPath, antPath; u8 antenna, calAction, pathType; int assocRx, assocTx; } phonePaths[] = {
    { 0, 0, 0, 0, 1, 2, 1, -1 },  /* 0: Tx on antenna 0, its feedback Rx is path 1 */
    { 1, 1, 0, 0, 1, 0, -1, 0 },  /* 1: PRx on antenna 0 */
    { 2, 2, 1, 1, 1, 1, -1, -1 }, /* 2: DRx on antenna 1 */
    { 3, 3, 2, 2, 0, 0, -1, -1 }, /* 3: PRx on antenna 2, characterization only */
};

/* Connects to the simulated phone: port -1 (auto-detect) finds it on MOBILE_COM_PORT, or else on port 1. */
uint32_t fnQSEQ_GetPhoneHandle(uint32_t connectTimeout, int connectPort, int connectMode, uint16_t *physicalPort)
{
    char value[16] = "";
    (void)connectTimeout;
    if (connectMode < 0 || connectMode > 2) return 0;
    if (connectPort < 0)
        connectPort = getEntry(1, 0, "MOBILE_COM_PORT", (u8 *)value, sizeof value) && atoi(value) > 0 ? atoi(value) : 1;
    physicalPort[0] = (uint16_t)connectPort;
    phoneHandle = ++lastHandle;
    logMsg(0, "Phone connected on port %d, handle %u", connectPort, phoneHandle);
    return phoneHandle;
}

void fnQSEQ_DisconnectServer(uint32_t hResourceContext)
{
    if (hResourceContext == phoneHandle) phoneHandle = 0;
}

/* 1 when the phone is connected and has the band; DetectTech: 0 CDMA, 1 WCDMA, 2 GSM, 3 LTE, 4 TD-SCDMA, 7 NR5G sub-6. */
u8 fnQSEQ_DetectPhoneStatus(uint32_t hResourceContext, u16 detectTech, u16 detectBand)
{
    static const int families[] = { 0, 1, 2, 10, 11, -1, -1, 18 };
    size_t i;
    if (hResourceContext == 0 || hResourceContext != phoneHandle || detectTech >= COUNT(families)) return 0;
    for (i = 0; i < COUNT(phoneBands); i++)
        if (phoneBands[i].family == families[detectTech] && phoneBands[i].band == detectBand) return 1;
    return 0;
}

static void put16(u8 *p, uint32_t v) { p[0] = (u8)v; p[1] = (u8)(v >> 8); }
static void put32(u8 *p, uint32_t v) { put16(p, v); put16(p + 2, v >> 16); }

/*
 * Writes the simulated phone's bands and paths for a technology family as the packed little-endian
 * FTM_Unified_Tx_Rx_Cal_Path_Info_Response of QSEQ_RFpaths_Schema.cs, 10 + 62 * 54013 = 3348816 bytes;
 * the caller's buffer (zeroed) has that size, and only the used bands are written. Offsets in bytes:
 *   0 u32 errorstatus (0)   4 u32 version (0: paths are FTM_Unified_Tx_Rx_Cal_Path_Info_Version0)
 *   8 u16 numberofbands    10 band_data[62], band i at 10 + i * 54013:
 *     +0 u16 band  +2 u8 sub_band (0)  +3 u32 startFreqKHz  +7 u32 stopFreqKHz (uplink)  +11 u16 num_of_paths
 *     +13 path_data[1000], path j at +13 + j * 54:
 *       +0 u16 pathID (= j)  +2 u16 rfmDevice  +4 u16 sigPath  +6 u16 antennaSwitchPath  +8 u16 beamId (0)
 *       +10 u16 pllId (0)  +12 u8 numberofassociatedRxPaths  +13 u16[8] associatedRxpaths (pathIDs)
 *       +29 u8 numberofassociatedTxPaths  +30 u16[8] associatedTxpaths (pathIDs)  +46 u8 antenna_number
 *       +47 u8 antenna_config_state (0)  +48 u8 tx_rx_calaction (0 characterization, 1 calibration)
 *       +49 u8 path_type (0 PRx, 1 DRx, 2 Tx)  +50 u32 signal_pathcapability (0)
 * Every band has the four phonePaths above. A family the phone lacks answers 0 bands; returns 1,
 * or 0 when the phone is not connected.
 */
u8 fnQSEQ_GetTxRxPathInfo(uint32_t hResourceContext, int tech, u8 *response_data)
{
    size_t i, j, bands = 0;
    if (hResourceContext == 0 || hResourceContext != phoneHandle) return 0;
    put32(response_data, 0);
    put32(response_data + 4, 0);
    for (i = 0; i < COUNT(phoneBands); i++) {
        u8 *band = response_data + 10 + bands * 54013;
        if (phoneBands[i].family != tech) continue;
        put16(band, phoneBands[i].band);
        band[2] = 0;
        put32(band + 3, phoneBands[i].startKHz);
        put32(band + 7, phoneBands[i].stopKHz);
        put16(band + 11, COUNT(phonePaths));
        for (j = 0; j < COUNT(phonePaths); j++) {
            u8 *path = band + 13 + j * 54;
            memset(path, 0, 54);
            put16(path, (uint32_t)j);
            put16(path + 2, phonePaths[j].device);
            put16(path + 4, phonePaths[j].sigPath);
            put16(path + 6, phonePaths[j].antPath);
            if ((path[12] = phonePaths[j].assocRx >= 0)) put16(path + 13, (uint32_t)phonePaths[j].assocRx);
            if ((path[29] = phonePaths[j].assocTx >= 0)) put16(path + 30, (uint32_t)phonePaths[j].assocTx);
            path[46] = phonePaths[j].antenna;
            path[48] = phonePaths[j].calAction;
            path[49] = phonePaths[j].pathType;
        }
        bands++;
    }
    put16(response_data + 8, (uint32_t)bands);
    logMsg(0, "Tx/Rx path info for technology family %d: %u bands", tech, (unsigned)bands);
    return 1;
}

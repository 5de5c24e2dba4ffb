/*
 * ftd2xx.c - STAND-IN, not the real thing.
 *
 * Stands in for the FTDI D2XX driver (FTD2XX.dll) with logger devices attached, and for
 * the few Windows calls the code makes: Kernel32 GetTickCount, user32 SendMessage and
 * ReleaseCapture, Ws2_32 WSAStartup and WSACleanup.  Built by stubs/ftd2xx/ftd2xx.targets
 * into libftd2xx.so; Mono reaches it through the <dllmap> entries in SolnoRel.dll.config
 * and StickLogPro.exe.config.  Only the calls and protocol parts the program uses are here.
 *
 * DEVICES
 *   One text file per device in the folder named by the environment variable
 *   FTD2XX_DEVICES (unset or empty folder: no device), listed in file-name order:
 *     NAME.tsi  a logger stick behind a "VelvirexStick Interface" (fSLP.sTSI)
 *     NAME.sri  an SRI unit, description "SRI"
 *   FT_ListDevices gives the count or the description by index (an error past the end);
 *   FT_Open(n) reads the n-th file (a device already open is busy); FT_Write feeds the
 *   device, FT_Read returns what it queued (never blocks), FT_Purge drops that; the other
 *   D2XX calls return FT_OK.  Every change the host writes goes back to the file at once
 *   (comment lines at the top of the file are kept).  The devices keep what they are given
 *   and record nothing by themselves.
 *
 * FILE FORMAT
 *   "# ..." is a comment.  "key: values" starts a field; lines without a ':' that follow
 *   carry on the same field.  Byte fields are hex bytes separated by blanks; a byte field
 *   given fewer bytes than its size is filled up with FF (erased), and the writer leaves
 *   out trailing FF bytes.  Number fields hold one decimal number.
 *
 *   .tsi fields (bytes):
 *     config    26    READ/WRITE_CONFIG block: epoch (u32 s since 2000 UTC), time (u32 min),
 *                     start delay (u32 min), interval (min), status, readings (u32), total
 *                     (u32; bytes 0x14/0x15 are retries/0xAB), high and low limit (i16 x10)
 *     info1     64    calibration: month at 2, serial 3..9 (first byte: unit type 00
 *                     TEMPSTICK, 50 TEMPSTICK2, 10 HUMISTICK, 80 TSSECURE), NTC floats from 10
 *     info2..info4 64 info blocks 2-4 (3 and 4 hold limits and notes)
 *     sensors   4     current sensor raw bytes (the first 2, 4 or 3 are sent, by unit type)
 *     resets    2     reset counter
 *     firmware  28    firmware text (ASCII bytes)
 *     flash     4096  flash pages 1-16, 256 bytes each (12-bit readings packed in 3 bytes)
 *   .sri fields:
 *     address, connect, clock_offset, firmware, profile_capacity, mission_capacity (numbers;
 *     the clock reads host UTC + clock_offset seconds), name (16 bytes), permissions (2),
 *     screen (1022: UNIT_INFO bytes 32..1053), "profile N" (1056 bytes, N from 0),
 *     "mission N" (4608 bytes, N from 0, laid out as LOG.GetDataSRI reads them: 0-127
 *     header, 128-153 stick config, 256-319 info block 1 (calibration month at 258),
 *     320-383 info block 2, 384-511 info blocks 3-4, 512-4607 flash pages 1-16).
 *
 * PROTOCOLS
 *   Stick (communicationUSBStick): every byte written is echoed twice.  Request: 255s, kind,
 *   index (not for kind 0), data (26 bytes for 0x00, 64 for 0x01 and 0x04, none else),
 *   checksum = index + data mod 256; 254 and 255 travel as 254 0 and 254 1.  A read (0x8x)
 *   is answered after the trailing 255 with 255 255 kind index data checksum (no checksum
 *   after 0x87): 0x83 config, 0x81 info block 1-4, 0x82 flash page 1-16, 0x84 sensors,
 *   0x86 resets, 0x87 firmware.  Writes: 0x00 config, 0x01 info block, 0x04 64-byte piece
 *   `index` of flash page 1, 0x02 erase info (1: block 1, 2: blocks 2-4), 0x03 erase flash.
 *   SRI (communication): 255s, dest, source, type, size (2), sequence (2), content, two
 *   Fletcher checksum bytes (mod 255); 254/255 go as a 254 then an escape byte of 2-bit codes
 *   (01 = 254, 10 = 255).  A request to dest 0 or to the address is answered with the same
 *   type and sequence, dest 255, source = address: 0x01 UNIT_INFO (1054 bytes; a request
 *   carrying a byte sets the connect flag), 0x20 name + permissions, 0x21 stores them, 0x30
 *   sets the clock, 0x40 "_ERASE_" bank 0 = profiles, 1-15 = mission bank-1, 0x10 sequence
 *   0x100 + 9 x mission + block = 512 bytes of a mission, 0x14-0x16 profile pieces of 176
 *   bytes (sequence 0x10 + piece / 3 + 2 x profile).  Writes are answered with their content.
 */
#include <dirent.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef uint32_t FT_STATUS;
#define FT_OK 0
#define FT_INVALID_HANDLE 1
#define FT_DEVICE_NOT_FOUND 2
#define FT_DEVICE_NOT_OPENED 3
#define FT_INVALID_PARAMETER 6

#define FT_LIST_NUMBER_ONLY 0x80000000u
#define FT_LIST_BY_INDEX 0x40000000u
#define FT_OPEN_BY_SERIAL_NUMBER 1u
#define FT_OPEN_BY_DESCRIPTION 2u
#define FT_PURGE_RX 1u

#define MAXFILES 64
#define MAXOPEN 16
#define NPROF 32
#define NMISS 15
#define PROFSZ 1056
#define MISSZ 4608
#define INFOSZ 1054
#define EPOCH2000 946684800L

typedef struct {
    char path[1024];
    int sri;
    char *head;                 /* comment lines at the top of the file */
    unsigned char *q;           /* bytes waiting for FT_Read */
    size_t qn, qcap;
    /* request decoder */
    int st, esc, mark, kind, index, need, got, dest, type, size, seq;
    unsigned sum, s1, s2;
    unsigned char d[1100];
    /* stick */
    unsigned char config[26], info[256], sensors[4], resets[2], firmware[28], flash[4096];
    /* SRI */
    long address, connect, clock_offset, fw, prof_cap, miss_cap;
    unsigned char name[16], perm[2], screen[1022];
    unsigned char prof[NPROF][PROFSZ], miss[NMISS][MISSZ];
    char prof_ok[NPROF], miss_ok[NMISS];
} Dev;

typedef struct { const char *key; size_t off; int size; } Field; /* size 0: number */
#define F(k, m, n) { k, offsetof(Dev, m), n }
static const Field tsi_fields[] = {
    F("config", config, 26), { "info1", offsetof(Dev, info), 64 },
    { "info2", offsetof(Dev, info) + 64, 64 }, { "info3", offsetof(Dev, info) + 128, 64 },
    { "info4", offsetof(Dev, info) + 192, 64 }, F("sensors", sensors, 4), F("resets", resets, 2),
    F("firmware", firmware, 28), F("flash", flash, 4096), { 0, 0, 0 } };
static const Field sri_fields[] = {
    F("address", address, 0), F("connect", connect, 0), F("clock_offset", clock_offset, 0),
    F("firmware", fw, 0), F("profile_capacity", prof_cap, 0), F("mission_capacity", miss_cap, 0),
    F("name", name, 16), F("permissions", perm, 2), F("screen", screen, 1022), { 0, 0, 0 } };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Dev *open_dev[MAXOPEN];

/* ---------------------------------------------------------------- device files */

static int cmp_names(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

static int is_kind(const char *name, const char *ext)
{
    size_t n = strlen(name);
    return n > 4 && strcmp(name + n - 4, ext) == 0;
}

/* Fills names[] with the device file names in name order; returns the count. */
static int list_files(char names[][256])
{
    const char *dir = getenv("FTD2XX_DEVICES");
    char *p[MAXFILES];
    char tmp[MAXFILES][256];
    int n = 0, i;
    DIR *d;
    struct dirent *e;

    if (!dir || !*dir || !(d = opendir(dir)))
        return 0;
    while ((e = readdir(d)) && n < MAXFILES)
        if ((is_kind(e->d_name, ".tsi") || is_kind(e->d_name, ".sri")) && strlen(e->d_name) < 256) {
            strcpy(tmp[n], e->d_name);
            p[n] = tmp[n];
            n++;
        }
    closedir(d);
    qsort(p, n, sizeof p[0], cmp_names);
    for (i = 0; i < n; i++)
        strcpy(names[i], p[i]);
    return n;
}

static unsigned char *field_bytes(Dev *v, const char *key, int *size, long **num)
{
    const Field *f = v->sri ? sri_fields : tsi_fields;
    int k;

    *num = 0;
    if (v->sri && sscanf(key, "profile %d", &k) == 1 && k >= 0 && k < NPROF) {
        v->prof_ok[k] = 1;
        *size = PROFSZ;
        return v->prof[k];
    }
    if (v->sri && sscanf(key, "mission %d", &k) == 1 && k >= 0 && k < NMISS) {
        v->miss_ok[k] = 1;
        *size = MISSZ;
        return v->miss[k];
    }
    for (; f->key; f++)
        if (strcmp(f->key, key) == 0) {
            *size = f->size;
            if (!f->size)
                *num = (long *)((char *)v + f->off);
            return (unsigned char *)v + f->off;
        }
    return 0;
}

static void load(Dev *v)
{
    FILE *fp = fopen(v->path, "r");
    char line[4096], *s, *c, *tok;
    unsigned char *cur = 0;
    int cursize = 0, pos = 0, inhead = 1;
    long *num = 0;
    size_t hn = 0;

    v->head = calloc(1, 1);
    if (!fp)
        return;
    while (fgets(line, sizeof line, fp)) {
        if (inhead && (line[0] == '#' || line[strspn(line, " \t\r\n")] == 0)) {
            v->head = realloc(v->head, hn + strlen(line) + 1);
            strcpy(v->head + hn, line);
            hn += strlen(line);
            continue;
        }
        inhead = 0;
        if ((c = strchr(line, '#')))
            *c = 0;
        s = line;
        if ((c = strchr(line, ':'))) {
            *c = 0;
            while (*s == ' ' || *s == '\t')
                s++;
            for (tok = c - 1; tok >= s && (*tok == ' ' || *tok == '\t'); tok--)
                *tok = 0;
            cur = field_bytes(v, s, &cursize, &num);
            pos = 0;
            s = c + 1;
            if (num) {
                *num = strtol(s, 0, 10);
                cur = 0;
                continue;
            }
        }
        for (tok = strtok(s, " \t\r\n"); tok && cur; tok = strtok(0, " \t\r\n"))
            if (pos < cursize)
                cur[pos++] = (unsigned char)strtoul(tok, 0, 16);
    }
    fclose(fp);
}

static void put_bytes(FILE *fp, const char *key, const unsigned char *b, int n)
{
    int i;

    while (n > 0 && b[n - 1] == 0xFF)
        n--;
    fprintf(fp, "%s:", key);
    for (i = 0; i < n; i++)
        fprintf(fp, "%s%02X", n > 32 && i % 32 == 0 ? "\n  " : " ", b[i]);
    fputc('\n', fp);
}

static void save(Dev *v)
{
    char tmp[1100], key[32];
    const Field *f = v->sri ? sri_fields : tsi_fields;
    FILE *fp;
    int i;

    snprintf(tmp, sizeof tmp, "%s.tmp", v->path);
    if (!(fp = fopen(tmp, "w")))
        return;
    fputs(v->head && *v->head ? v->head
                              : "# Device file of the ftd2xx stand-in; format: stubs/ftd2xx/ftd2xx.c\n", fp);
    for (; f->key; f++)
        if (f->size)
            put_bytes(fp, f->key, (unsigned char *)v + f->off, f->size);
        else
            fprintf(fp, "%s: %ld\n", f->key, *(long *)((char *)v + f->off));
    for (i = 0; v->sri && i < NPROF; i++)
        if (v->prof_ok[i]) {
            snprintf(key, sizeof key, "profile %d", i);
            put_bytes(fp, key, v->prof[i], PROFSZ);
        }
    for (i = 0; v->sri && i < NMISS; i++)
        if (v->miss_ok[i]) {
            snprintf(key, sizeof key, "mission %d", i);
            put_bytes(fp, key, v->miss[i], MISSZ);
        }
    fclose(fp);
    rename(tmp, v->path);
}

/* ---------------------------------------------------------------- output queue */

static void out(Dev *v, unsigned char b)
{
    if (v->qn == v->qcap) {
        v->qcap = v->qcap ? 2 * v->qcap : 4096;
        v->q = realloc(v->q, v->qcap);
    }
    v->q[v->qn++] = b;
}

/* ---------------------------------------------------------------- logger stick */

static void stick_out(Dev *v, unsigned char b) /* escaped */
{
    if (b >= 254) {
        out(v, 254);
        out(v, b - 254);
    } else
        out(v, b);
}

static void stick_answer(Dev *v)
{
    const unsigned char *p = 0;
    int n = 0, i, type = v->info[3];
    unsigned sum = v->index;

    switch (v->kind) {
    case 0x83: p = v->config; n = 26; break;
    case 0x81: if (v->index >= 1 && v->index <= 4) { p = v->info + 64 * (v->index - 1); n = 64; } break;
    case 0x82: if (v->index >= 1 && v->index <= 16) { p = v->flash + 256 * (v->index - 1); n = 256; } break;
    case 0x84: p = v->sensors; n = type == 0x50 ? 4 : type == 0x10 ? 3 : 2; break;
    case 0x86: p = v->resets; n = 2; break;
    case 0x87: p = v->firmware; n = 28; break;
    }
    if (!p)
        return; /* nothing to answer: the host times out */
    out(v, 255);
    out(v, 255);
    stick_out(v, v->kind);
    stick_out(v, v->index);
    for (i = 0; i < n; i++) {
        stick_out(v, p[i]);
        sum += p[i];
    }
    if (v->kind != 0x87)
        stick_out(v, sum & 0xFF);
}

static void stick_write(Dev *v)
{
    switch (v->kind) {
    case 0x00: memcpy(v->config, v->d, 26); break;
    case 0x01: if (v->index >= 1 && v->index <= 4) memcpy(v->info + 64 * (v->index - 1), v->d, 64); break;
    case 0x04: if (v->index >= 1 && v->index <= 4) memcpy(v->flash + 64 * (v->index - 1), v->d, 64); break;
    case 0x02:
        if (v->index == 1) memset(v->info, 0xFF, 64);
        if (v->index == 2) memset(v->info + 64, 0xFF, 192);
        break;
    case 0x03: memset(v->flash, 0xFF, sizeof v->flash); break;
    default: return;
    }
    save(v);
}

enum { S_IDLE, S_KIND, S_INDEX, S_DATA, S_SUM, S_TRAIL };

static void stick_byte(Dev *v, unsigned char b)
{
    out(v, b); /* echo, twice */
    out(v, b);
    if (b == 255) {
        if (v->st == S_TRAIL)
            stick_answer(v);
        v->st = S_KIND;
        v->esc = 0;
        return;
    }
    if (b == 254 && !v->esc) {
        v->esc = 1;
        return;
    }
    if (v->esc) {
        v->esc = 0;
        if (b > 1) {
            v->st = S_IDLE;
            return;
        }
        b += 254;
    }
    switch (v->st) {
    case S_KIND:
        v->kind = b;
        v->need = b == 0x00 ? 26 : (b == 0x01 || b == 0x04) ? 64 : 0;
        v->got = 0;
        v->sum = 0;
        v->index = 0;
        v->st = b == 0x00 ? S_DATA : S_INDEX;
        break;
    case S_INDEX:
        v->index = b;
        v->sum = b;
        v->st = v->need ? S_DATA : S_SUM;
        break;
    case S_DATA:
        v->d[v->got++] = b;
        v->sum += b;
        if (v->got == v->need)
            v->st = S_SUM;
        break;
    case S_SUM:
        v->st = S_IDLE;
        if ((v->sum & 0xFF) != b)
            break;
        if (v->kind & 0x80)
            v->st = S_TRAIL;
        else
            stick_write(v);
        break;
    default:
        v->st = S_IDLE;
    }
}

/* ---------------------------------------------------------------- SRI unit */

static void sri_put(Dev *v, const unsigned char *b, int n) /* communication.putBytes */
{
    int i;

    for (i = 0; i < n; i++) {
        v->s1 += b[i];
        if (v->s1 >= 255) v->s1 -= 255;
        v->s2 += v->s1;
        if (v->s2 >= 255) v->s2 -= 255;
        if (b[i] >= 254) {
            if (!v->esc)
                out(v, 254);
            v->esc = (unsigned char)((v->esc << 2) | ((b[i] & 3) - 1));
            if (v->esc & 192) {
                out(v, v->esc);
                v->esc = 0;
            }
        } else {
            if (v->esc)
                out(v, v->esc);
            v->esc = 0;
            out(v, b[i]);
        }
    }
}

static void sri_answer(Dev *v, const unsigned char *c, int n)
{
    unsigned char h[7] = { 255, (unsigned char)v->address, (unsigned char)v->type, (unsigned char)n,
                           (unsigned char)(n >> 8), (unsigned char)v->seq, (unsigned char)(v->seq >> 8) };
    unsigned chk;
    unsigned char k[2];

    out(v, 255);
    out(v, 255);
    out(v, 255);
    v->s1 = v->s2 = 0;
    v->esc = 0;
    sri_put(v, h, 7);
    sri_put(v, c, n);
    chk = (v->s1 + v->s2) % 255;
    k[0] = (unsigned char)(255 - chk);
    k[1] = (unsigned char)v->s2;
    sri_put(v, k, 1);
    sri_put(v, k + 1, 1);
    if (v->esc)
        out(v, v->esc);
    v->esc = 0;
}

static void set16(unsigned char *p, unsigned x)
{
    p[0] = (unsigned char)x;
    p[1] = (unsigned char)(x >> 8);
}

static int last_plus_one(const char *ok, int n)
{
    while (n > 0 && !ok[n - 1])
        n--;
    return n;
}

static void sri_request(Dev *v)
{
    static unsigned char r[INFOSZ];
    unsigned char *c = v->d;
    int n = v->size, m, p;
    uint32_t clock;

    switch (v->type) {
    case 0x01: /* UNIT_INFO */
        if (n >= 1 && c[0] != v->connect) {
            v->connect = c[0];
            save(v);
        }
        clock = (uint32_t)(time(0) - EPOCH2000 + v->clock_offset);
        r[0] = (unsigned char)v->connect;
        r[1] = (unsigned char)clock;
        r[2] = (unsigned char)(clock >> 8);
        r[3] = (unsigned char)(clock >> 16);
        r[4] = (unsigned char)(clock >> 24);
        r[5] = (unsigned char)v->address;
        memcpy(r + 6, v->name, 16);
        set16(r + 22, (unsigned)v->fw);
        set16(r + 24, (unsigned)last_plus_one(v->prof_ok, NPROF));
        set16(r + 26, (unsigned)v->prof_cap);
        set16(r + 28, (unsigned)last_plus_one(v->miss_ok, NMISS));
        set16(r + 30, (unsigned)v->miss_cap);
        memcpy(r + 32, v->screen, sizeof v->screen);
        sri_answer(v, r, INFOSZ);
        return;
    case 0x21: /* stores name and permissions, answered like 0x20 */
        if (n >= 18) {
            memcpy(v->name, c, 16);
            memcpy(v->perm, c + 16, 2);
            save(v);
        }
        /* fall through */
    case 0x20:
        memcpy(r, v->name, 16);
        memcpy(r + 16, v->perm, 2);
        sri_answer(v, r, 18);
        return;
    case 0x30: /* EPOCH: the clock runs on from the value given */
        if (n >= 4) {
            v->clock_offset = (long)(c[0] | c[1] << 8 | c[2] << 16 | (uint32_t)c[3] << 24) - (time(0) - EPOCH2000);
            save(v);
        }
        break;
    case 0x40: /* BANK_ERASE */
        if (n >= 10) {
            c[9] = memcmp(c, "_ERASE_", 7) != 0 || c[8] > NMISS;
            if (!c[9] && c[8] == 0) {
                memset(v->prof, 0xFF, sizeof v->prof);
                memset(v->prof_ok, 0, sizeof v->prof_ok);
            } else if (!c[9]) {
                memset(v->miss[c[8] - 1], 0xFF, MISSZ);
                v->miss_ok[c[8] - 1] = 0;
            }
            if (!c[9])
                save(v);
        }
        break;
    case 0x10: /* MEM_READ: 512 bytes of a stored mission */
        if (v->seq >= 0x100 && (m = (v->seq - 0x100) / 9) < NMISS) {
            sri_answer(v, v->miss[m] + 512 * ((v->seq - 0x100) % 9), 512);
            return;
        }
        n = 0;
        break;
    case 0x14: case 0x15: case 0x16: /* PROFRAW_0-2 */
        if (n >= 176 && v->seq >= 0x10 && (p = (v->seq - 0x10) / 2) < NPROF && p < v->prof_cap) {
            if (!v->prof_ok[p])
                memset(v->prof[p], 0xFF, PROFSZ);
            memcpy(v->prof[p] + 176 * ((v->seq - 0x10) % 2 * 3 + v->type - 0x14), c, 176);
            v->prof_ok[p] = 1;
            save(v);
        }
        break;
    default:
        n = 0;
    }
    sri_answer(v, c, n); /* write requests: answered with their content */
}

enum { R_IDLE, R_DEST, R_SRC, R_TYPE, R_SIZE1, R_SIZE2, R_SEQ1, R_SEQ2, R_DATA, R_SUM1, R_SUM2 };

static void sri_decoded(Dev *v, unsigned char b)
{
    v->s1 += b;
    if (v->s1 >= 255) v->s1 -= 255;
    v->s2 += v->s1;
    if (v->s2 >= 255) v->s2 -= 255;
    switch (v->st) {
    case R_DEST: v->dest = b; v->st = (b == 0 || b == v->address) ? R_SRC : R_IDLE; break;
    case R_SRC: v->st = R_TYPE; break;
    case R_TYPE: v->type = b; v->st = R_SIZE1; break;
    case R_SIZE1: v->size = b; v->st = R_SIZE2; break;
    case R_SIZE2: v->size |= b << 8; v->st = v->size > 1058 ? R_IDLE : R_SEQ1; break;
    case R_SEQ1: v->seq = b; v->st = R_SEQ2; break;
    case R_SEQ2: v->seq |= b << 8; v->got = 0; v->st = v->size ? R_DATA : R_SUM1; break;
    case R_DATA: v->d[v->got++] = b; if (v->got == v->size) v->st = R_SUM1; break;
    case R_SUM1: v->st = R_SUM2; break;
    case R_SUM2:
        v->st = R_IDLE;
        if ((v->s1 == 0 || v->s1 == 255) && (v->s2 == 0 || v->s2 == 255))
            sri_request(v);
        break;
    default: v->st = R_IDLE;
    }
}

static void sri_byte(Dev *v, unsigned char b)
{
    int sh;

    if (b == 255) {
        v->st = R_DEST;
        v->s1 = v->s2 = 0;
        v->mark = 0;
        return;
    }
    if (b == 254) { /* escape marker */
        v->mark = 1;
        return;
    }
    if (v->mark) { /* escape byte: 2-bit codes from the top, 01 = 254, 10 = 255 */
        v->mark = 0;
        for (sh = 6; sh >= 0; sh -= 2)
            if (((b >> sh) & 3) == 1 || ((b >> sh) & 3) == 2) {
                sri_decoded(v, (unsigned char)(253 + ((b >> sh) & 3)));
                if (v->st == R_IDLE)
                    return;
            }
        return;
    }
    sri_decoded(v, b);
}

/* ---------------------------------------------------------------- D2XX calls */

static Dev *dev(uint32_t h)
{
    return h >= 1 && h <= MAXOPEN ? open_dev[h - 1] : 0;
}

FT_STATUS FT_ListDevices(void *arg1, void *arg2, uint32_t flags)
{
    char names[MAXFILES][256];
    int n = list_files(names);
    uint32_t i = (uint32_t)(uintptr_t)arg1;
    char *b = arg2;

    if (flags & FT_LIST_NUMBER_ONLY) {
        *(uint32_t *)arg1 = (uint32_t)n;
        return FT_OK;
    }
    if (!(flags & FT_LIST_BY_INDEX) || !b)
        return FT_INVALID_PARAMETER;
    if (i >= (uint32_t)n)
        return FT_DEVICE_NOT_FOUND;
    if (flags & FT_OPEN_BY_SERIAL_NUMBER) {
        snprintf(b, 16, "%s", names[i]); /* the file name stands in for the serial */
        if (strchr(b, '.'))
            *strchr(b, '.') = 0;
    } else
        strcpy(b, is_kind(names[i], ".tsi") ? "VelvirexStick Interface" : "SRI");
    return FT_OK;
}

FT_STATUS FT_Open(int number, uint32_t *handle)
{
    char names[MAXFILES][256];
    int n = list_files(names), i, slot = -1;
    Dev *v;

    if (number < 0 || number >= n || !handle)
        return FT_DEVICE_NOT_FOUND;
    pthread_mutex_lock(&lock);
    v = calloc(1, sizeof *v);
    snprintf(v->path, sizeof v->path, "%s/%s", getenv("FTD2XX_DEVICES"), names[number]);
    for (i = MAXOPEN - 1; i >= 0; i--) {
        if (open_dev[i] && strcmp(open_dev[i]->path, v->path) == 0)
            break; /* already open: busy */
        if (!open_dev[i])
            slot = i;
    }
    if (i >= 0 || slot < 0) {
        pthread_mutex_unlock(&lock);
        free(v);
        return FT_DEVICE_NOT_OPENED;
    }
    v->sri = is_kind(names[number], ".sri");
    memset(v->config, 0xFF, offsetof(Dev, address) - offsetof(Dev, config));
    memset(v->name, 0xFF, offsetof(Dev, prof_ok) - offsetof(Dev, name));
    v->prof_cap = NPROF;
    v->miss_cap = NMISS;
    load(v);
    open_dev[slot] = v;
    *handle = (uint32_t)slot + 1;
    pthread_mutex_unlock(&lock);
    return FT_OK;
}

FT_STATUS FT_Close(uint32_t h)
{
    Dev *v;

    pthread_mutex_lock(&lock);
    if ((v = dev(h))) {
        open_dev[h - 1] = 0;
        free(v->q);
        free(v->head);
        free(v);
    }
    pthread_mutex_unlock(&lock);
    return v ? FT_OK : FT_INVALID_HANDLE;
}

FT_STATUS FT_Write(uint32_t h, unsigned char *buf, uint32_t n, uint32_t *written)
{
    Dev *v;
    uint32_t i;

    pthread_mutex_lock(&lock);
    if ((v = dev(h)))
        for (i = 0; i < n; i++)
            (v->sri ? sri_byte : stick_byte)(v, buf[i]);
    pthread_mutex_unlock(&lock);
    if (written)
        *written = v ? n : 0;
    return v ? FT_OK : FT_INVALID_HANDLE;
}

FT_STATUS FT_Read(uint32_t h, unsigned char *buf, uint32_t n, uint32_t *got)
{
    Dev *v;
    size_t k = 0;

    pthread_mutex_lock(&lock);
    if ((v = dev(h))) {
        k = v->qn < n ? v->qn : n;
        memcpy(buf, v->q, k);
        memmove(v->q, v->q + k, v->qn - k);
        v->qn -= k;
    }
    pthread_mutex_unlock(&lock);
    if (got)
        *got = (uint32_t)k;
    return v ? FT_OK : FT_INVALID_HANDLE;
}

FT_STATUS FT_Purge(uint32_t h, uint32_t mask)
{
    Dev *v;

    pthread_mutex_lock(&lock);
    if ((v = dev(h)) && (mask & FT_PURGE_RX))
        v->qn = 0;
    pthread_mutex_unlock(&lock);
    return v ? FT_OK : FT_INVALID_HANDLE;
}

static FT_STATUS ok_if_open(uint32_t h)
{
    FT_STATUS s;

    pthread_mutex_lock(&lock);
    s = dev(h) ? FT_OK : FT_INVALID_HANDLE;
    pthread_mutex_unlock(&lock);
    return s;
}

FT_STATUS FT_ResetDevice(uint32_t h) { return ok_if_open(h); }
FT_STATUS FT_SetBaudRate(uint32_t h, uint32_t baud) { (void)baud; return ok_if_open(h); }
FT_STATUS FT_SetDataCharacteristics(uint32_t h, unsigned char bits, unsigned char stop, unsigned char parity)
{ (void)bits; (void)stop; (void)parity; return ok_if_open(h); }
FT_STATUS FT_SetFlowControl(uint32_t h, unsigned short flow, unsigned char xon, unsigned char xoff)
{ (void)flow; (void)xon; (void)xoff; return ok_if_open(h); }
FT_STATUS FT_SetTimeouts(uint32_t h, uint32_t rd, uint32_t wr) { (void)rd; (void)wr; return ok_if_open(h); }
FT_STATUS FT_ClrDtr(uint32_t h) { return ok_if_open(h); }
FT_STATUS FT_SetDtr(uint32_t h) { return ok_if_open(h); }
FT_STATUS FT_ClrRts(uint32_t h) { return ok_if_open(h); }
FT_STATUS FT_SetRts(uint32_t h) { return ok_if_open(h); }
FT_STATUS FT_SetBitMode(uint32_t h, unsigned char mask, unsigned char mode)
{ (void)mask; (void)mode; return ok_if_open(h); }

/* ---------------------------------------------------------------- Windows calls */

/* Kernel32: milliseconds, counted from the first call (so no wrap for 49 days). */
uint32_t GetTickCount(void)
{
    static struct timespec t0;
    struct timespec t;

    clock_gettime(CLOCK_MONOTONIC, &t);
    if (!t0.tv_sec && !t0.tv_nsec)
        t0 = t;
    return (uint32_t)((t.tv_sec - t0.tv_sec) * 1000 + (t.tv_nsec - t0.tv_nsec) / 1000000 + 1);
}

/* user32: the window drag of fSLP; nothing to do here. */
int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}

int ReleaseCapture(void) { return 1; }

/* Ws2_32 (deviceBT): Winsock starts, and no Bluetooth device is ever found. */
int WSAStartup(short version, void *data) { (void)version; (void)data; return 0; }
int WSACleanup(void) { return 0; }

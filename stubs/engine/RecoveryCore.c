/*
 * Stand-in for the Windows recovery engine RecoveryCore.dll behind src/ImportDll.cs.
 * Scans walk a mounted folder of this machine and keep every entry in memory until MemClear;
 * restoring copies the entry's bytes. Disk numbers follow /sys/block as the WMI stand-in does.
 * Build: gcc -shared -fPIC -O2 -pthread -o bin/libRecoveryCore.so stubs/engine/RecoveryCore.c
 */
#define _GNU_SOURCE
#define _FILE_OFFSET_BITS 64
#include <dirent.h>
#include <fcntl.h>
#include <limits.h>
#include <mntent.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mount.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define FIRST_NUM 16
#define ROOT_FAT32 2        /* EnumFileSystemType.FAT32 */
#define ROOT_NTFS 5         /* EnumFileSystemType.NTFS */
#define CHUNK (1 << 20)
#define SECTOR 512

typedef struct
{
    const uint16_t *filename;
    const uint16_t *filemodifytime;
    uint64_t filesize;
    uint16_t fileflag;
    uint64_t num;
    uint64_t parentnum;
} FileInfoStruct;

typedef struct
{
    uint64_t sectornum;
    uint64_t sectorcount;
} SectorInfoStruct;

typedef void (*progress_cb)(uint16_t percent, uint64_t remaining);
typedef void (*info_cb)(void *info);
typedef void (*onoff_cb)(void);

/* one found entry; num = FIRST_NUM + index in g_ent */
struct entry
{
    char *path;
    uint16_t *name;
    uint16_t *time;
    uint64_t size;
    uint16_t flag;
    uint64_t parent;
};

static progress_cb g_progress;
static info_cb g_info;
static info_cb g_sector;
static onoff_cb g_pause_cb, g_cont_cb;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;      /* entries and scan state */
static pthread_mutex_t g_scan_lock = PTHREAD_MUTEX_INITIALIZER; /* one scan at a time */
static struct entry *g_ent;
static size_t g_count, g_cap;
static int g_running, g_stop, g_pause_req, g_in_pause;

void RegistOutputProgressInfo(progress_cb cb) { g_progress = cb; }
void RegistOutputInfo(info_cb cb) { g_info = cb; }
void RegistOutputSectorInfo(info_cb cb) { g_sector = cb; }
void RegistOnOffInfo(onoff_cb pause, onoff_cb cont) { g_pause_cb = pause; g_cont_cb = cont; }

/* ---------- text ---------- */

static uint16_t *to16(const char *s)
{
    const unsigned char *u = (const unsigned char *)s;
    uint16_t *out = malloc((strlen(s) + 1) * sizeof(uint16_t)), *p = out;
    while (*u)
    {
        uint32_t c = *u++;
        int k = 0;
        if (c >= 0xf8 || (c >= 0x80 && c < 0xc0)) c = 0xfffd;
        else if (c >= 0xf0) { c &= 0x07; k = 3; }
        else if (c >= 0xe0) { c &= 0x0f; k = 2; }
        else if (c >= 0xc0) { c &= 0x1f; k = 1; }
        for (; k > 0 && (*u & 0xc0) == 0x80; k--) c = (c << 6) | (*u++ & 0x3f);
        if (k > 0 || c > 0x10ffff) c = 0xfffd;
        if (c >= 0x10000)
        {
            c -= 0x10000;
            *p++ = 0xd800 + (c >> 10);
            *p++ = 0xdc00 + (c & 0x3ff);
        }
        else *p++ = c;
    }
    *p = 0;
    return out;
}

static char *to8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xd800 && c < 0xdc00 && s[i + 1] >= 0xdc00 && s[i + 1] < 0xe000)
            c = 0x10000 + ((c - 0xd800) << 10) + (s[++i] - 0xdc00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xc0 | c >> 6; *p++ = 0x80 | (c & 0x3f); }
        else if (c < 0x10000) { *p++ = 0xe0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3f); *p++ = 0x80 | (c & 0x3f); }
        else { *p++ = 0xf0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3f); *p++ = 0x80 | (c >> 6 & 0x3f); *p++ = 0x80 | (c & 0x3f); }
    }
    *p = 0;
    return out;
}

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* progress in hundredths of a per cent, at most every 50 ms; remaining time from the pace so far */
static void progress(uint64_t done, uint64_t total, double start, double *last)
{
    double t = now();
    if (!g_progress || t - *last < 0.05) return;
    *last = t;
    uint64_t pct = total ? done * 10000 / total : 0;
    uint64_t remain = done ? (uint64_t)((t - start) * (total - done) / done) : 0;
    g_progress(pct > 10000 ? 10000 : pct, remain);
}

static void progress_end(void)
{
    if (g_progress) g_progress(20000, 0);
}

/* ---------- pause / continue / stop ---------- */

/* called by the scanner for every entry: honours a pause request, returns 1 when stopped */
static int check_control(void)
{
    pthread_mutex_lock(&g_lock);
    int pause = g_pause_req && !g_stop && g_pause_cb, stop = g_stop;
    g_pause_req = 0;
    g_in_pause = pause;
    pthread_mutex_unlock(&g_lock);
    if (!pause) return stop;
    g_pause_cb();   // blocks until the continue callback releases it
    pthread_mutex_lock(&g_lock);
    g_in_pause = 0;
    stop = g_stop;
    pthread_mutex_unlock(&g_lock);
    return stop;
}

void PauseScan(void)
{
    pthread_mutex_lock(&g_lock);
    if (g_running) g_pause_req = 1;
    pthread_mutex_unlock(&g_lock);
}

/* drops a pending pause; a scanner inside (or entering) the pause callback is released */
void ContinueScan(void)
{
    for (;;)
    {
        pthread_mutex_lock(&g_lock);
        g_pause_req = 0;
        int parked = g_in_pause;
        pthread_mutex_unlock(&g_lock);
        if (!parked) return;
        usleep(10000);  // let the pause callback reach its wait
        if (g_cont_cb) g_cont_cb();
    }
}

void StopScan(void)
{
    pthread_mutex_lock(&g_lock);
    if (g_running) g_stop = 1;
    pthread_mutex_unlock(&g_lock);
    ContinueScan();
}

/* ---------- scan ---------- */

/* the FileSystemType the program sets for the drive (NormalModeForm2, WizardModeForm1): FAT32
 * only when its file-system name, here the mount's type, reads "fat32" in any letter case */
static uint64_t root_marker(const char *dir)
{
    uint64_t root = ROOT_NTFS;
    FILE *f = setmntent("/proc/mounts", "r");
    struct mntent *m;
    while (f && (m = getmntent(f)))
        if (!strcmp(m->mnt_dir, dir)) root = strcasecmp(m->mnt_type, "fat32") ? ROOT_NTFS : ROOT_FAT32;
    if (f) endmntent(f);
    return root;
}

struct walk
{
    char path[PATH_MAX];
    dev_t dev;
    uint64_t root;          /* parent number of top-level entries */
    int magic, counting;
    uint64_t total, done;
    double start, last;
};

static const char *signature_ext(const char *path)
{
    unsigned char b[12] = { 0 };
    int fd = open(path, O_RDONLY | O_CLOEXEC);
    if (fd < 0) return NULL;
    ssize_t n = read(fd, b, sizeof b);
    close(fd);
    if (n < 2) return NULL;
    if (!memcmp(b, "\xff\xd8\xff", 3)) return "jpg";
    if (!memcmp(b, "\x89PNG", 4)) return "png";
    if (!memcmp(b, "GIF8", 4)) return "gif";
    if (!memcmp(b, "%PDF", 4)) return "pdf";
    if (!memcmp(b, "PK\x03\x04", 4)) return "zip";
    if (!memcmp(b, "Rar!", 4)) return "rar";
    if (!memcmp(b, "\x37\x7a\xbc\xaf", 4)) return "7z";
    if (!memcmp(b, "ID3", 3) || !memcmp(b, "\xff\xfb", 2)) return "mp3";
    if (!memcmp(b, "RIFF", 4) && !memcmp(b + 8, "AVI", 3)) return "avi";
    if (!memcmp(b + 4, "ftyp", 4)) return "mp4";
    if (!memcmp(b, "\xd0\xcf\x11\xe0", 4)) return "doc";
    if (!memcmp(b, "\x30\x26\xb2\x75", 4)) return "wma";
    if (!memcmp(b, "BM", 2)) return "bmp";
    return NULL;
}

/* stores the entry, hands it to the file callback and returns its num */
static uint64_t report(struct walk *w, const char *name, const struct stat *st, uint64_t parent)
{
    int dir = S_ISDIR(st->st_mode);
    if (w->magic && dir) return w->root;   // deep scan: no folders, every file under the root
    uint64_t num = FIRST_NUM + g_count;    // only the scanner appends (g_scan_lock)
    char buf[64], *label = (char *)name;
    if (w->magic)
    {
        const char *ext = signature_ext(w->path), *dot = strrchr(name, '.');
        if (!ext) ext = dot && dot != name && dot[1] ? dot + 1 : "dat";
        label = malloc(strlen(ext) + 24);
        sprintf(label, "%llu.%s", (unsigned long long)num, ext);
    }
    struct tm tm;
    localtime_r(&st->st_mtime, &tm);
    strftime(buf, sizeof buf, "%Y-%m-%d %H:%M:%S", &tm);

    struct entry e = { strdup(w->path), to16(label), to16(buf), dir ? 0 : st->st_size, dir ? 2 : 0, parent };
    if (label != name) free(label);
    pthread_mutex_lock(&g_lock);
    if (g_count == g_cap)
    {
        g_cap = g_cap ? g_cap * 2 : 4096;
        g_ent = realloc(g_ent, g_cap * sizeof *g_ent);
    }
    g_ent[g_count++] = e;
    pthread_mutex_unlock(&g_lock);

    FileInfoStruct info = { e.name, e.time, e.size, e.flag, num, parent };
    if (g_info) g_info(&info);
    return num;
}

/* w->path[0..len) is the folder; its regular files and folders on the same device, depth first */
static void walk(struct walk *w, size_t len, uint64_t parent)
{
    DIR *d = opendir(w->path);
    if (!d) return;
    struct dirent *de;
    while ((de = readdir(d)) && !check_control())
    {
        const char *name = de->d_name;
        if (!strcmp(name, ".") || !strcmp(name, "..")) continue;
        size_t at = len, n = strlen(name);
        if (w->path[at - 1] != '/') w->path[at++] = '/';
        if (at + n >= sizeof w->path) continue;
        memcpy(w->path + at, name, n + 1);
        struct stat st;
        if (!lstat(w->path, &st) && st.st_dev == w->dev && (S_ISDIR(st.st_mode) || S_ISREG(st.st_mode)))
        {
            uint64_t num = 0;
            if (w->counting) w->total++;
            else
            {
                num = report(w, name, &st, parent);
                progress(++w->done, w->total, w->start, &w->last);
            }
            if (S_ISDIR(st.st_mode)) walk(w, at + n, num);
        }
        w->path[len] = 0;
    }
    closedir(d);
}

static int scan(const char *root, int magic)
{
    static struct walk w;   // one scan at a time; too big for a thread stack
    struct stat st;
    size_t len = strlen(root);
    DIR *d = opendir(root);
    if (!d || len >= sizeof w.path || stat(root, &st))
    {
        if (d) closedir(d);
        return 0;
    }
    closedir(d);
    memcpy(w.path, root, len + 1);
    while (len > 1 && w.path[len - 1] == '/') w.path[--len] = 0;
    w.dev = st.st_dev;
    w.root = root_marker(w.path);
    w.magic = magic;
    w.total = w.done = 0;
    w.start = now();
    w.last = 0;
    progress(0, 1, w.start, &w.last);
    w.counting = 1;
    walk(&w, len, w.root);
    w.counting = 0;
    walk(&w, len, w.root);
    return 1;
}

int OnScan(const uint16_t *name, int isFormated, int isMagicUneraser)
{
    (void)isFormated;   // a formatted disk scans like a deleted-file scan
    char *root = name ? to8(name) : NULL;
    pthread_mutex_lock(&g_scan_lock);
    pthread_mutex_lock(&g_lock);
    g_running = 1;
    g_stop = g_pause_req = 0;
    pthread_mutex_unlock(&g_lock);

    int ok = root && scan(root, isMagicUneraser);
    progress_end();

    pthread_mutex_lock(&g_lock);
    g_running = g_pause_req = 0;
    pthread_mutex_unlock(&g_lock);
    pthread_mutex_unlock(&g_scan_lock);
    free(root);
    return ok;
}

int GetParentAttrValue(uint64_t num, FileInfoStruct *info)
{
    int found = 0;
    pthread_mutex_lock(&g_lock);
    if (num >= FIRST_NUM && num - FIRST_NUM < g_count)
    {
        struct entry *e = &g_ent[num - FIRST_NUM];
        FileInfoStruct r = { e->name, e->time, e->size, e->flag, num, e->parent };
        *info = r;
        found = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return found;
}

int OnRestoreFile(uint64_t num, const uint16_t *path, const uint16_t *name)
{
    (void)name;     // path already ends with the file name
    char *src = NULL;
    pthread_mutex_lock(&g_lock);
    if (num >= FIRST_NUM && num - FIRST_NUM < g_count && g_ent[num - FIRST_NUM].flag != 2)
        src = strdup(g_ent[num - FIRST_NUM].path);
    pthread_mutex_unlock(&g_lock);
    if (!src || !path) { free(src); return 0; }

    char *dst = to8(path);
    for (char *p = dst; *p; p++) if (*p == '\\') *p = '/';
    int in = open(src, O_RDONLY | O_CLOEXEC), out = -1, ok = 0;
    struct stat si, so;     // the source itself as the destination: nothing is copied, it fails
    int same = in >= 0 && !fstat(in, &si) && !stat(dst, &so) && si.st_dev == so.st_dev && si.st_ino == so.st_ino;
    if (in >= 0 && !same) out = open(dst, O_WRONLY | O_CREAT | O_TRUNC | O_CLOEXEC, 0644);
    char *buf = malloc(CHUNK);
    if (out >= 0 && buf)
    {
        ssize_t n;
        while ((n = read(in, buf, CHUNK)) > 0)
            if (write(out, buf, n) != n) break;
        ok = n == 0;
    }
    if (out >= 0 && close(out)) ok = 0;
    if (out >= 0 && !ok) unlink(dst);
    free(buf);
    if (in >= 0) close(in);
    free(src);
    free(dst);
    return ok;
}

void MemClear(void)
{
    StopScan();
    pthread_mutex_lock(&g_scan_lock);   // waits for a stopping scan to end
    pthread_mutex_lock(&g_lock);
    for (size_t i = 0; i < g_count; i++)
    {
        free(g_ent[i].path);
        free(g_ent[i].name);
        free(g_ent[i].time);
    }
    free(g_ent);
    g_ent = NULL;
    g_count = g_cap = 0;
    pthread_mutex_unlock(&g_lock);
    pthread_mutex_unlock(&g_scan_lock);
}

/* ---------- disks ---------- */

static uint64_t disk_sectors(const char *name)
{
    char p[300];
    unsigned long long n = 0;
    snprintf(p, sizeof p, "/sys/block/%s/size", name);
    FILE *f = fopen(p, "r");
    if (f)
    {
        if (fscanf(f, "%llu", &n) != 1) n = 0;
        fclose(f);
    }
    return n;
}

static int by_name(const void *a, const void *b) { return strcmp(a, b); }

/* disk number -> /sys/block name: sorted non-loop disks 0..k-1, loopK = k+K */
static int disk_name(int number, char out[32])
{
    static char names[256][32];
    int k = 0;
    DIR *d = opendir("/sys/block");
    if (!d) return 0;
    struct dirent *de;
    while ((de = readdir(d)))
    {
        const char *n = de->d_name;
        if (n[0] == '.' || !strncmp(n, "ram", 3) || !strncmp(n, "zram", 4) || !strncmp(n, "loop", 4)) continue;
        if (strlen(n) < 32 && k < 256 && disk_sectors(n)) strcpy(names[k++], n);
    }
    closedir(d);
    qsort(names, k, sizeof names[0], by_name);
    if (number < 0) return 0;
    if (number < k) strcpy(out, names[number]);
    else snprintf(out, 32, "loop%d", number - k);
    return disk_sectors(out) > 0;
}

/* reads len bytes at off; a failing chunk is re-read by sectors, unreadable ones zeroed and reported */
static void read_chunk(int fd, char *buf, uint64_t off, size_t len, uint64_t sectors, int report_bad)
{
    if (pread(fd, buf, len, off) == (ssize_t)len) return;
    for (size_t s = 0; s < len; s += SECTOR)
    {
        size_t n = len - s < SECTOR ? len - s : SECTOR;
        if (pread(fd, buf + s, n, off + s) == (ssize_t)n) continue;
        memset(buf + s, 0, n);
        if (report_bad && g_sector)
        {
            SectorInfoStruct info = { (off + s) / SECTOR, sectors };
            g_sector(&info);
        }
    }
}

/* copies (out >= 0) or only reads the device; returns 0 when a write fails */
static int pass_disk(int in, int out, uint64_t sectors)
{
    uint64_t size = sectors * SECTOR;
    char *buf = malloc(CHUNK);
    double start = now(), last = 0;
    int ok = buf != NULL;
    for (uint64_t off = 0; ok && off < size; off += CHUNK)
    {
        size_t len = size - off < CHUNK ? size - off : CHUNK;
        read_chunk(in, buf, off, len, sectors, out < 0);
        if (out >= 0 && pwrite(out, buf, len, off) != (ssize_t)len) ok = 0;
        progress(off + len, size, start, &last);
    }
    if (ok && out >= 0 && fsync(out)) ok = 0;
    free(buf);
    return ok;
}

static int open_disk(int number, int flags, uint64_t *sectors)
{
    char name[32], dev[64];
    if (!disk_name(number, name)) return -1;
    *sectors = disk_sectors(name);
    snprintf(dev, sizeof dev, "/dev/%s", name);
    int fd = open(dev, flags | O_CLOEXEC);
    if (fd >= 0) posix_fadvise(fd, 0, 0, POSIX_FADV_DONTNEED);   // read the disk, not a stale cache of it
    return fd;
}

int OnHDDRegenerator(int diskNumber)
{
    uint64_t sectors;
    int fd = open_disk(diskNumber, O_RDONLY, &sectors), ok = 0;
    if (fd >= 0)
    {
        ok = pass_disk(fd, -1, sectors);
        close(fd);
    }
    progress_end();
    return ok;
}

/* like Windows locking a disk for raw writes: its mounted file systems are dismounted first
 * (pass 1 only looks); the disk holding the system ("/") cannot be locked, so it returns 0 */
static int dismount(int number)
{
    char name[32], part[300], real[PATH_MAX];
    if (!disk_name(number, name)) return 0;
    for (int pass = 0; pass < 2; pass++)
    {
        FILE *f = setmntent("/proc/mounts", "r");
        struct mntent *m;
        while (f && (m = getmntent(f)))
        {
            if (strncmp(m->mnt_fsname, "/dev/", 5) || !realpath(m->mnt_fsname, real)) continue;
            const char *dev = real + 5;
            snprintf(part, sizeof part, "/sys/block/%s/%s", name, dev);
            if (strcmp(dev, name) && access(part, F_OK)) continue;
            if (!pass && !strcmp(m->mnt_dir, "/")) { endmntent(f); return 0; }
            if (pass) umount2(m->mnt_dir, MNT_DETACH);
        }
        if (f) endmntent(f);
    }
    return 1;
}

int OnDiskCloning(int sourceNumber, int targetNumber)
{
    uint64_t src_sectors = 0, dst_sectors = 0;
    int ok = 0, in = -1, out = -1;
    if (sourceNumber != targetNumber)
    {
        sync();     // what the source's file systems still hold in memory goes to the disk first
        in = open_disk(sourceNumber, O_RDONLY, &src_sectors);
        if (in >= 0 && dismount(targetNumber))
            out = open_disk(targetNumber, O_WRONLY, &dst_sectors);
    }
    if (in >= 0 && out >= 0 && dst_sectors >= src_sectors)
        ok = pass_disk(in, out, src_sectors);
    if (out >= 0 && close(out)) ok = 0;
    if (in >= 0) close(in);
    progress_end();
    return ok;
}

/* Stand-in for the transfer engine solrovan.dll that Models/SolroVanModel.cs calls. Batches and their
   tasks (one per requested id, or per uploaded file: a folder gives one for each file in it and its
   subfolders) live in memory; each status or list request moves an
   active batch's transfer on by a tenth of its bytes until it is complete. No bytes are moved. */
#include <stdio.h>
#include <time.h>
#include <sys/stat.h>
#include "pbwire.h"

#ifdef _WIN32
#include <windows.h>
typedef struct _stat64 stat_t;
#define stat_f _stat64
typedef struct { HANDLE h; WIN32_FIND_DATAA fd; int started; } dir_t;
static int dir_open(dir_t *d, const char *path)
{
    char pattern[4100];
    snprintf(pattern, sizeof pattern, "%s/*", path);
    d->started = 0;
    return (d->h = FindFirstFileA(pattern, &d->fd)) != INVALID_HANDLE_VALUE;
}
static const char *dir_next(dir_t *d)
{
    if (d->started++ && !FindNextFileA(d->h, &d->fd)) return NULL;
    return d->fd.cFileName;
}
static void dir_close(dir_t *d) { FindClose(d->h); }
#else
#include <dirent.h>
typedef struct stat stat_t;
#define stat_f stat
typedef DIR *dir_t;
static int dir_open(dir_t *d, const char *path) { return (*d = opendir(path)) != NULL; }
static const char *dir_next(dir_t *d)
{
    struct dirent *e = readdir(*d);
    return e ? e->d_name : NULL;
}
static void dir_close(dir_t *d) { closedir(*d); }
#endif

/* TransfersErrorCodes.cs */
enum { ERR_CREDENTIALS = -2, ERR_BATCHID = -3, ERR_NOT_READY = -4, ERR_TASK = -5, ERR_NOT_ACTIVE = -6,
       ERR_NOT_STOPPED = -7, ERR_SCAN = -9 };
/* BatchStatus, BatchType and dormebex_task_t.TaskStatus */
enum { ACTIVE = 1, STOPPED = 3, COMPLETE = 4, CANCELLED = 5, READY = 8 };
enum { DOWNLOAD = 0, UPLOAD = 1 };
enum { T_READY = 2, T_TRANSFERRING = 3, T_COMPLETE = 4, T_CANCELLED = 6, T_STOPPED = 8 };

/* Download categories offered for each requested id, with their sizes per id. */
static const struct { const char *name, *group; uint64_t size, wmSize; } categories[] = {
    { "Original", "Video", 256u << 20, 240u << 20 },
    { "Proxy", "Video", 32u << 20, 30u << 20 },
    { "Audio", "Other", 8u << 20, 8u << 20 },
    { "Stills", "Other", 2u << 20, 2u << 20 },
};
#define NCATEGORIES (sizeof categories / sizeof categories[0])

typedef struct { char id[16], name[256]; int status; int64_t total, done; } task;
typedef struct batch {
    struct batch *next;
    uint32_t id;
    int type, status, ntasks;
    task *tasks;
    int64_t created, completed;
    time_t since;     /* when it last became active */
    double duration;  /* active seconds before that */
} batch;
typedef struct { batch *batches; uint32_t lastId; int loggedIn, forceUpdateRequired; } context;

static batch *find(context *c, pb_in in)
{
    uint64_t v = 0, id = 0;
    pb_in s;
    unsigned f;
    batch *b;
    while ((f = pb_next(&in, &v, &s)))
        if (f == 1) id = v;
    for (b = c->batches; b; b = b->next)
        if (b->id == id) return b;
    return NULL;
}

static batch *add_batch(context *c, int type, int ntasks)
{
    batch *b = calloc(1, sizeof *b);
    b->id = ++c->lastId;
    b->type = type;
    b->status = READY;
    b->ntasks = ntasks;
    b->tasks = calloc(ntasks ? ntasks : 1, sizeof *b->tasks);
    b->created = (int64_t)time(NULL);
    return b;
}

static double active_seconds(const batch *b)
{
    return b->duration + (b->status == ACTIVE ? difftime(time(NULL), b->since) : 0);
}

static void set_active(batch *b)
{
    b->status = ACTIVE;
    b->since = time(NULL);
}

static void advance(batch *b)
{
    int64_t step = 0;
    int i;
    if (b->status != ACTIVE) return;
    for (i = 0; i < b->ntasks; i++)
        if (b->tasks[i].status != T_CANCELLED) step += b->tasks[i].total;
    step = step / 10 + 1;
    for (i = 0; i < b->ntasks; i++) {
        task *t = &b->tasks[i];
        int64_t n = t->total - t->done;
        if (t->status == T_COMPLETE || t->status == T_CANCELLED) continue;
        if (n > step) n = step;
        t->done += n;
        step -= n;
        t->status = t->done < t->total ? T_TRANSFERRING : T_COMPLETE;
        if (t->status == T_TRANSFERRING) return;
    }
    b->duration = active_seconds(b);
    b->status = COMPLETE;
    b->completed = (int64_t)time(NULL);
}

/* Adds a ready task for the file at path, or for each file in the folder at path and its subfolders.
   Gives how many it added, or -1 when a path cannot be read. */
static int scan(batch *b, char *path, size_t cap)
{
    size_t len = strlen(path);
    const char *name;
    int n = 0, k;
    stat_t st;
    task *t;
    dir_t d;
    if (stat_f(path, &st) != 0) return -1;
    if ((st.st_mode & S_IFMT) == S_IFREG) {
        for (name = path + len; name > path && name[-1] != '/' && name[-1] != '\\'; name--);
        b->tasks = realloc(b->tasks, (b->ntasks + 1) * sizeof *b->tasks);
        t = memset(&b->tasks[b->ntasks++], 0, sizeof *t);
        sprintf(t->id, "%d", b->ntasks);
        snprintf(t->name, sizeof t->name, "%s", name);
        t->total = (int64_t)st.st_size;
        t->status = T_READY;
        return 1;
    }
    if ((st.st_mode & S_IFMT) != S_IFDIR) return 0;
    if (!dir_open(&d, path)) return -1;
    while (n >= 0 && (name = dir_next(&d))) {
        if (!strcmp(name, ".") || !strcmp(name, "..")) continue;
        snprintf(path + len, cap - len, "/%s", name);
        k = scan(b, path, cap);
        n = k < 0 ? -1 : n + k;
    }
    dir_close(&d);
    path[len] = 0;
    return n;
}

typedef struct { int64_t total, done; uint32_t completed, active, progress; double duration, speed; } sums;

static sums sum(const batch *b)
{
    sums s = { 0 };
    int i;
    for (i = 0; i < b->ntasks; i++) {
        const task *t = &b->tasks[i];
        if (t->status == T_CANCELLED) continue;
        s.total += t->total;
        s.done += t->done;
        s.completed += t->status == T_COMPLETE;
        s.active += t->status == T_TRANSFERRING;
    }
    s.progress = s.total ? (uint32_t)(s.done * 100 / s.total) : b->status == COMPLETE ? 100 : 0;
    s.duration = active_seconds(b);
    s.speed = s.duration > 0 ? s.done / s.duration : 0;
    return s;
}

EXPORT context *solroVan_create(const char *configDir)
{
    (void)configDir;
    return calloc(1, sizeof(context));
}

EXPORT void solroVan_update(context *c, void *mileTraContext) { c->loggedIn = mileTraContext != NULL; }

EXPORT void solroVan_logout(context *c)
{
    if (c) c->loggedIn = 0;
}

EXPORT void solroVan_freeResp(void *resp) { free(resp); }

EXPORT void solroVan_setForceUpdateRequired(context *c, const unsigned char *req, uint32_t len)
{
    pb_in in = { req, req + len }, s;
    uint64_t v = 0;
    unsigned f;
    while ((f = pb_next(&in, &v, &s)))
        if (f == 1) c->forceUpdateRequired = v != 0;
}

/* dormebex_createDownloadBatchReq: companies, groups, projects and assets (fields 1-4), each a
   message whose field 1 is the id. */
EXPORT int solroVan_createDownloadBatch(context *c, const unsigned char *req, uint32_t len,
                                        unsigned char **resp, uint32_t *respLen)
{
    pb_in in = { req, req + len }, s, s2;
    uint64_t v = 0;
    unsigned f;
    int n = 0;
    size_t i;
    batch *b;
    pb_out o, m;
    if (!c->loggedIn) return ERR_CREDENTIALS;
    while ((f = pb_next(&in, &v, &s)))
        n += f >= 1 && f <= 4;
    b = add_batch(c, DOWNLOAD, n);
    in.p = req;
    n = 0;
    while ((f = pb_next(&in, &v, &s))) {
        if (f < 1 || f > 4) continue;
        task *t = &b->tasks[n++];
        sprintf(t->id, "%d", n);
        while ((f = pb_next(&s, &v, &s2)))
            if (f == 1) pb_cstr(&s2, t->name, sizeof t->name);
    }
    b->next = c->batches;
    c->batches = b;

    pb_init(&o);
    pb_uint(&o, 1, b->id);
    pb_uint(&o, 2, (uint64_t)n);
    for (i = 0; i < NCATEGORIES; i++) {
        pb_init(&m);
        pb_str(&m, 1, categories[i].name);
        pb_uint(&m, 2, (uint64_t)n);
        pb_str(&m, 3, categories[i].group);
        pb_uint(&m, 4, categories[i].size * n);
        pb_uint(&m, 5, categories[i].wmSize * n);
        pb_uint(&m, 6, (uint64_t)n);
        pb_uint(&m, 7, (uint64_t)n);
        pb_msg(&o, 3, &m);
    }
    pb_uint(&o, 4, 1);
    return pb_resp(&o, resp, respLen);
}

/* dormebex_startDownloadBatchReq: batchId=1, categories=2, watermarked=4. Each task's size is the sum
   of the chosen categories' sizes. */
EXPORT int solroVan_startDownloadBatch(context *c, const unsigned char *req, uint32_t len)
{
    pb_in in = { req, req + len }, s;
    uint64_t v = 0, size = 0;
    int watermarked = 0, i;
    unsigned f;
    batch *b = find(c, in);
    char name[64];
    if (!b) return ERR_BATCHID;
    if (b->type != DOWNLOAD || b->status != READY) return ERR_NOT_READY;
    while ((f = pb_next(&in, &v, &s)))
        if (f == 4) watermarked = v != 0;
    in.p = req;
    while ((f = pb_next(&in, &v, &s))) {
        size_t k;
        if (f != 2) continue;
        pb_cstr(&s, name, sizeof name);
        for (k = 0; k < NCATEGORIES; k++)
            if (!strcmp(name, categories[k].name)) size += watermarked ? categories[k].wmSize : categories[k].size;
    }
    for (i = 0; i < b->ntasks; i++) {
        b->tasks[i].total = (int64_t)size;
        b->tasks[i].status = T_READY;
    }
    set_active(b);
    return 0;
}

/* dormebex_createUploadBatchReq: paths=2, each a dormebex_path_t whose field 1 is a file's or a folder's
   path. A path that cannot be read, or that holds no file, fails the whole batch. */
EXPORT int solroVan_createUploadBatch(context *c, const unsigned char *req, uint32_t len,
                                      unsigned char **resp, uint32_t *respLen)
{
    pb_in in = { req, req + len }, s, s2;
    uint64_t v = 0, totalSize = 0;
    unsigned f;
    int i;
    batch *b;
    pb_out o;
    char path[4096];
    if (!c->loggedIn) return ERR_CREDENTIALS;
    b = add_batch(c, UPLOAD, 0);
    while ((f = pb_next(&in, &v, &s))) {
        if (f != 2) continue;
        path[0] = 0;
        while ((f = pb_next(&s, &v, &s2)))
            if (f == 1) pb_cstr(&s2, path, sizeof path);
        if (scan(b, path, sizeof path) <= 0) {
            free(b->tasks);
            free(b);
            c->lastId--;
            return ERR_SCAN;
        }
    }
    for (i = 0; i < b->ntasks; i++) totalSize += (uint64_t)b->tasks[i].total;
    b->next = c->batches;
    c->batches = b;

    pb_init(&o);
    pb_uint(&o, 1, b->id);
    pb_uint(&o, 2, (uint64_t)b->ntasks);
    pb_uint(&o, 3, totalSize);
    return pb_resp(&o, resp, respLen);
}

EXPORT int solroVan_startUploadBatch(context *c, const unsigned char *req, uint32_t len)
{
    pb_in in = { req, req + len };
    batch *b = find(c, in);
    if (!b) return ERR_BATCHID;
    if (b->type != UPLOAD || b->status != READY) return ERR_NOT_READY;
    set_active(b);
    return 0;
}

EXPORT int solroVan_stopBatch(context *c, const unsigned char *req, uint32_t len)
{
    pb_in in = { req, req + len };
    batch *b = find(c, in);
    int i;
    if (!b) return ERR_BATCHID;
    if (b->status != ACTIVE) return ERR_NOT_ACTIVE;
    b->duration = active_seconds(b);
    b->status = STOPPED;
    for (i = 0; i < b->ntasks; i++)
        if (b->tasks[i].status == T_TRANSFERRING) b->tasks[i].status = T_STOPPED;
    return 0;
}

EXPORT int solroVan_restartBatch(context *c, const unsigned char *req, uint32_t len)
{
    pb_in in = { req, req + len };
    batch *b = find(c, in);
    if (!b) return ERR_BATCHID;
    if (b->status != STOPPED) return ERR_NOT_STOPPED;
    set_active(b);
    return 0;
}

EXPORT int solroVan_cancelBatch(context *c, const unsigned char *req, uint32_t len)
{
    pb_in in = { req, req + len };
    batch *b = find(c, in);
    int i;
    if (!b) return ERR_BATCHID;
    b->duration = active_seconds(b);
    b->status = CANCELLED;
    for (i = 0; i < b->ntasks; i++)
        if (b->tasks[i].status != T_COMPLETE) b->tasks[i].status = T_CANCELLED;
    return 0;
}

/* dormebex_cancelTaskReq: batchId=1, taskId=2 */
EXPORT int solroVan_cancelTask(context *c, const unsigned char *req, uint32_t len)
{
    pb_in in = { req, req + len }, s;
    uint64_t v = 0;
    unsigned f;
    char id[16] = "";
    batch *b = find(c, in);
    int i;
    if (!b) return ERR_BATCHID;
    while ((f = pb_next(&in, &v, &s)))
        if (f == 2) pb_cstr(&s, id, sizeof id);
    for (i = 0; i < b->ntasks; i++)
        if (!strcmp(b->tasks[i].id, id)) {
            if (b->tasks[i].status != T_COMPLETE) b->tasks[i].status = T_CANCELLED;
            return 0;
        }
    return ERR_TASK;
}

/* dormebex_getBatchStatusResp */
EXPORT int solroVan_getBatchStatus(context *c, const unsigned char *req, uint32_t len,
                                   unsigned char **resp, uint32_t *respLen)
{
    pb_in in = { req, req + len };
    batch *b = find(c, in);
    sums s;
    pb_out o;
    if (!b) return ERR_BATCHID;
    advance(b);
    s = sum(b);
    pb_init(&o);
    pb_uint(&o, 1, (uint64_t)b->status);
    pb_uint(&o, 2, (uint64_t)b->ntasks);
    pb_uint(&o, 3, s.completed);
    pb_uint(&o, 4, (uint64_t)s.total);
    pb_uint(&o, 5, (uint64_t)s.done);
    pb_double(&o, 6, s.speed);
    pb_double(&o, 7, s.duration);
    pb_uint(&o, 8, (uint64_t)b->completed);
    pb_uint(&o, 9, s.progress);
    pb_uint(&o, 11, (uint64_t)b->created);
    pb_uint(&o, 12, (uint64_t)b->type);
    return pb_resp(&o, resp, respLen);
}

/* dormebex_getBatchTasksResp: tasks=1, each a dormebex_task_t */
EXPORT int solroVan_getBatchTasks(context *c, const unsigned char *req, uint32_t len,
                                  unsigned char **resp, uint32_t *respLen)
{
    pb_in in = { req, req + len };
    batch *b = find(c, in);
    pb_out o, m;
    int i;
    if (!b) return ERR_BATCHID;
    advance(b);
    pb_init(&o);
    for (i = 0; i < b->ntasks; i++) {
        const task *t = &b->tasks[i];
        uint32_t progress = t->total ? (uint32_t)(t->done * 100 / t->total) : t->status == T_COMPLETE ? 100 : 0;
        pb_init(&m);
        pb_str(&m, 1, t->id);
        pb_str(&m, 2, t->name);
        pb_uint(&m, 4, (uint64_t)t->status);
        pb_uint(&m, 6, progress);
        pb_uint(&m, 7, progress);
        pb_uint(&m, 8, (uint64_t)t->total);
        pb_uint(&m, 9, (uint64_t)t->done);
        pb_msg(&o, 1, &m);
    }
    return pb_resp(&o, resp, respLen);
}

/* dormebex_getBatchesResp: batches=1, each a dormebex_batch_t; batches never started are left out. */
EXPORT int solroVan_getBatches(context *c, unsigned char **resp, uint32_t *respLen)
{
    batch *b;
    pb_out o, m;
    pb_init(&o);
    for (b = c->batches; b; b = b->next) {
        sums s;
        if (b->status == READY) continue;
        advance(b);
        s = sum(b);
        pb_init(&m);
        pb_uint(&m, 1, b->id);
        pb_uint(&m, 2, (uint64_t)b->type);
        pb_uint(&m, 3, (uint64_t)b->status);
        pb_uint(&m, 6, (uint64_t)b->ntasks);
        pb_uint(&m, 7, s.active);
        pb_uint(&m, 8, s.completed);
        pb_uint(&m, 9, 0);
        pb_uint(&m, 10, (uint64_t)b->created);
        pb_uint(&m, 11, (uint64_t)b->completed);
        pb_uint(&m, 12, s.progress);
        pb_double(&m, 13, s.speed);
        pb_double(&m, 14, s.duration);
        pb_msg(&o, 1, &m);
    }
    return pb_resp(&o, resp, respLen);
}

/* Stand-in for the streaming engine library dormebex_stream.dll (StreamConfigurationModel).
 * A context per config directory keeps outputs, source-output links with their stream status,
 * per-source settings, colour profiles and the licence flag; UpdateConfigFile writes them as
 * tab-separated lines to <config dir>/dormebex_stream_config.txt and Create reads them back.
 * Devices: <config dir>/sources.txt and <config dir>/audio_devices.txt, one id per line.
 * Source ids are "<Type>_<Name>" (Display, Window, NDI, DeckLink); a listed source is available.
 * Video is a plain 1080 lines at 30 fps; thumbnails are blank.
 * Pairing stands in for the sign-in service: a poll after GetUserCode adds an output for the code. */
#define _CRT_SECURE_NO_WARNINGS
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#ifdef _WIN32
#define API __declspec(dllexport)
#else
#define API
#endif

enum { ERR_CONFIG = -1, ERR_ARGS = -3, ERR_NO_SOURCE = -4, ERR_NO_OUTPUT = -5, ERR_PROFILE_EXISTS = -7 };
enum { NOT_STREAMING = 0, STREAMING = 2 };
#define N 64
#define S 256
#define CONFIG_FILE "dormebex_stream_config.txt"
#define THUMB_W 160
#define THUMB_H 90
#define CODE_SECONDS 300

typedef void (*seconds_cb)(void *view_model, int seconds_remaining);
typedef struct { char id[S]; int bitrate, scaled, sync, ref; char profile[S], audio[S]; } Src;
/* f: asset name, production, folder, registration name, base URL */
typedef struct { char id[S], f[5][S]; int nbc; char bc[4][S]; } Out;
typedef struct { char src[S], out[S]; int status; } Link;
typedef struct { char id[S]; int b[6]; float f[10]; int i[2]; } Prof;
typedef struct {
    char dir[1024], code[16];
    time_t code_time;
    int licence, nlisted, nsrc, nout, nlink, nprof;
    char listed[N][S];
    Src src[N]; Out out[N]; Link link[4 * N]; Prof prof[N];
} Ctx;

static char g_dir[1024];

#define CTX(p) Ctx *c = (Ctx *)(p); if (!c) return ERR_CONFIG

static void cpy(char *d, const char *s) { snprintf(d, S, "%s", s ? s : ""); }

static int put(char *out, int len, const char *s)
{
    if (!out || len <= 0) return ERR_ARGS;
    snprintf(out, (size_t)len, "%s", s);
    return 0;
}

static int read_list(const char *dir, const char *name, char (*out)[S])
{
    char path[1100], line[S];
    int n = 0;
    FILE *f;
    snprintf(path, sizeof path, "%s/%s", dir, name);
    if (!(f = fopen(path, "r"))) return 0;
    while (n < N && fgets(line, S, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (*line) strcpy(out[n++], line);
    }
    fclose(f);
    return n;
}

static int listed(Ctx *c, const char *id)
{
    int k;
    for (k = 0; k < c->nlisted; k++) if (!strcmp(c->listed[k], id)) return 1;
    return 0;
}

static Src *src_get(Ctx *c, const char *id, int create)
{
    int k;
    if (!id) return NULL;
    for (k = 0; k < c->nsrc; k++) if (!strcmp(c->src[k].id, id)) return &c->src[k];
    if (!create || c->nsrc == N) return NULL;
    memset(&c->src[c->nsrc], 0, sizeof(Src));
    cpy(c->src[c->nsrc].id, id);
    c->src[c->nsrc].bitrate = 5000;
    return &c->src[c->nsrc++];
}

static Out *out_get(Ctx *c, const char *id)
{
    int k;
    for (k = 0; id && k < c->nout; k++) if (!strcmp(c->out[k].id, id)) return &c->out[k];
    return NULL;
}

static Link *link_get(Ctx *c, const char *src, const char *out)
{
    int k;
    for (k = 0; src && out && k < c->nlink; k++)
        if (!strcmp(c->link[k].src, src) && !strcmp(c->link[k].out, out)) return &c->link[k];
    return NULL;
}

static Prof *prof_get(Ctx *c, const char *id)
{
    int k;
    for (k = 0; id && k < c->nprof; k++) if (!strcmp(c->prof[k].id, id)) return &c->prof[k];
    return NULL;
}

static void refresh_sources(Ctx *c)
{
    int k;
    c->nlisted = read_list(c->dir, "sources.txt", c->listed);
    for (k = 0; k < c->nlisted; k++) src_get(c, c->listed[k], 1);
    for (k = 0; k < c->nlink; k++) if (!listed(c, c->link[k].src)) c->link[k].status = NOT_STREAMING;
}

static void drop(void *arr, int *n, void *item, size_t size)
{
    char *end = (char *)arr + --*n * size;
    memmove(item, (char *)item + size, (size_t)(end - (char *)item));
}

static int split(char *line, char **f, int max)
{
    int n = 1;
    f[0] = line;
    for (; *line && n < max; line++) if (*line == '\t') { *line = 0; f[n++] = line + 1; }
    return n;
}

static void load(Ctx *c)
{
    char path[1100], line[4096], *f[24];
    int n, k;
    FILE *fp;
    snprintf(path, sizeof path, "%s/%s", c->dir, CONFIG_FILE);
    if (!(fp = fopen(path, "r"))) return;
    while (fgets(line, sizeof line, fp)) {
        line[strcspn(line, "\r\n")] = 0;
        n = split(line, f, 24);
        if (!strcmp(f[0], "licence") && n == 2) c->licence = atoi(f[1]);
        else if (!strcmp(f[0], "source") && n == 8 && c->nsrc < N) {
            Src *s = src_get(c, f[1], 1);
            s->bitrate = atoi(f[2]); s->scaled = atoi(f[3]); s->sync = atoi(f[4]); s->ref = atoi(f[5]);
            cpy(s->profile, f[6]); cpy(s->audio, f[7]);
        } else if (!strcmp(f[0], "output") && n >= 7 && c->nout < N) {
            Out *o = &c->out[c->nout++];
            cpy(o->id, f[1]);
            for (k = 0; k < 5; k++) cpy(o->f[k], f[2 + k]);
            for (o->nbc = 0; o->nbc < 4 && 7 + o->nbc < n; o->nbc++) cpy(o->bc[o->nbc], f[7 + o->nbc]);
        } else if (!strcmp(f[0], "link") && n == 3 && c->nlink < 4 * N) {
            cpy(c->link[c->nlink].src, f[1]); cpy(c->link[c->nlink++].out, f[2]);
        } else if (!strcmp(f[0], "profile") && n == 20 && c->nprof < N) {
            Prof *p = &c->prof[c->nprof++];
            cpy(p->id, f[1]);
            for (k = 0; k < 6; k++) p->b[k] = atoi(f[2 + k]);
            for (k = 0; k < 10; k++) p->f[k] = (float)atof(f[8 + k]);
            for (k = 0; k < 2; k++) p->i[k] = atoi(f[18 + k]);
        }
    }
    fclose(fp);
}

static int save(Ctx *c)
{
    char path[1100];
    int k, j;
    FILE *fp;
    snprintf(path, sizeof path, "%s/%s", c->dir, CONFIG_FILE);
    if (!(fp = fopen(path, "w"))) return ERR_CONFIG;
    fprintf(fp, "licence\t%d\n", c->licence);
    for (k = 0; k < c->nsrc; k++) {
        Src *s = &c->src[k];
        fprintf(fp, "source\t%s\t%d\t%d\t%d\t%d\t%s\t%s\n", s->id, s->bitrate, s->scaled, s->sync, s->ref, s->profile, s->audio);
    }
    for (k = 0; k < c->nout; k++) {
        Out *o = &c->out[k];
        fprintf(fp, "output\t%s", o->id);
        for (j = 0; j < 5; j++) fprintf(fp, "\t%s", o->f[j]);
        for (j = 0; j < o->nbc; j++) fprintf(fp, "\t%s", o->bc[j]);
        fputc('\n', fp);
    }
    for (k = 0; k < c->nlink; k++) fprintf(fp, "link\t%s\t%s\n", c->link[k].src, c->link[k].out);
    for (k = 0; k < c->nprof; k++) {
        Prof *p = &c->prof[k];
        fprintf(fp, "profile\t%s", p->id);
        for (j = 0; j < 6; j++) fprintf(fp, "\t%d", p->b[j]);
        for (j = 0; j < 10; j++) fprintf(fp, "\t%.9g", p->f[j]);
        fprintf(fp, "\t%d\t%d\n", p->i[0], p->i[1]);
    }
    return fclose(fp) ? ERR_CONFIG : 0;
}

API void *DormebexStream_Create(const char *config_dir)
{
    Ctx *c;
    if (!config_dir || !(c = (Ctx *)calloc(1, sizeof(Ctx)))) return NULL;
    snprintf(c->dir, sizeof c->dir, "%s", config_dir);
    snprintf(g_dir, sizeof g_dir, "%s", config_dir);
    srand((unsigned)time(NULL));
    load(c);
    refresh_sources(c);
    return c;
}

API int DormebexStream_Destroy(void *p) { CTX(p); free(c); return 0; }
API int DormebexStream_UpdateConfigFile(void *p) { CTX(p); return save(c); }
API int DormebexStream_UpdateSourcesAndOutputs(void *p) { CTX(p); refresh_sources(c); return 0; }
API int DormebexStream_GetLicenseAccepted(void *p) { CTX(p); return c->licence; }
API int DormebexStream_SetLicenseAccepted(void *p, int accepted) { CTX(p); c->licence = accepted; return 0; }

API int DormebexStream_GetUserCode(void *p, char *out, int len)
{
    int k;
    CTX(p);
    do {
        for (k = 0; k < 4; k++) c->code[k] = (char)('A' + rand() % 26);
        snprintf(c->code + 4, sizeof c->code - 4, "-%04d", rand() % 10000);
    } while (out_get(c, c->code));
    c->code_time = time(NULL);
    return put(out, len, c->code);
}

API int DormebexStream_PollForToken(void *p, void *view_model, seconds_cb seconds_remaining)
{
    Out *o;
    int left;
    CTX(p);
    if (!*c->code || c->nout == N) return ERR_ARGS;
    left = CODE_SECONDS - (int)difftime(time(NULL), c->code_time);
    if (seconds_remaining) seconds_remaining(view_model, left > 0 ? left : 0);
    o = &c->out[c->nout++];
    memset(o, 0, sizeof(Out));
    cpy(o->id, c->code);
    snprintf(o->f[0], S, "Asset %s", c->code);
    cpy(o->f[1], "Production");
    cpy(o->f[2], "Folder");
    snprintf(o->f[3], S, "Connect %s", c->code);
    o->nbc = 2;
    cpy(o->bc[0], o->f[1]);
    cpy(o->bc[1], o->f[2]);
    *c->code = 0;
    return save(c);
}

API int DormebexStream_DeleteOutputStream(void *p, const char *id, unsigned char *success)
{
    Out *o;
    int k, j = 0;
    CTX(p);
    if (!(o = out_get(c, id))) return ERR_NO_OUTPUT;
    for (k = 0; k < c->nlink; k++) if (strcmp(c->link[k].out, id)) c->link[j++] = c->link[k];
    c->nlink = j;
    drop(c->out, &c->nout, o, sizeof(Out));
    if (success) *success = 1;
    return 0;
}

/* copies the ids found at first, first + stride, ... into the caller's buffers */
static int fill(char **out, int n, int len, const char *first, size_t stride, int count)
{
    int k;
    if (!out && n > 0) return ERR_ARGS;
    for (k = 0; k < n && k < count; k++) put(out[k], len, first + k * stride);
    return 0;
}

API int DormebexStream_GetNumSources(void *p) { CTX(p); return c->nlisted; }
API int DormebexStream_GetSourceIds(void *p, char **out, int n, int len) { CTX(p); return fill(out, n, len, c->listed[0], S, c->nlisted); }
API int DormebexStream_GetNumOutputs(void *p) { CTX(p); return c->nout; }
API int DormebexStream_GetOutputIds(void *p, char **out, int n, int len) { CTX(p); return fill(out, n, len, c->out[0].id, sizeof(Out), c->nout); }
API int DormebexStream_GetNumColorProfiles(void *p) { CTX(p); return c->nprof; }
API int DormebexStream_GetColorProfileIds(void *p, char **out, int n, int len) { CTX(p); return fill(out, n, len, c->prof[0].id, sizeof(Prof), c->nprof); }

API int DormebexStream_GetNumAudioDevices(void)
{
    char list[N][S];
    return read_list(g_dir, "audio_devices.txt", list);
}

API int DormebexStream_GetAudioDevices(char **out, int n, int len)
{
    char list[N][S];
    return fill(out, n, len, list[0], S, read_list(g_dir, "audio_devices.txt", list));
}

static int active_streams(Ctx *c, const char *out)
{
    int k, n = 0;
    for (k = 0; k < c->nlink; k++) n += c->link[k].status == STREAMING && (!out || !strcmp(c->link[k].out, out));
    return n;
}

API int DormebexStream_GetNumActiveStreams(void *p) { CTX(p); return active_streams(c, NULL); }

#define SRC_OR_FAIL Src *s; CTX(p); if (!(s = src_get(c, id, 0))) return ERR_NO_SOURCE
API int DormebexStream_GetHeightForSourceId(void *p, const char *id) { SRC_OR_FAIL; return 1080; }
API int DormebexStream_GetFpsForSourceId(void *p, const char *id) { SRC_OR_FAIL; return 30; }
API int DormebexStream_GetAvailableForSourceId(void *p, const char *id) { SRC_OR_FAIL; return listed(c, s->id) ? 0 : 1; }
API int DormebexStream_GetBitrateForSourceId(void *p, const char *id) { SRC_OR_FAIL; return s->bitrate; }
API int DormebexStream_SetBitrateForSourceId(void *p, const char *id, int v) { SRC_OR_FAIL; s->bitrate = v; return 0; }
API int DormebexStream_GetScaledHeightForSourceId(void *p, const char *id) { SRC_OR_FAIL; return s->scaled; }
API int DormebexStream_SetScaledHeightForSourceId(void *p, const char *id, int v) { SRC_OR_FAIL; s->scaled = v; return 0; }
API int DormebexStream_GetSyncOffsetForSourceId(void *p, const char *id) { SRC_OR_FAIL; return s->sync; }
API int DormebexStream_SetSyncOffsetForSourceId(void *p, const char *id, int v) { SRC_OR_FAIL; s->sync = v; return 0; }
API int DormebexStream_GetReferenceLevelForSourceId(void *p, const char *id) { SRC_OR_FAIL; return s->ref; }
API int DormebexStream_SetReferenceLevelForSourceId(void *p, const char *id, int v) { SRC_OR_FAIL; s->ref = v; return 0; }
API int DormebexStream_AddAudioDeviceToSource(void *p, const char *id, const char *dev) { SRC_OR_FAIL; cpy(s->audio, dev); return 0; }
API int DormebexStream_RemoveAudioDevicesFromSource(void *p, const char *id) { SRC_OR_FAIL; *s->audio = 0; return 0; }
API int DormebexStream_GetAudioDeviceForSource(void *p, const char *id, char *out, int len) { SRC_OR_FAIL; return put(out, len, s->audio); }
API int DormebexStream_GetColorProfileForSourceId(void *p, const char *id, char *out, int len) { SRC_OR_FAIL; return put(out, len, s->profile); }
API int DormebexStream_ClearColorProfileForSourceId(void *p, const char *id) { SRC_OR_FAIL; *s->profile = 0; return 0; }

API int DormebexStream_SetColorProfileForSourceId(void *p, const char *id, const char *profile)
{
    SRC_OR_FAIL;
    if (!prof_get(c, profile)) return ERR_ARGS;
    cpy(s->profile, profile);
    return 0;
}

API int DormebexStream_GetThumbnailHeight(void) { return THUMB_H; }
API int DormebexStream_GetThumbnailWidth(void) { return THUMB_W; }
API int DormebexStream_GetThumbnailForSourceId(void *p, const char *id, unsigned char *data, int len)
{
    SRC_OR_FAIL;
    if (data && len > 0) memset(data, 0, (size_t)len);
    return 0;
}

#define OUT_OR_FAIL Out *o; CTX(p); if (!(o = out_get(c, id))) return ERR_NO_OUTPUT
API int DormebexStream_GetAssetNameForOutputId(void *p, const char *id, char *out, int len) { OUT_OR_FAIL; return put(out, len, o->f[0]); }
API int DormebexStream_GetProductionNameForOutputId(void *p, const char *id, char *out, int len) { OUT_OR_FAIL; return put(out, len, o->f[1]); }
API int DormebexStream_GetFolderNameForOutputId(void *p, const char *id, char *out, int len) { OUT_OR_FAIL; return put(out, len, o->f[2]); }
API int DormebexStream_GetRegistrationNameForOutputId(void *p, const char *id, char *out, int len) { OUT_OR_FAIL; return put(out, len, o->f[3]); }
API int DormebexStream_GetBaseUrlForOutputId(void *p, const char *id, char *out, int len) { OUT_OR_FAIL; return put(out, len, o->f[4]); }
API int DormebexStream_GetNumBreadcrumbsForOutputId(void *p, const char *id) { OUT_OR_FAIL; return o->nbc; }
API int DormebexStream_GetBreadcrumbsForOutputId(void *p, const char *id, char **out, int n, int len) { OUT_OR_FAIL; return fill(out, n, len, o->bc[0], S, o->nbc); }
API int DormebexStream_GetNumActiveSourcesForOutputId(void *p, const char *id) { OUT_OR_FAIL; return active_streams(c, id); }

API int DormebexStream_GetNumSourcesForOutputId(void *p, const char *id)
{
    int k, n = 0;
    OUT_OR_FAIL;
    for (k = 0; k < c->nlink; k++) n += !strcmp(c->link[k].out, o->id);
    return n;
}

API int DormebexStream_GetSourceIdsForOutputId(void *p, const char *id, char **out, int n, int len)
{
    int k, j = 0;
    OUT_OR_FAIL;
    if (!out && n > 0) return ERR_ARGS;
    for (k = 0; k < c->nlink && j < n; k++)
        if (!strcmp(c->link[k].out, o->id)) put(out[j++], len, c->link[k].src);
    return 0;
}

#define LINK_ARGS void *p, const char *source_id, const char *dest_id
#define CHECK_LINK CTX(p); if (!src_get(c, source_id, 0)) return ERR_NO_SOURCE; if (!out_get(c, dest_id)) return ERR_NO_OUTPUT

API int DormebexStream_AddOutputToSource(LINK_ARGS)
{
    CHECK_LINK;
    if (link_get(c, source_id, dest_id)) return 0;
    if (c->nlink == 4 * N) return ERR_ARGS;
    memset(&c->link[c->nlink], 0, sizeof(Link));
    cpy(c->link[c->nlink].src, source_id);
    cpy(c->link[c->nlink++].out, dest_id);
    return 0;
}

API int DormebexStream_RemoveOutputFromSource(LINK_ARGS)
{
    Link *l;
    CHECK_LINK;
    if (!(l = link_get(c, source_id, dest_id))) return ERR_ARGS;
    drop(c->link, &c->nlink, l, sizeof(Link));
    return 0;
}

API int DormebexStream_GetStreamStatus(LINK_ARGS)
{
    Link *l;
    CHECK_LINK;
    if (!(l = link_get(c, source_id, dest_id))) return ERR_ARGS;
    return l->status;
}

API int DormebexStream_ToggleStreamStatus(LINK_ARGS)
{
    Link *l;
    CHECK_LINK;
    if (!(l = link_get(c, source_id, dest_id))) return ERR_ARGS;
    if (l->status == NOT_STREAMING && !listed(c, source_id)) return ERR_NO_SOURCE;
    return l->status = l->status == NOT_STREAMING ? STREAMING : NOT_STREAMING;
}

API int DormebexStream_CreateColorProfileWithDefaultId(void *p, char *out, int len)
{
    Prof *pr;
    char id[S];
    int k = 1;
    CTX(p);
    if (c->nprof == N) return ERR_ARGS;
    do snprintf(id, S, "Color Profile %d", k++); while (prof_get(c, id));
    pr = &c->prof[c->nprof++];
    memset(pr, 0, sizeof(Prof));
    cpy(pr->id, id);
    return put(out, len, id);
}

API int DormebexStream_RenameColorProfileWithId(void *p, const char *old_id, const char *new_id)
{
    Prof *pr;
    int k;
    CTX(p);
    if (!(pr = prof_get(c, old_id)) || !new_id || !*new_id) return ERR_ARGS;
    if (prof_get(c, new_id)) return ERR_PROFILE_EXISTS;
    for (k = 0; k < c->nsrc; k++) if (!strcmp(c->src[k].profile, old_id)) cpy(c->src[k].profile, new_id);
    cpy(pr->id, new_id);
    return 0;
}

API int DormebexStream_DeleteColorProfileWithId(void *p, const char *id)
{
    Prof *pr;
    int k;
    CTX(p);
    if (!(pr = prof_get(c, id))) return ERR_ARGS;
    for (k = 0; k < c->nsrc; k++) if (!strcmp(c->src[k].profile, id)) *c->src[k].profile = 0;
    drop(c->prof, &c->nprof, pr, sizeof(Prof));
    return 0;
}

API int DormebexStream_GetDataForColorProfileId(void *p, const char *id,
    unsigned char *primaries, unsigned char *transfer, unsigned char *matrix, unsigned char *range,
    unsigned char *chroma_h, unsigned char *chroma_v, float *red_x, float *red_y, float *green_x,
    float *green_y, float *blue_x, float *blue_y, float *white_x, float *white_y, float *lum_min,
    float *lum_max, int *max_cll, int *max_fall)
{
    unsigned char *b[6] = { primaries, transfer, matrix, range, chroma_h, chroma_v };
    float *f[10] = { red_x, red_y, green_x, green_y, blue_x, blue_y, white_x, white_y, lum_min, lum_max };
    Prof *pr;
    int k;
    CTX(p);
    if (!(pr = prof_get(c, id))) return ERR_ARGS;
    for (k = 0; k < 6; k++) if (b[k]) *b[k] = (unsigned char)pr->b[k];
    for (k = 0; k < 10; k++) if (f[k]) *f[k] = pr->f[k];
    if (max_cll) *max_cll = pr->i[0];
    if (max_fall) *max_fall = pr->i[1];
    return 0;
}

API int DormebexStream_SetDataForColorProfileId(void *p, const char *id,
    unsigned char primaries, unsigned char transfer, unsigned char matrix, unsigned char range,
    unsigned char chroma_h, unsigned char chroma_v, float red_x, float red_y, float green_x,
    float green_y, float blue_x, float blue_y, float white_x, float white_y, float lum_min,
    float lum_max, int max_cll, int max_fall)
{
    float f[10] = { red_x, red_y, green_x, green_y, blue_x, blue_y, white_x, white_y, lum_min, lum_max };
    Prof *pr;
    CTX(p);
    if (!(pr = prof_get(c, id))) return ERR_ARGS;
    pr->b[0] = primaries; pr->b[1] = transfer; pr->b[2] = matrix;
    pr->b[3] = range; pr->b[4] = chroma_h; pr->b[5] = chroma_v;
    memcpy(pr->f, f, sizeof f);
    pr->i[0] = max_cll;
    pr->i[1] = max_fall;
    return 0;
}

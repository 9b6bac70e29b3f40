/* Stand-in for the service client miletra.dll that Models/MileTraModel.cs calls.
   Browsing answers from the catalogue file named by MILETRA_CATALOGUE: plain text, one entry a line,
   fields separated by spaces, the name last (it may hold spaces); blank lines and lines starting with
   # are skipped; ids are unique across the file:
     company <id> <name>
     group <id> <companyId> <name>                    (a production)
     project <id> <groupId or projectId> <name>
     asset <id> <groupId or projectId> <bytes> <seconds> <name>
   Device sign-in succeeds for the device code it issued; with no context it is refused. No thumbnails
   or posters. The version check reports the app's own version as the latest unless
   MILETRA_LATEST_VERSION names another one;
   MILETRA_UPDATE_REQUIRED=1 makes that update required, MILETRA_UPDATE_URL gives its address
   (http://localhost/update when unset). */
#include <stdio.h>
#include <time.h>
#include "pbwire.h"

typedef struct { char appVersion[64], deviceCode[64]; int authenticated; } context;

typedef struct {
    char kind, id[128], parent[128], name[256];
    uint64_t size, usage;
    double seconds;
    uint32_t assets, children;
} entry;

/* dormebex_getProjectsAndAssetsReq.ParentType and dormebex_breadcrumb_t.BreadcrumbType */
enum { NONE = 0, COMPANY = 1, GROUP = 2, PROJECT = 3 };

static entry *find(entry *e, int n, const char *id)
{
    int i;
    for (i = 0; i < n; i++)
        if (e[i].kind != 'a' && !strcmp(e[i].id, id)) return &e[i];
    return NULL;
}

static entry *load(int *count)
{
    const char *file = getenv("MILETRA_CATALOGUE");
    FILE *fp = file ? fopen(file, "r") : NULL;
    entry *e = NULL, *p;
    int n = 0, i, k;
    char line[1024], kind[16];
    while (fp && fgets(line, sizeof line, fp)) {
        entry x = { 0 };
        unsigned long long size = 0;
        int pos;
        line[strcspn(line, "\r\n")] = 0;
        pos = (int)strlen(line);
        if (sscanf(line, "%15s", kind) != 1 || kind[0] == '#') continue;
        if (!strcmp(kind, "company") && sscanf(line, "%*s %127s %n", x.id, &pos) == 1) {
        } else if ((!strcmp(kind, "group") || !strcmp(kind, "project"))
                   && sscanf(line, "%*s %127s %127s %n", x.id, x.parent, &pos) == 2) {
        } else if (!strcmp(kind, "asset")
                   && sscanf(line, "%*s %127s %127s %llu %lf %n", x.id, x.parent, &size, &x.seconds, &pos) == 4) {
            x.size = size;
        } else continue;
        x.kind = kind[0];
        snprintf(x.name, sizeof x.name, "%s", line + pos);
        e = realloc(e, (n + 1) * sizeof *e);
        e[n++] = x;
    }
    if (fp) fclose(fp);
    for (i = 0; i < n; i++) {
        p = find(e, n, e[i].parent);
        if (e[i].kind != 'a') {
            if (p) p->children++;
            continue;
        }
        for (k = 0; p && k < n; p = find(e, n, p->parent), k++) {
            p->usage += e[i].size;
            p->assets++;
        }
    }
    *count = n;
    return e;
}

static void crumb(pb_out *o, const char *name, const char *id, int type)
{
    pb_out m;
    pb_init(&m);
    pb_str(&m, 1, name);
    pb_str(&m, 2, id);
    pb_uint(&m, 3, (uint64_t)type);
    pb_uint(&m, 4, type == PROJECT);
    pb_uint(&m, 5, 1);
    pb_msg(o, 5, &m);
}

EXPORT void raygun_registerSignalHandlers(void) {}

EXPORT int dormebex_freeResp(void *resp)
{
    free(resp);
    return 0;
}

/* dormebex_createReq: appVersion=2 */
EXPORT context *dormebex_create(const unsigned char *req, uint32_t len)
{
    pb_in in = { req, req + len }, s;
    uint64_t v = 0;
    unsigned f;
    context *c = calloc(1, sizeof *c);
    while ((f = pb_next(&in, &v, &s)))
        if (f == 2) pb_cstr(&s, c->appVersion, sizeof c->appVersion);
    srand((unsigned)time(NULL));
    return c;
}

EXPORT int dormebex_disconnect(context *c)
{
    c->authenticated = 0;
    c->deviceCode[0] = 0;
    return 0;
}

/* dormebex_authenticateDeviceResp: userCode=1, deviceCode=2, verificationUri=3 */
EXPORT int dormebex_authenticateDevice(context *c, unsigned char **resp, uint32_t *len)
{
    static const char letters[] = "BCDFGHJKLMNPQRSTVWXZ";
    char user[10];
    int i;
    pb_out o;
    if (!c) return -1;
    for (i = 0; i < 9; i++) user[i] = i == 4 ? '-' : letters[rand() % 20];
    user[9] = 0;
    snprintf(c->deviceCode, sizeof c->deviceCode, "%s-%08lx", user, (unsigned long)time(NULL));
    c->authenticated = 0;
    pb_init(&o);
    pb_str(&o, 1, user);
    pb_str(&o, 2, c->deviceCode);
    pb_str(&o, 3, "http://localhost/device");
    return pb_resp(&o, resp, len);
}

/* dormebex_authenticateDeviceTokenReq: deviceCode=1; Resp: authenticated=1 */
EXPORT int dormebex_authenticateDeviceToken(context *c, const unsigned char *req, uint32_t reqLen,
                                            unsigned char **resp, uint32_t *len)
{
    pb_in in = { req, req + reqLen }, s;
    uint64_t v = 0;
    unsigned f;
    char code[64] = "";
    pb_out o;
    while ((f = pb_next(&in, &v, &s)))
        if (f == 1) pb_cstr(&s, code, sizeof code);
    if (code[0] && !strcmp(code, c->deviceCode)) c->authenticated = 1;
    pb_init(&o);
    pb_uint(&o, 1, c->authenticated);
    return pb_resp(&o, resp, len);
}

EXPORT int dormebex_isAuthenticated(context *c) { return c->authenticated; }

/* dormebex_getProjectsAndAssetsReq: parentId=1, parentType=2. The response (MileTra/dormebex_engine.cs)
   holds projects=1, assets=2, companies=3, groups=4 and breadcrumbs=5. */
EXPORT int dormebex_getProjectsAndAssets(context *c, const unsigned char *req, uint32_t reqLen,
                                         unsigned char **resp, uint32_t *len)
{
    static const char kinds[] = "\0cgp";
    pb_in in = { req, req + reqLen }, s;
    uint64_t v = 0, type = NONE;
    unsigned f;
    char parentId[128] = "";
    entry *e, *parent = NULL, *chain[64];
    int n, i, depth = 0;
    pb_out o, m;
    (void)c;
    while ((f = pb_next(&in, &v, &s))) {
        if (f == 1) pb_cstr(&s, parentId, sizeof parentId);
        if (f == 2) type = v;
    }
    e = load(&n);
    if (type != NONE) {
        parent = find(e, n, parentId);
        if (type > PROJECT || !parent || parent->kind != kinds[type]) {
            free(e);
            return -1;
        }
    }
    pb_init(&o);
    crumb(&o, "Companies", "", NONE);
    for (; parent && depth < 64; parent = find(e, n, parent->parent)) chain[depth++] = parent;
    while (depth--)
        crumb(&o, chain[depth]->name, chain[depth]->id,
              chain[depth]->kind == 'c' ? COMPANY : chain[depth]->kind == 'g' ? GROUP : PROJECT);
    for (i = 0; i < n; i++) {
        entry *x = &e[i];
        pb_init(&m);
        pb_str(&m, 1, x->name);
        pb_str(&m, 2, x->id);
        if (type == NONE && x->kind == 'c') {
            pb_uint(&m, 3, x->usage);
            pb_uint(&m, 4, x->usage);
            pb_uint(&m, 5, x->children);
            pb_msg(&o, 3, &m);
        } else if (type == COMPANY && x->kind == 'g' && !strcmp(x->parent, parentId)) {
            pb_msg(&o, 4, &m);
        } else if (type >= GROUP && x->kind == 'p' && !strcmp(x->parent, parentId)) {
            pb_uint(&m, 4, x->usage);
            pb_uint(&m, 5, x->usage);
            pb_uint(&m, 6, x->assets);
            pb_uint(&m, 7, x->children);
            pb_uint(&m, 9, 1);
            pb_uint(&m, 10, 1);
            pb_uint(&m, 11, 1);
            pb_msg(&o, 1, &m);
        } else if (type >= GROUP && x->kind == 'a' && !strcmp(x->parent, parentId)) {
            const char *ext = strrchr(x->name, '.');
            pb_double(&m, 3, x->seconds);
            pb_str(&m, 5, x->parent);
            pb_str(&m, 6, ext ? ext + 1 : "");
            pb_msg(&o, 2, &m);
        } else free(m.buf);
    }
    free(e);
    return pb_resp(&o, resp, len);
}

/* No thumbnails or posters: an empty response. */
EXPORT int dormebex_downloadAssetThumbnail(context *c, const unsigned char *req, uint32_t reqLen,
                                           unsigned char **resp, uint32_t *len)
{
    pb_out o;
    (void)c; (void)req; (void)reqLen;
    pb_init(&o);
    return pb_resp(&o, resp, len);
}

EXPORT int dormebex_downloadGroupPoster(context *c, const unsigned char *req, uint32_t reqLen,
                                        unsigned char **resp, uint32_t *len)
{
    return dormebex_downloadAssetThumbnail(c, req, reqLen, resp, len);
}

/* dormebex_checkVersionConnectResp: latestVersion=1, updateUrl=3, updateAvailable=4, updateRequired=5 */
EXPORT int dormebex_checkVersionConnect(context *c, const unsigned char *req, uint32_t reqLen,
                                        unsigned char **resp, uint32_t *len)
{
    const char *latest = getenv("MILETRA_LATEST_VERSION"), *required = getenv("MILETRA_UPDATE_REQUIRED"),
               *url = getenv("MILETRA_UPDATE_URL");
    int available;
    pb_out o;
    (void)req; (void)reqLen;
    if (!latest || !*latest) latest = c->appVersion;
    available = strcmp(latest, c->appVersion) != 0;
    pb_init(&o);
    pb_str(&o, 1, latest);
    pb_str(&o, 3, url && *url ? url : "http://localhost/update");
    pb_uint(&o, 4, available);
    pb_uint(&o, 5, available && required && !strcmp(required, "1"));
    return pb_resp(&o, resp, len);
}

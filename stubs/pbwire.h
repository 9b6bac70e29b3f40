/* Protobuf wire-format helpers for the stand-ins of solrovan.dll and miletra.dll: varints, doubles
   and length-delimited fields, written to a growing malloc'd buffer and read from a byte range. */
#ifndef PBWIRE_H
#define PBWIRE_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#ifdef _WIN32
#define EXPORT __declspec(dllexport)
#else
#define EXPORT
#endif

typedef struct { unsigned char *buf; size_t len, cap; } pb_out;
typedef struct { const unsigned char *p, *end; } pb_in;

static inline void pb_init(pb_out *o) { o->len = 0; o->cap = 64; o->buf = malloc(o->cap); }

static inline void pb_raw(pb_out *o, const void *p, size_t n)
{
    if (o->len + n > o->cap) {
        while (o->len + n > o->cap) o->cap *= 2;
        o->buf = realloc(o->buf, o->cap);
    }
    memcpy(o->buf + o->len, p, n);
    o->len += n;
}

static inline void pb_varint(pb_out *o, uint64_t v)
{
    unsigned char b[10];
    size_t n = 0;
    do { b[n++] = (unsigned char)((v & 0x7f) | (v > 0x7f ? 0x80 : 0)); v >>= 7; } while (v);
    pb_raw(o, b, n);
}

/* Varint fields (ints, bools, enums; negative int64 as its two's complement). */
static inline void pb_uint(pb_out *o, unsigned f, uint64_t v) { pb_varint(o, (uint64_t)f << 3); pb_varint(o, v); }

static inline void pb_double(pb_out *o, unsigned f, double d)
{
    uint64_t u;
    unsigned char b[8];
    int i;
    memcpy(&u, &d, 8);
    for (i = 0; i < 8; i++) b[i] = (unsigned char)(u >> (8 * i));
    pb_varint(o, (uint64_t)f << 3 | 1);
    pb_raw(o, b, 8);
}

static inline void pb_bytes(pb_out *o, unsigned f, const void *p, size_t n)
{
    pb_varint(o, (uint64_t)f << 3 | 2);
    pb_varint(o, n);
    pb_raw(o, p, n);
}

static inline void pb_str(pb_out *o, unsigned f, const char *s) { pb_bytes(o, f, s, strlen(s)); }

/* Appends the finished sub-message m as field f and frees it. */
static inline void pb_msg(pb_out *o, unsigned f, pb_out *m) { pb_bytes(o, f, m->buf, m->len); free(m->buf); }

/* Hands the buffer over as a response; the caller frees it through the library's *_freeResp. */
static inline int pb_resp(pb_out *o, unsigned char **resp, uint32_t *len) { *resp = o->buf; *len = (uint32_t)o->len; return 0; }

static inline uint64_t pb_rvarint(pb_in *in)
{
    uint64_t v = 0;
    int s = 0;
    while (in->p < in->end && s < 64) {
        unsigned char b = *in->p++;
        v |= (uint64_t)(b & 0x7f) << s;
        s += 7;
        if (!(b & 0x80)) break;
    }
    return v;
}

/* Reads the next field and returns its number (0 at the end): a varint's value goes to *v, the bytes
   of any other field to *sub. */
static inline unsigned pb_next(pb_in *in, uint64_t *v, pb_in *sub)
{
    uint64_t key, n;
    if (in->p >= in->end) return 0;
    key = pb_rvarint(in);
    switch (key & 7) {
    case 0: *v = pb_rvarint(in); return (unsigned)(key >> 3);
    case 1: n = 8; break;
    case 2: n = pb_rvarint(in); break;
    case 5: n = 4; break;
    default: return 0;
    }
    if (n > (uint64_t)(in->end - in->p)) return 0;
    sub->p = in->p;
    sub->end = in->p + n;
    in->p += n;
    return (unsigned)(key >> 3);
}

/* Copies a length-delimited field into dst as a C string, cut to cap - 1 bytes. */
static inline void pb_cstr(const pb_in *s, char *dst, size_t cap)
{
    size_t n = (size_t)(s->end - s->p);
    if (n >= cap) n = cap - 1;
    memcpy(dst, s->p, n);
    dst[n] = 0;
}

#endif

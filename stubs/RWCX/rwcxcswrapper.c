/*
 * Stand-in for the native RWCXCSWrapper library (RWCXCSWrapper.dll) that RWCXWrapper calls
 * through RWCXWrapper.RWCXPInvoker. Mono finds it as libRWCXCSWrapper.so next to the program.
 * A point list gathers points; a cloud writer writes the points of each list added to it to the
 * file it was made for. The real library writes the other maker's point-cloud format; this one
 * writes plain text, one point a line: "x y z r g b".
 * Build: gcc -shared -fPIC -o libRWCXCSWrapper.so rwcxcswrapper.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct { float x, y, z; uint8_t r, g, b; } point_t;
typedef struct { point_t *points; size_t count, capacity; } point_list_t;
typedef struct { FILE *file; } cloud_writer_t;

/* The file name comes as UTF-16 (CharSet.Unicode); fopen takes UTF-8. */
static char *utf16_to_utf8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    char *out = malloc(4 * n + 1), *o = out;
    if (!out)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) {
            *o++ = (char)c;
        } else if (c < 0x800) {
            *o++ = (char)(0xC0 | (c >> 6));
            *o++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *o++ = (char)(0xE0 | (c >> 12));
            *o++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        } else {
            *o++ = (char)(0xF0 | (c >> 18));
            *o++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *o++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *o = 0;
    return out;
}

/* The shortest text that reads back as the same float. */
static const char *float_text(char *text, float value)
{
    for (int digits = 6; digits <= 9; digits++) {
        snprintf(text, 32, "%.*g", digits, value);
        if (strtof(text, NULL) == value)
            break;
    }
    return text;
}

/* Creates (or empties) the file; null when it cannot be opened. */
EXPORT cloud_writer_t *CSharp_new_RWCXCloudWriter(const uint16_t *fileName)
{
    char *name = fileName ? utf16_to_utf8(fileName) : NULL;
    FILE *file = name ? fopen(name, "w") : NULL;
    free(name);
    if (!file)
        return NULL;
    cloud_writer_t *writer = malloc(sizeof *writer);
    if (!writer) {
        fclose(file);
        return NULL;
    }
    writer->file = file;
    return writer;
}

EXPORT void CSharp_delete_RWCXCloudWriter(cloud_writer_t *writer)
{
    if (!writer)
        return;
    fclose(writer->file);
    free(writer);
}

/* Writes every point of the list; false when the writer has no file or a write fails. */
EXPORT int32_t CSharp_RWCXCloudWriter_AddPointToCloud(cloud_writer_t *writer, point_list_t *list)
{
    if (!writer || !list)
        return 0;
    char x[32], y[32], z[32];
    for (size_t i = 0; i < list->count; i++) {
        point_t *p = &list->points[i];
        if (fprintf(writer->file, "%s %s %s %u %u %u\n", float_text(x, p->x), float_text(y, p->y), float_text(z, p->z),
                    p->r, p->g, p->b) < 0)
            return 0;
    }
    return fflush(writer->file) == 0;
}

EXPORT point_list_t *CSharp_new_PointList(void)
{
    return calloc(1, sizeof(point_list_t));
}

EXPORT void CSharp_delete_PointList(point_list_t *list)
{
    if (!list)
        return;
    free(list->points);
    free(list);
}

EXPORT void CSharp_PointList_AddPoint(point_list_t *list, float x, float y, float z, uint8_t r, uint8_t g, uint8_t b)
{
    if (!list)
        return;
    if (list->count == list->capacity) {
        size_t capacity = list->capacity ? 2 * list->capacity : 256;
        point_t *points = realloc(list->points, capacity * sizeof *points);
        if (!points)
            return;
        list->points = points;
        list->capacity = capacity;
    }
    list->points[list->count++] = (point_t){ x, y, z, r, g, b };
}

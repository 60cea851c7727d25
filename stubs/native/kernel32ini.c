/*
 * Stand-in for the two kernel32.dll INI-file calls that MelmeVo/src/IniFile.cs imports:
 * GetPrivateProfileString and WritePrivateProfileString (ANSI strings, which Mono passes as
 * UTF-8). Mapped by the dllmap in MelmeVo.dll.config. The file is read and rewritten for real:
 * "[section]" lines, "key=value" lines, section and key names compared without case, lines
 * starting with ';' left alone. Windows paths arrive raw (MONO_IOMAP does not reach native code),
 * so '\' is turned into '/'.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_LINES 4096
#define MAX_LINE 1024

typedef struct {
    char *text[MAX_LINES];
    int count;
} Lines;

static void local_path(const char *path, char *out, size_t size)
{
    size_t i;
    for (i = 0; path[i] != '\0' && i + 1 < size; i++)
        out[i] = path[i] == '\\' ? '/' : path[i];
    out[i] = '\0';
}

/* Reads every line of the file without its CR/LF; 0 when the file cannot be opened. */
static int read_lines(const char *path, Lines *lines)
{
    char buf[MAX_LINE];
    FILE *fp = fopen(path, "r");
    lines->count = 0;
    if (fp == NULL)
        return 0;
    while (lines->count < MAX_LINES && fgets(buf, sizeof buf, fp) != NULL) {
        buf[strcspn(buf, "\r\n")] = '\0';
        lines->text[lines->count++] = strdup(buf);
    }
    fclose(fp);
    return 1;
}

static void free_lines(Lines *lines)
{
    int i;
    for (i = 0; i < lines->count; i++)
        free(lines->text[i]);
    lines->count = 0;
}

/* Copies s without the blanks at both ends into out. */
static void trim(const char *s, size_t len, char *out, size_t size)
{
    while (len > 0 && isspace((unsigned char)*s)) {
        s++;
        len--;
    }
    while (len > 0 && isspace((unsigned char)s[len - 1]))
        len--;
    if (len >= size)
        len = size - 1;
    memcpy(out, s, len);
    out[len] = '\0';
}

/* The section name of a "[name]" line into name; 0 for any other line. */
static int section_of(const char *line, char *name, size_t size)
{
    const char *open = line, *close;
    while (isspace((unsigned char)*open))
        open++;
    if (*open != '[' || (close = strchr(open, ']')) == NULL)
        return 0;
    trim(open + 1, (size_t)(close - open - 1), name, size);
    return 1;
}

/* Key and value of a "key=value" line; 0 for any other line. */
static int entry_of(const char *line, char *key, char *value, size_t size)
{
    const char *eq = strchr(line, '=');
    const char *s = line;
    while (isspace((unsigned char)*s))
        s++;
    if (eq == NULL || *s == ';')
        return 0;
    trim(line, (size_t)(eq - line), key, size);
    trim(eq + 1, strlen(eq + 1), value, size);
    return 1;
}

/* Index of the section's header line, or -1. */
static int find_section(const Lines *lines, const char *section)
{
    char name[MAX_LINE];
    int i;
    for (i = 0; i < lines->count; i++)
        if (section_of(lines->text[i], name, sizeof name) && strcasecmp(name, section) == 0)
            return i;
    return -1;
}

/* Index of the key's line inside the section starting at header, or -1; *end gets the index
 * just past the section's last non-blank line. */
static int find_key(const Lines *lines, int header, const char *key, int *end)
{
    char name[MAX_LINE], k[MAX_LINE], v[MAX_LINE];
    int i, found = -1;
    *end = header + 1;
    for (i = header + 1; i < lines->count; i++) {
        if (section_of(lines->text[i], name, sizeof name))
            break;
        if (lines->text[i][strspn(lines->text[i], " \t")] != '\0')
            *end = i + 1;
        if (found < 0 && entry_of(lines->text[i], k, v, sizeof k) && strcasecmp(k, key) == 0)
            found = i;
    }
    return found;
}

static int copy_out(const char *value, char *out, int size)
{
    int len;
    if (out == NULL || size <= 0)
        return 0;
    len = (int)strlen(value);
    if (len > size - 1) {
        len = size - 1;
        /* Cut before a UTF-8 sequence rather than inside it. */
        while (len > 0 && ((unsigned char)value[len] & 0xC0) == 0x80)
            len--;
    }
    memcpy(out, value, (size_t)len);
    out[len] = '\0';
    return len;
}

int GetPrivateProfileString(const char *app, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char path[4096], k[MAX_LINE], v[MAX_LINE];
    Lines lines;
    int header, line, end, len;
    const char *value = def != NULL ? def : "";

    if (app != NULL && key != NULL && file != NULL) {
        local_path(file, path, sizeof path);
        if (read_lines(path, &lines)) {
            header = find_section(&lines, app);
            if (header >= 0 && (line = find_key(&lines, header, key, &end)) >= 0) {
                entry_of(lines.text[line], k, v, sizeof v);
                /* A value in matching quotes comes back without them. */
                len = (int)strlen(v);
                if (len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) {
                    v[len - 1] = '\0';
                    memmove(v, v + 1, (size_t)len - 1);
                }
                free_lines(&lines);
                return copy_out(v, ret, size);
            }
            free_lines(&lines);
        }
    }
    trim(value, strlen(value), v, sizeof v);
    return copy_out(v, ret, size);
}

/* A NULL key removes the section, a NULL value removes the key; otherwise the key is set,
 * adding the section and the key where they are missing. Returns 0 when the file cannot be
 * written (as on Windows, a missing folder is not made). */
int WritePrivateProfileString(const char *app, const char *key, const char *value,
                              const char *file)
{
    char path[4096], name[MAX_LINE], entry[MAX_LINE * 2];
    Lines lines;
    FILE *fp;
    int header, line = -1, end = 0, i, skip_from = -1, skip_to = -1;
    const char *insert = NULL;
    int insert_at = -1;

    if (app == NULL || file == NULL)
        return 0;
    local_path(file, path, sizeof path);
    read_lines(path, &lines);
    header = find_section(&lines, app);
    if (header >= 0)
        line = find_key(&lines, header, key != NULL ? key : "", &end);

    if (key != NULL && value != NULL)
        snprintf(entry, sizeof entry, "%s=%s", key, value);
    if (key == NULL) {
        if (header >= 0) {
            skip_from = header;
            for (skip_to = header + 1; skip_to < lines.count; skip_to++)
                if (section_of(lines.text[skip_to], name, sizeof name))
                    break;
        }
    } else if (value == NULL) {
        if (line >= 0)
            skip_from = line, skip_to = line + 1;
    } else if (line >= 0) {
        skip_from = line, skip_to = line + 1;
        insert = entry, insert_at = line;
    } else if (header >= 0) {
        insert = entry, insert_at = end;
    } else {
        insert_at = lines.count;
    }
    if (skip_from < 0 && insert_at < 0) {
        free_lines(&lines);
        return 1;
    }

    fp = fopen(path, "w");
    if (fp == NULL) {
        free_lines(&lines);
        return 0;
    }
    for (i = 0; i <= lines.count; i++) {
        if (i == insert_at) {
            if (header < 0)
                fprintf(fp, "[%s]\r\n%s\r\n", app, entry);
            else
                fprintf(fp, "%s\r\n", insert);
        }
        if (i == lines.count)
            break;
        if (i >= skip_from && i < skip_to)
            continue;
        fprintf(fp, "%s\r\n", lines.text[i]);
    }
    fclose(fp);
    free_lines(&lines);
    return 1;
}

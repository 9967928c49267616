/*
 * Stand-in for the Windows profile API of kernel32.dll: GetPrivateProfileString and
 * WritePrivateProfileString, the two calls of iniUtil. Built into libkernel32.so beside tTunes.exe
 * and found through the dllmap in the program's App.config.
 * Section and key names match whatever their letter case; a backslash in the path separates
 * folders, as on Windows.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The file's text, or NULL when it can't be read; the caller frees it. */
static char *read_text(const char *path)
{
    FILE *f = fopen(path, "rb");
    char *text;
    long size;
    if (f == NULL)
        return NULL;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(size + 1);
    size = (long)fread(text, 1, size, f);
    text[size] = '\0';
    fclose(f);
    return text;
}

/* The path with every backslash turned into a slash; the caller frees it. */
static char *unix_path(const char *path)
{
    char *p, *copy = strdup(path);
    for (p = copy; *p; p++)
        if (*p == '\\')
            *p = '/';
    return copy;
}

static const char *skip_blank(const char *s, const char *end)
{
    while (s < end && (*s == ' ' || *s == '\t'))
        s++;
    return s;
}

/* Trims blanks and a carriage return off the end of [s, end). */
static const char *trim_end(const char *s, const char *end)
{
    while (end > s && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r'))
        end--;
    return end;
}

static int same_name(const char *s, const char *end, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(end - s) == n && strncasecmp(s, name, n) == 0;
}

/*
 * Walks the lines of text. On return *section_end points past the last line of the section
 * (NULL when the section is missing); the result is the start of the key's line or NULL, with
 * *value and *value_end around its value.
 */
static const char *find_key(const char *text, const char *section, const char *key,
                            const char **section_end, const char **value, const char **value_end)
{
    const char *line = text, *found = NULL;
    int inside = 0;
    *section_end = NULL;
    while (*line) {
        const char *eol = strchr(line, '\n');
        const char *next = eol ? eol + 1 : line + strlen(line);
        const char *end = trim_end(line, eol ? eol : next);
        const char *s = skip_blank(line, end);
        if (s < end && *s == '[') {
            const char *close = memchr(s, ']', end - s);
            inside = close != NULL && same_name(skip_blank(s + 1, close), trim_end(s + 1, close), section);
        } else if (inside) {
            const char *eq = memchr(s, '=', end - s);
            if (found == NULL && eq != NULL && same_name(s, trim_end(s, eq), key)) {
                found = line;
                *value = skip_blank(eq + 1, end);
                *value_end = end;
            }
        }
        if (inside)
            *section_end = next;
        line = next;
    }
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *file)
{
    char *path = unix_path(file);
    char *text = read_text(path);
    const char *section_end, *value = def ? def : "", *value_end = value + strlen(value);
    size_t length;
    if (text != NULL)
        find_key(text, section, key, &section_end, &value, &value_end);
    length = value_end - value;
    if (size <= 0)
        length = 0;
    else {
        if (length > (size_t)size - 1)
            length = size - 1;
        memcpy(buffer, value, length);
        buffer[length] = '\0';
    }
    free(text);
    free(path);
    return (int)length;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char *path = unix_path(file);
    char *text = read_text(path);
    const char *section_end, *value, *value_end, *line;
    FILE *f;
    if (text == NULL)
        text = strdup("");
    line = find_key(text, section, key, &section_end, &value, &value_end);
    f = fopen(path, "wb");
    free(path);
    if (f == NULL) {
        free(text);
        return 0;
    }
    if (line != NULL) {
        /* Replaces the value where it stands. */
        fwrite(text, 1, value - text, f);
        fputs(val, f);
        fputs(value_end, f);
    } else if (section_end != NULL) {
        /* Adds the key at the end of its section. */
        fwrite(text, 1, section_end - text, f);
        if (section_end > text && section_end[-1] != '\n')
            fputs("\n", f);
        fprintf(f, "%s=%s\n", key, val);
        fputs(section_end, f);
    } else {
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n')
            fputs("\n", f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    }
    fclose(f);
    free(text);
    return 1;
}

/* Stand-in for the two INI functions of Windows' kernel32 that the forms import:
 * GetPrivateProfileString and WritePrivateProfileString, with the signatures they declare
 * (ANSI strings). The build compiles it into libkernel32.so beside the program, where Mono
 * finds it. As on Windows, section and key names match without regard to case, a missing or
 * unreadable file, section or key gives the default, a write adds the section or key or replaces
 * the value, and the file is created but not its folder. Backslashes in the file's path are read
 * as '/'. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *local_path(const char *path)
{
    char *copy = strdup(path), *p;
    for (p = copy; *p; p++)
        if (*p == '\\')
            *p = '/';
    return copy;
}

/* Reads the whole file; NULL when it cannot be read. */
static char *read_file(const char *path)
{
    char *local = local_path(path), *text = NULL;
    FILE *file = fopen(local, "rb");
    free(local);
    if (file) {
        long size;
        fseek(file, 0, SEEK_END);
        size = ftell(file);
        fseek(file, 0, SEEK_SET);
        text = calloc((size_t)size + 1, 1);
        if (text && fread(text, 1, size, file) != (size_t)size) {
            free(text);
            text = NULL;
        }
        fclose(file);
    }
    return text;
}

/* Copies s..e without the white space around it into a new string. */
static char *trimmed(const char *s, const char *e)
{
    char *out;
    while (s < e && isspace((unsigned char)*s))
        s++;
    while (e > s && isspace((unsigned char)e[-1]))
        e--;
    out = malloc(e - s + 1);
    memcpy(out, s, e - s);
    out[e - s] = '\0';
    return out;
}

/* Finds key in section: gives the start of its line (NULL when it is absent) and its value in *value.
 * *end_of_section is where the section's last line that is not blank ends (NULL: no section). */
static char *find(char *text, const char *section, const char *key, char **end_of_section, char **value)
{
    char *line = text, *found = NULL;
    int inside = 0;
    *end_of_section = NULL;
    *value = NULL;
    while (line && *line) {
        char *next = strchr(line, '\n');
        char *stop = next ? next : line + strlen(line);
        char *start = line;
        while (start < stop && isspace((unsigned char)*start))
            start++;
        if (*start == '[') {
            char *close = memchr(start, ']', stop - start);
            char *name = trimmed(start + 1, close ? close : stop);
            inside = strcasecmp(name, section) == 0;
            free(name);
            if (inside)
                *end_of_section = next ? next + 1 : stop;
        } else if (inside && start < stop) {
            char *equals = memchr(start, '=', stop - start);
            *end_of_section = next ? next + 1 : stop;
            if (equals && !found) {
                char *name = trimmed(start, equals);
                if (strcasecmp(name, key) == 0) {
                    found = line;
                    *value = trimmed(equals + 1, stop);
                }
                free(name);
            }
        }
        line = next ? next + 1 : NULL;
    }
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *result, int size, const char *path)
{
    char *text = read_file(path), *end, *value = NULL;
    const char *answer = def ? def : "";
    int count;
    if (text)
        find(text, section, key, &end, &value);
    if (value)
        answer = value;
    count = (int)strlen(answer);
    if (size <= 0)
        count = 0;
    else if (count > size - 1)
        count = size - 1;
    if (size > 0) {
        memcpy(result, answer, count);
        result[count] = '\0';
    }
    free(value);
    free(text);
    return count;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char *text = read_file(path), *end, *old, *line, *local;
    FILE *file;
    if (!text)
        text = calloc(1, 1);
    if (!value)
        value = "";
    line = find(text, section, key, &end, &old);
    free(old);
    local = local_path(path);
    file = fopen(local, "wb");
    free(local);
    if (!file) {
        free(text);
        return 0;
    }
    if (line) {
        char *next = strchr(line, '\n');
        fwrite(text, 1, line - text, file);
        fprintf(file, "%s=%s\n", key, value);
        if (next)
            fputs(next + 1, file);
    } else if (end) {
        fwrite(text, 1, end - text, file);
        if (end > text && end[-1] != '\n')
            fputc('\n', file);
        fprintf(file, "%s=%s\n", key, value);
        fputs(end, file);
    } else {
        fputs(text, file);
        if (*text && text[strlen(text) - 1] != '\n')
            fputc('\n', file);
        fprintf(file, "[%s]\n%s=%s\n", section, key, value);
    }
    fclose(file);
    free(text);
    return 1;
}

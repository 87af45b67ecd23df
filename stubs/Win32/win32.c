/*
 * Replacement for the few Windows API functions the add-ins call through DllImport
 * (kernel32's profile functions and some user32 window calls), so that they run under Mono
 * on Linux. Not Windows code: written from what the callers expect. Mono finds it through
 * the dllmap in each calling assembly's .dll.config.
 *
 * Profile (ini) files: "[section]" lines and "key=value" lines; names are matched without
 * regard to case, and, as on Windows, '\' in a file name separates folders.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef struct { char *text; } Line;
typedef struct { Line *lines; int count; } IniFile;

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

static char *unixpath(const char *file)
{
    char *p = strdup(file);
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

static void load(const char *file, IniFile *ini)
{
    ini->lines = NULL;
    ini->count = 0;
    char *path = unixpath(file);
    FILE *f = fopen(path, "r");
    free(path);
    if (!f) return;
    char buf[4096];
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = '\0';
        ini->lines = realloc(ini->lines, sizeof(Line) * (ini->count + 1));
        ini->lines[ini->count++].text = strdup(buf);
    }
    fclose(f);
}

static void release(IniFile *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i].text);
    free(ini->lines);
}

/* Section name of a "[name]" line, in buf; NULL when the line is no section header. */
static char *section_of(const char *line, char *buf, size_t size)
{
    snprintf(buf, size, "%s", line);
    char *s = trim(buf);
    if (*s != '[') return NULL;
    char *e = strchr(s, ']');
    if (!e) return NULL;
    *e = '\0';
    return trim(s + 1);
}

/* Splits "key=value" into trimmed parts in buf; returns 0 when the line holds none. */
static int split(const char *line, char *buf, size_t size, char **key, char **value)
{
    snprintf(buf, size, "%s", line);
    char *s = trim(buf);
    if (*s == ';' || *s == '[') return 0;
    char *eq = strchr(s, '=');
    if (!eq) return 0;
    *eq = '\0';
    *key = trim(s);
    *value = trim(eq + 1);
    size_t n = strlen(*value);
    if (n >= 2 && ((*value)[0] == '"' || (*value)[0] == '\'') && (*value)[n - 1] == (*value)[0]) {
        (*value)[n - 1] = '\0';
        (*value)++;
    }
    return 1;
}

/* Copies a list of strings, each ending in '\0', with a second '\0' at the end. */
static unsigned int put_list(char *out, unsigned int size, char **items, int count)
{
    unsigned int pos = 0;
    if (size < 2) { if (size) out[0] = '\0'; return 0; }
    for (int i = 0; i < count; i++) {
        size_t n = strlen(items[i]);
        if (pos + n + 2 > size) { out[pos] = out[pos + 1] = '\0'; return size - 2; }
        memcpy(out + pos, items[i], n + 1);
        pos += n + 1;
    }
    out[pos] = '\0';
    if (pos == 0) out[1] = '\0';
    return pos;
}

static unsigned int put(char *out, unsigned int size, const char *value)
{
    if (size == 0) return 0;
    snprintf(out, size, "%s", value);
    return strlen(out);
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *out, unsigned int size, const char *file)
{
    IniFile ini;
    char buf[4096], head[4096];
    char *items[1024];
    int count = 0, in = 0;
    unsigned int result = 0;
    int found = 0;
    load(file, &ini);
    for (int i = 0; i < ini.count && !found; i++) {
        char *name = section_of(ini.lines[i].text, head, sizeof head);
        if (name) {
            in = app && strcasecmp(name, app) == 0;
            if (!app && count < 1024) items[count++] = strdup(name);
            continue;
        }
        char *k, *v;
        if (!in || !split(ini.lines[i].text, buf, sizeof buf, &k, &v)) continue;
        if (!key) { if (count < 1024) items[count++] = strdup(k); }
        else if (strcasecmp(k, key) == 0) { result = put(out, size, v); found = 1; }
    }
    if (!app || !key) result = put_list(out, size, items, count);
    else if (!found) result = put(out, size, def ? def : "");
    for (int i = 0; i < count; i++) free(items[i]);
    release(&ini);
    return result;
}

unsigned int GetPrivateProfileSection(const char *app, char *out, unsigned int size, const char *file)
{
    IniFile ini;
    char head[4096];
    char *items[1024];
    int count = 0, in = 0;
    load(file, &ini);
    for (int i = 0; i < ini.count; i++) {
        char *name = section_of(ini.lines[i].text, head, sizeof head);
        if (name) { in = strcasecmp(name, app) == 0; continue; }
        char *line = trim(ini.lines[i].text);
        if (in && *line && *line != ';' && count < 1024) items[count++] = line;
    }
    unsigned int result = put_list(out, size, items, count);
    release(&ini);
    return result;
}

/* key NULL deletes the section; value NULL deletes the key; otherwise the key is set. */
int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
    IniFile ini;
    char buf[4096], head[4096];
    int section = -1, end = -1, at = -1, in = 0;
    if (!app) return 0;
    load(file, &ini);
    for (int i = 0; i < ini.count; i++) {
        char *name = section_of(ini.lines[i].text, head, sizeof head);
        if (name) {
            if (in) break;
            in = strcasecmp(name, app) == 0;
            if (in) section = end = i;
            continue;
        }
        char *k, *v;
        if (!in) continue;
        if (*trim(strcpy(buf, ini.lines[i].text))) end = i;
        if (key && split(ini.lines[i].text, buf, sizeof buf, &k, &v) && strcasecmp(k, key) == 0) at = i;
    }
    char *path = unixpath(file);
    FILE *f = fopen(path, "w");
    free(path);
    if (!f) { release(&ini); return 0; }
    for (int i = 0; i < ini.count; i++) {
        if (section >= 0 && !key && i >= section && i <= end) continue;
        if (i == at) {
            if (value) fprintf(f, "%s=%s\n", key, value);
            continue;
        }
        fprintf(f, "%s\n", ini.lines[i].text);
        if (i == end && at < 0 && key && value) fprintf(f, "%s=%s\n", key, value);
    }
    if (section < 0 && key && value) fprintf(f, "[%s]\n%s=%s\n", app, key, value);
    fclose(f);
    release(&ini);
    return 1;
}

/* user32: there is one process here and no Windows hooks or messages. */
void *GetForegroundWindow(void) { return NULL; }
int IsWindowVisible(void *window) { return window != NULL; }
int GetWindowThreadProcessId(void *window, long *process) { if (process) *process = getpid(); return 0; }
int SendMessage(void *window, unsigned int msg, int wparam, int lparam) { return 0; }
void *SetWindowsHookEx(int id, void *proc, void *module, int thread) { return NULL; }
long CallNextHookEx(void *hook, int code, void *wparam, int *lparam) { return 0; }
int UnhookWindowsHookEx(void *hook) { return hook != NULL; }

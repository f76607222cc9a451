/*
 * Stand-in for the phone's coredll.dll and aygshell.dll (not the device itself): built as
 * libcoredll.so and libaygshell.so, with the functions the project's DllImports name. All state
 * is plain files in the device folder: $DEVICE_DIR, else "device" beside this library.
 *   registry/HKCR|HKCU|HKLM|HKU/<key folders>/<value>.<sz|expand_sz|multi_sz|dword|binary>
 *   leds, led<N>, led.log   keys/<virtual key>   sound
 * Strings from .NET come as UTF-16; the files hold UTF-8.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259

#define REG_SZ 1
#define REG_EXPAND_SZ 2
#define REG_BINARY 3
#define REG_DWORD 4
#define REG_MULTI_SZ 7

typedef uint16_t wchar;

static void device_path(char *out, size_t size, const char *name)
{
	const char *dir = getenv("DEVICE_DIR");
	if (dir && *dir) {
		snprintf(out, size, "%s/%s", dir, name);
		return;
	}
	Dl_info info;
	char lib[4096] = ".";
	if (dladdr((void *)device_path, &info) && info.dli_fname) {
		strncpy(lib, info.dli_fname, sizeof lib - 1);
		char *slash = strrchr(lib, '/');
		if (slash)
			*slash = 0;
		else
			strcpy(lib, ".");
	}
	snprintf(out, size, "%s/device/%s", lib, name);
}

static void mkdirs(const char *path)
{
	char tmp[4096];
	strncpy(tmp, path, sizeof tmp - 1);
	tmp[sizeof tmp - 1] = 0;
	for (char *p = tmp + 1; *p; p++)
		if (*p == '/') {
			*p = 0;
			mkdir(tmp, 0777);
			*p = '/';
		}
	mkdir(tmp, 0777);
}

/* ---- UTF-16 and UTF-8 ---- */

static size_t wlen(const wchar *s)
{
	size_t n = 0;
	while (s && s[n])
		n++;
	return n;
}

static void to_utf8(const wchar *s, size_t n, char *out, size_t size)
{
	size_t o = 0;
	for (size_t i = 0; i < n && o + 5 < size; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) {
			c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
			i++;
		}
		if (c < 0x80)
			out[o++] = c;
		else if (c < 0x800) {
			out[o++] = 0xC0 | (c >> 6);
			out[o++] = 0x80 | (c & 0x3F);
		} else if (c < 0x10000) {
			out[o++] = 0xE0 | (c >> 12);
			out[o++] = 0x80 | ((c >> 6) & 0x3F);
			out[o++] = 0x80 | (c & 0x3F);
		} else {
			out[o++] = 0xF0 | (c >> 18);
			out[o++] = 0x80 | ((c >> 12) & 0x3F);
			out[o++] = 0x80 | ((c >> 6) & 0x3F);
			out[o++] = 0x80 | (c & 0x3F);
		}
	}
	out[o] = 0;
}

/* Returns the number of UTF-16 units written to out (no terminator added). */
static size_t to_utf16(const char *s, size_t n, wchar *out)
{
	size_t o = 0;
	const unsigned char *u = (const unsigned char *)s;
	for (size_t i = 0; i < n;) {
		uint32_t c = u[i];
		int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		c = extra == 3 ? c & 0x07 : extra == 2 ? c & 0x0F : extra == 1 ? c & 0x1F : c;
		i++;
		for (int k = 0; k < extra && i < n; k++, i++)
			c = (c << 6) | (u[i] & 0x3F);
		if (c >= 0x10000) {
			c -= 0x10000;
			out[o++] = 0xD800 + (c >> 10);
			out[o++] = 0xDC00 + (c & 0x3FF);
		} else
			out[o++] = c;
	}
	return o;
}

static char *read_file(const char *path, size_t *size)
{
	FILE *f = fopen(path, "rb");
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	long n = ftell(f);
	fseek(f, 0, SEEK_SET);
	char *data = malloc(n + 1);
	*size = fread(data, 1, n, f);
	data[*size] = 0;
	fclose(f);
	return data;
}

static int write_file(const char *path, const void *data, size_t size, const char *mode)
{
	FILE *f = fopen(path, mode);
	if (!f)
		return -1;
	fwrite(data, 1, size, f);
	fclose(f);
	return 0;
}

/* ---- Registry ---- */

#define MAX_KEYS 256
static char *keys[MAX_KEYS];
static const char *roots[] = {"HKCR", "HKCU", "HKLM", "HKU"};

static const char *key_path(uint32_t h)
{
	if (h >= 0x80000000u && h <= 0x80000003u) {
		static __thread char root[4096];
		char name[64];
		snprintf(name, sizeof name, "registry/%s", roots[h - 0x80000000u]);
		device_path(root, sizeof root, name);
		return root;
	}
	return h > 0 && h < MAX_KEYS ? keys[h] : NULL;
}

static void sub_path(uint32_t h, const wchar *sub, char *out, size_t size)
{
	char rel[4096];
	to_utf8(sub, wlen(sub), rel, sizeof rel);
	char *r = rel;
	while (*r == '\\' || *r == '/')
		r++;
	for (char *p = r; *p; p++)
		if (*p == '\\')
			*p = '/';
	const char *base = key_path(h);
	snprintf(out, size, "%s%s%s", base ? base : "", *r ? "/" : "", r);
	size_t n = strlen(out);
	while (n > 1 && out[n - 1] == '/')
		out[--n] = 0;
}

static int is_dir(const char *path)
{
	struct stat st;
	return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

static uint32_t new_handle(const char *path)
{
	for (uint32_t i = 1; i < MAX_KEYS; i++)
		if (!keys[i]) {
			keys[i] = strdup(path);
			return i;
		}
	return 0;
}

int RegOpenKeyEx(uint32_t hKey, const wchar *subKey, int options, int sam, uint32_t *result)
{
	char path[4096];
	if (!key_path(hKey))
		return ERROR_FILE_NOT_FOUND;
	sub_path(hKey, subKey, path, sizeof path);
	if (!is_dir(path))
		return ERROR_FILE_NOT_FOUND;
	*result = new_handle(path);
	return ERROR_SUCCESS;
}

int RegCreateKeyEx(uint32_t hKey, const wchar *subKey, int reserved, const wchar *cls, int options, int sam,
		   void *security, uint32_t *result, int *disposition)
{
	char path[4096];
	if (!key_path(hKey))
		return ERROR_FILE_NOT_FOUND;
	sub_path(hKey, subKey, path, sizeof path);
	*disposition = is_dir(path) ? 2 : 1;
	mkdirs(path);
	*result = new_handle(path);
	return ERROR_SUCCESS;
}

int RegCloseKey(uint32_t hKey)
{
	if (hKey > 0 && hKey < MAX_KEYS && keys[hKey]) {
		free(keys[hKey]);
		keys[hKey] = NULL;
	}
	return ERROR_SUCCESS;
}

int RegFlushKey(uint32_t hKey)
{
	return ERROR_SUCCESS;
}

static int by_name(const void *a, const void *b)
{
	return strcmp(*(char *const *)a, *(char *const *)b);
}

/* Lists the sub-key folders (values == 0) or the value names (values == 1) of a key, sorted. */
static int list(const char *path, int values, char ***names)
{
	DIR *d = opendir(path);
	int n = 0, cap = 16;
	*names = malloc(cap * sizeof(char *));
	if (!d)
		return 0;
	struct dirent *e;
	while ((e = readdir(d))) {
		if (e->d_name[0] == '.' && (!e->d_name[1] || (e->d_name[1] == '.' && !e->d_name[2])))
			continue;
		char full[4096];
		snprintf(full, sizeof full, "%s/%s", path, e->d_name);
		if (is_dir(full) == values)
			continue;
		char *name = strdup(e->d_name);
		if (values) {
			char *dot = strrchr(name, '.');
			if (!dot) {
				free(name);
				continue;
			}
			*dot = 0;
		}
		if (n == cap)
			*names = realloc(*names, (cap *= 2) * sizeof(char *));
		(*names)[n++] = name;
	}
	closedir(d);
	qsort(*names, n, sizeof(char *), by_name);
	return n;
}

static void free_list(char **names, int n)
{
	for (int i = 0; i < n; i++)
		free(names[i]);
	free(names);
}

static int enum_name(uint32_t hKey, int index, int values, wchar *name, int *len)
{
	const char *path = key_path(hKey);
	if (!path)
		return ERROR_FILE_NOT_FOUND;
	char **names;
	int n = list(path, values, &names);
	int ret = ERROR_NO_MORE_ITEMS;
	if (index >= 0 && index < n) {
		wchar tmp[1024];
		size_t units = to_utf16(names[index], strlen(names[index]), tmp);
		if ((int)units >= *len)
			ret = ERROR_MORE_DATA;
		else {
			memcpy(name, tmp, units * sizeof(wchar));
			name[units] = 0;
			ret = ERROR_SUCCESS;
		}
		*len = units;
	}
	free_list(names, n);
	return ret;
}

int RegEnumKeyEx(uint32_t hKey, int index, wchar *name, int *len, int reserved, void *cls, int clsLen, int filetime)
{
	return enum_name(hKey, index, 0, name, len);
}

int RegEnumValue(uint32_t hKey, int index, wchar *name, int *len, int reserved, int type, void *data, int dataLen)
{
	return enum_name(hKey, index, 1, name, len);
}

int RegQueryInfoKey(uint32_t hKey, wchar *cls, int *clsLen, int reserved, int *subKeys, int *maxSubKeyLen,
		    int *maxClassLen, int *values, int *maxValueNameLen, int *maxValueLen, int security, int lastWrite)
{
	const char *path = key_path(hKey);
	if (!path || !is_dir(path))
		return ERROR_FILE_NOT_FOUND;
	char **names;
	int n = list(path, 0, &names);
	*subKeys = n;
	*maxSubKeyLen = 0;
	for (int i = 0; i < n; i++)
		if ((int)strlen(names[i]) > *maxSubKeyLen)
			*maxSubKeyLen = strlen(names[i]);
	free_list(names, n);
	n = list(path, 1, &names);
	*values = n;
	*maxValueNameLen = 0;
	for (int i = 0; i < n; i++)
		if ((int)strlen(names[i]) > *maxValueNameLen)
			*maxValueNameLen = strlen(names[i]);
	free_list(names, n);
	*maxClassLen = 0;
	*maxValueLen = 0;
	if (clsLen)
		*clsLen = 0;
	return ERROR_SUCCESS;
}

static const char *kinds[] = {NULL, "sz", "expand_sz", "binary", "dword", NULL, NULL, "multi_sz"};

/* Finds the file of a value; returns its kind, or 0 when there is none. */
static int value_file(uint32_t hKey, const wchar *valueName, char *file, size_t size)
{
	const char *path = key_path(hKey);
	char name[1024];
	if (!path)
		return 0;
	to_utf8(valueName, wlen(valueName), name, sizeof name);
	for (int k = 1; k < 8; k++) {
		if (!kinds[k])
			continue;
		snprintf(file, size, "%s/%s.%s", path, name, kinds[k]);
		if (access(file, F_OK) == 0)
			return k;
	}
	return 0;
}

int RegQueryValueEx(uint32_t hKey, const wchar *valueName, int reserved, int *type, unsigned char *data, int *cbData)
{
	char file[4096];
	int kind = value_file(hKey, valueName, file, sizeof file);
	if (!kind)
		return ERROR_FILE_NOT_FOUND;
	size_t size;
	char *text = read_file(file, &size);
	if (!text)
		return ERROR_FILE_NOT_FOUND;
	unsigned char *out = (unsigned char *)text;
	size_t n = size;
	if (kind == REG_DWORD) {
		uint32_t v = (uint32_t)strtoll(text, NULL, 10);
		out = malloc(4);
		memcpy(out, &v, 4);
		n = 4;
	} else if (kind != REG_BINARY) {
		wchar *w = malloc((size + 2) * sizeof(wchar));
		if (kind == REG_MULTI_SZ) {
			n = 0;
			for (char *line = text; *line;) {
				char *end = strchr(line, '\n');
				size_t len = end ? (size_t)(end - line) : strlen(line);
				if (len && line[len - 1] == '\r')
					len--;
				n += to_utf16(line, len, w + n);
				w[n++] = 0;
				line = end ? end + 1 : line + strlen(line);
			}
		} else
			n = to_utf16(text, size, w);
		w[n++] = 0;
		out = (unsigned char *)w;
		n *= sizeof(wchar);
	}
	int ret = ERROR_SUCCESS;
	if (data && (size_t)*cbData < n)
		ret = ERROR_MORE_DATA;
	else if (data)
		memcpy(data, out, n);
	*cbData = n;
	*type = kind;
	if (out != (unsigned char *)text)
		free(out);
	free(text);
	return ret;
}

int RegSetValueExW(uint32_t hKey, const wchar *valueName, int reserved, int type, const unsigned char *data, int cbData)
{
	char file[4096];
	const char *path = key_path(hKey);
	if (!path || type < 1 || type > 7 || !kinds[type])
		return ERROR_FILE_NOT_FOUND;
	while (value_file(hKey, valueName, file, sizeof file))
		unlink(file);
	char name[1024];
	to_utf8(valueName, wlen(valueName), name, sizeof name);
	snprintf(file, sizeof file, "%s/%s.%s", path, name, kinds[type]);
	if (type == REG_BINARY)
		return write_file(file, data, cbData, "wb") ? ERROR_FILE_NOT_FOUND : ERROR_SUCCESS;
	if (type == REG_DWORD) {
		uint32_t v = 0;
		memcpy(&v, data, cbData < 4 ? cbData : 4);
		char text[16];
		int n = snprintf(text, sizeof text, "%u", v);
		return write_file(file, text, n, "wb") ? ERROR_FILE_NOT_FOUND : ERROR_SUCCESS;
	}
	const wchar *w = (const wchar *)data;
	size_t units = cbData / sizeof(wchar);
	char *text = malloc(units * 4 + 1);
	size_t o = 0;
	for (size_t i = 0; i < units && w[i];) {
		size_t len = 0;
		while (i + len < units && w[i + len])
			len++;
		if (type != REG_MULTI_SZ) {
			to_utf8(w + i, len, text, units * 4 + 1);
			o = strlen(text);
			break;
		}
		to_utf8(w + i, len, text + o, units * 4 + 1 - o);
		o += strlen(text + o);
		text[o++] = '\n';
		i += len + 1;
	}
	int ret = write_file(file, text, o, "wb") ? ERROR_FILE_NOT_FOUND : ERROR_SUCCESS;
	free(text);
	return ret;
}

static int remove_tree(const char *path)
{
	DIR *d = opendir(path);
	if (!d)
		return unlink(path);
	struct dirent *e;
	while ((e = readdir(d))) {
		if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, ".."))
			continue;
		char full[4096];
		snprintf(full, sizeof full, "%s/%s", path, e->d_name);
		remove_tree(full);
	}
	closedir(d);
	return rmdir(path);
}

int RegDeleteKey(uint32_t hKey, const wchar *subKey)
{
	char path[4096];
	if (!key_path(hKey) || !subKey || !wlen(subKey))
		return ERROR_FILE_NOT_FOUND;
	sub_path(hKey, subKey, path, sizeof path);
	if (!is_dir(path))
		return ERROR_FILE_NOT_FOUND;
	remove_tree(path);
	return ERROR_SUCCESS;
}

int RegDeleteValue(uint32_t hKey, const wchar *valueName)
{
	char file[4096];
	if (!value_file(hKey, valueName, file, sizeof file))
		return ERROR_FILE_NOT_FOUND;
	unlink(file);
	return ERROR_SUCCESS;
}

/* ---- LEDs ---- */

typedef struct {
	int LedNum, OffOnBlink, TotalCycleTime, OnTime, OffTime, MetaCycleOn, MetaCycleOff;
} NLED_SETTINGS_INFO;

int NLedGetDeviceInfo(short id, NLED_SETTINGS_INFO *info)
{
	char path[4096];
	size_t size;
	if (id != 0)
		return 0;
	device_path(path, sizeof path, "leds");
	char *text = read_file(path, &size);
	info->LedNum = text ? atoi(text) : 0;
	free(text);
	return 1;
}

int NLedSetDevice(short id, NLED_SETTINGS_INFO *info)
{
	char path[4096], name[32], line[96];
	struct timeval tv;
	if (id != 2)
		return 0;
	snprintf(name, sizeof name, "led%d", info->LedNum);
	device_path(path, sizeof path, name);
	int n = snprintf(line, sizeof line, "%d\n", info->OffOnBlink);
	write_file(path, line, n, "wb");
	gettimeofday(&tv, NULL);
	n = snprintf(line, sizeof line, "%lld %d %d\n", (long long)tv.tv_sec * 1000 + tv.tv_usec / 1000, info->LedNum,
		     info->OffOnBlink);
	device_path(path, sizeof path, "led.log");
	write_file(path, line, n, "ab");
	return 1;
}

/* ---- Keys ---- */

int GetAsyncKeyState(int vkey)
{
	char path[4096], name[32];
	snprintf(name, sizeof name, "keys/%d", vkey);
	device_path(path, sizeof path, name);
	return access(path, F_OK) == 0 ? -32768 : 0;
}

int GetKeyState(int vkey)
{
	return GetAsyncKeyState(vkey);
}

/* ---- Sound (aygshell) ---- */

typedef struct {
	char szPathNameNative[260];
	char szDisplayNameNative[260];
	int SstType;
} SNDFILEINFO;

static const char *sound_types[] = {"On", "File", "Vibrate", "None"};

unsigned int SndSetSound(int soundEvent, SNDFILEINFO *info, int suppressUI)
{
	char path[4096], text[600];
	if (info->SstType < 0 || info->SstType > 3)
		return 1;
	device_path(path, sizeof path, "sound");
	int n = snprintf(text, sizeof text, "%s\n%.259s\n", sound_types[info->SstType], info->szPathNameNative);
	return write_file(path, text, n, "wb") ? 1 : 0;
}

unsigned int SndGetSound(int soundEvent, SNDFILEINFO *info)
{
	char path[4096];
	size_t size;
	device_path(path, sizeof path, "sound");
	char *text = read_file(path, &size);
	memset(info, 0, sizeof *info);
	info->SstType = 0;
	if (text) {
		char *file = strchr(text, '\n');
		if (file) {
			*file++ = 0;
			char *end = strchr(file, '\n');
			if (end)
				*end = 0;
			strncpy(info->szPathNameNative, file, 259);
		}
		for (int t = 0; t < 4; t++)
			if (!strcmp(text, sound_types[t]))
				info->SstType = t;
		free(text);
	}
	return 0;
}

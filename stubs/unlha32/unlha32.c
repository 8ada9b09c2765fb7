/*
 * Stand-in for unlha32.dll, the Windows LHA library, which cannot be had here: built as
 * libunlha32.so, which Mono loads for [DllImport("unlha32.dll")], with only the exports that
 * ArchiveLib calls. The LZH work is handed on to liblhasa. Strings come and go in UTF-16, as the
 * CharSet.Unicode imports pass them, and INDIVIDUALINFO has the layout that Unlha32.cs declares.
 */
#include <fnmatch.h>
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <lhasa.h>

#define FNAME_MAX32 512
#define ERROR_ARC_FILE_OPEN 0x8018
#define ERROR_NOT_ARC_FILE 0x8019
#define ERROR_HARC_ISNOT_OPENED 0x8021
#define ERROR_NOT_FIND_FILE 0x8031

#pragma pack(push, 1)
typedef struct {
	uint32_t dwOriginalSize;
	uint32_t dwCompressedSize;
	uint32_t dwCRC;
	uint32_t uFlag;
	uint32_t uOSType;
	uint16_t wRatio;
	uint16_t wDate;
	uint16_t wTime;
	uint16_t szFileName[FNAME_MAX32 + 1];
	uint16_t dummy1[3];
	uint16_t szAttribute[8];
	uint16_t szMode[8];
} INDIVIDUALINFO;
#pragma pack(pop)

/* What a handle from UnlhaOpenArchiveW points at */
typedef struct {
	char *path;
	char *wild;
	LHAInputStream *stream;
	LHAReader *reader;
} ARCHIVE;

/* Converts between UTF-8 and UTF-16LE; out always ends with a zero of the target's width */
static void convert(const char *to, const char *from, const char *in, size_t inlen, char *out, size_t outlen)
{
	iconv_t cd = iconv_open(to, from);
	char *src = (char *) in;

	memset(out, 0, outlen);
	outlen -= 2;
	iconv(cd, &src, &inlen, &out, &outlen);
	iconv_close(cd);
}

static char *utf8(const uint16_t *s)
{
	size_t n = 0;
	char *out;

	while (s[n] != 0)
		n++;
	out = malloc(n * 3 + 2);
	convert("UTF-8", "UTF-16LE", (const char *) s, n * 2, out, n * 3 + 2);
	return out;
}

/* Frees the reader and its stream, where they are open */
static void release_reader(ARCHIVE *a)
{
	if (a->reader != NULL)
		lha_reader_free(a->reader);
	if (a->stream != NULL)
		lha_input_stream_free(a->stream);
	a->reader = NULL;
	a->stream = NULL;
}

/* Starts reading the archive from its first header; 0 when it cannot be opened */
static int rewind_archive(ARCHIVE *a)
{
	release_reader(a);
	a->stream = lha_input_stream_from(a->path);
	if (a->stream == NULL)
		return 0;
	a->reader = lha_reader_new(a->stream);
	lha_reader_set_dir_policy(a->reader, LHA_READER_DIR_PLAIN);
	return 1;
}

/* The entry's name with its folders, '/' between them */
static void full_name(LHAFileHeader *h, char *name, size_t size)
{
	snprintf(name, size, "%s%s", h->path != NULL ? h->path : "", h->filename != NULL ? h->filename : "");
}

unsigned short UnlhaGetVersion(void)
{
	return 100;
}

int UnlhaCloseArchive(void *harc)
{
	ARCHIVE *a = harc;

	if (a == NULL)
		return ERROR_HARC_ISNOT_OPENED;
	release_reader(a);
	free(a->path);
	free(a->wild);
	free(a);
	return 0;
}

void *UnlhaOpenArchiveW(void *hwnd, const uint16_t *file_name, uint32_t mode)
{
	ARCHIVE *a = calloc(1, sizeof(ARCHIVE));

	a->path = utf8(file_name);
	if (!rewind_archive(a) || lha_reader_next_file(a->reader) == NULL) {
		UnlhaCloseArchive(a);
		return NULL;
	}
	return a;
}

int UnlhaFindNextW(void *harc, INDIVIDUALINFO *info)
{
	ARCHIVE *a = harc;
	LHAFileHeader *h;
	char name[FNAME_MAX32 * 3];

	if (a == NULL)
		return ERROR_HARC_ISNOT_OPENED;
	while ((h = lha_reader_next_file(a->reader)) != NULL) {
		full_name(h, name, sizeof(name));
		/* "*.*" stands for every name, as on Windows */
		if (strcmp(a->wild, "*.*") != 0 && fnmatch(a->wild, name, 0) != 0)
			continue;
		memset(info, 0, sizeof(*info));
		info->dwOriginalSize = h->length;
		info->dwCompressedSize = h->compressed_length;
		info->dwCRC = h->crc;
		info->uOSType = h->os_type;
		info->wRatio = h->length == 0 ? 0 : (uint16_t) (h->compressed_length * 1000 / h->length);
		convert("UTF-16LE", "UTF-8", name, strlen(name), (char *) info->szFileName, sizeof(info->szFileName));
		convert("UTF-16LE", "UTF-8", h->compress_method, strlen(h->compress_method), (char *) info->szMode, sizeof(info->szMode));
		return 0;
	}
	return -1;
}

int UnlhaFindFirstW(void *harc, const uint16_t *wild_name, INDIVIDUALINFO *info)
{
	ARCHIVE *a = harc;

	if (a == NULL)
		return ERROR_HARC_ISNOT_OPENED;
	free(a->wild);
	a->wild = utf8(wild_name);
	if (!rewind_archive(a))
		return ERROR_ARC_FILE_OPEN;
	return UnlhaFindNextW(harc, info);
}

/* Reads the next word of a command line, quoted or not; NULL at its end */
static char *next_word(char **line)
{
	char *p = *line, *word;

	while (*p == ' ')
		p++;
	if (*p == '\0')
		return NULL;
	if (*p == '"') {
		word = ++p;
		p = strchr(p, '"');
	} else {
		word = p;
		p = strchr(p, ' ');
	}
	if (p == NULL) {
		*line = word + strlen(word);
	} else {
		*p = '\0';
		*line = p + 1;
	}
	return word;
}

/*
 * Decodes one entry into the buffer: the command line names the archive, then the folder to
 * extract to (a word ending in ':' or '\', of no use in memory), then the entry, '\' between its
 * folders.
 */
int UnlhaExtractMem(void *hwnd, const uint16_t *cmd_line, unsigned char *buffer, uint32_t size,
		uint32_t *time, uint16_t *attr, uint32_t *write_size)
{
	char *line = utf8(cmd_line), *rest = line, *word, *entry = NULL, *p;
	char name[FNAME_MAX32 * 3];
	ARCHIVE a = { NULL, NULL, NULL, NULL };
	LHAFileHeader *h;
	size_t done = 0, bytes;
	int result = ERROR_NOT_FIND_FILE;

	a.path = next_word(&rest);
	while ((word = next_word(&rest)) != NULL) {
		size_t len = strlen(word);
		if (len > 0 && word[len - 1] != ':' && word[len - 1] != '\\' && entry == NULL)
			entry = word;
	}
	for (p = entry; p != NULL && *p != '\0'; p++)
		if (*p == '\\')
			*p = '/';
	if (a.path == NULL || entry == NULL) {
		free(line);
		return ERROR_NOT_FIND_FILE;
	}
	if (!rewind_archive(&a)) {
		free(line);
		return ERROR_ARC_FILE_OPEN;
	}
	h = lha_reader_next_file(a.reader);
	if (h == NULL)
		result = ERROR_NOT_ARC_FILE;
	for (; h != NULL; h = lha_reader_next_file(a.reader)) {
		full_name(h, name, sizeof(name));
		if (strcasecmp(name, entry) != 0)
			continue;
		while (done < size && (bytes = lha_reader_read(a.reader, buffer + done, size - done)) > 0)
			done += bytes;
		if (write_size != NULL)
			*write_size = done;
		result = 0;
		break;
	}
	release_reader(&a);
	free(line);
	return result;
}

/*
 * Stand-in for the check scanner and its driver library (DCCAPI), which are a device that
 * can't be had here. Built with gcc into libDCCAPI.so and found through LD_LIBRARY_PATH.
 * It is not the real driver: it exports the calls the demo makes and does plain work with them.
 *
 * - The hopper is the text file named by env DCCAPI_HOPPER, read by BUICInit: one document a
 *   line, the line being its MICR line; a line HALT stands for the user halting the scanner.
 *   The MICR quality status reported is 3 for a line with an unread character '?', else 9; a
 *   line may end in a tab and the status to report instead.
 * - Images are blank placeholder BMP files, written where the scan calls say, or kept in the
 *   stand-in's own memory slots for paths of the form "MD:n".
 * - Each call is appended, with its arguments, as one line to the file named by env DCCAPI_LOG.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define NO_SCANNER -100
#define FEEDER_EMPTY -101
#define HALTED_BY_USER -102
#define FILE_NOT_FOUND -103
#define BAD_PARAMETER -104
#define NOT_IN_MEMORY -105
#define WRITE_FAILED -106

#define PARAMS 1024
#define SLOTS 16
#define TEXT 255

typedef struct
{
	int MICRQualityStatus;
	int SpecklesRemoved;
	int Skew;
	int DocSizeInTenths;
	int CompressedImgSize;
} DocStatus;

typedef void (*micr_callback)(const char *micr);
typedef void (*start_callback)(void);

static char **documents;
static int *qualities;
static int document_count, next_document, scanned, initialised;
static time_t started;
static int params[PARAMS];
static char *string_params[PARAMS];
static micr_callback on_micr;
static start_callback on_user_start;
static struct { int key; long size; unsigned char *data; } slots[SLOTS];
static int next_slot;

static const char *S(const char *text) { return text ? text : "(null)"; }

static void logcall(const char *format, ...)
{
	const char *name = getenv("DCCAPI_LOG");
	FILE *log = name ? fopen(name, "a") : NULL;
	va_list args;
	if (!log)
		return;
	va_start(args, format);
	vfprintf(log, format, args);
	va_end(args);
	fputc('\n', log);
	fclose(log);
}

/* A blank white 1-bit BMP of w x h pixels, in a new buffer. */
static unsigned char *blank_bmp(int w, int h, long *size)
{
	long row = ((w + 31) / 32) * 4, offset = 62;
	unsigned char *bmp;
	*size = offset + row * h;
	bmp = calloc(1, *size);
	memcpy(bmp, "BM", 2);
	memcpy(bmp + 2, size, 4);
	bmp[10] = (unsigned char)offset;
	bmp[14] = 40;
	memcpy(bmp + 18, &w, 4);
	memcpy(bmp + 22, &h, 4);
	bmp[26] = 1;
	bmp[28] = 1;
	memset(bmp + 58, 0xFF, 3);
	memset(bmp + offset, 0xFF, row * h);
	return bmp;
}

static int slot_of(int key)
{
	int i;
	for (i = 0; i < SLOTS; i++)
		if (slots[i].data && slots[i].key == key)
			return i;
	return -1;
}

static void keep_in_slot(int key, unsigned char *data, long size)
{
	int i = slot_of(key);
	if (i < 0)
	{
		i = next_slot;
		next_slot = (next_slot + 1) % SLOTS;
	}
	free(slots[i].data);
	slots[i].key = key;
	slots[i].data = data;
	slots[i].size = size;
}

/* The driver's paths are Windows paths: each backslash becomes a slash. */
static char *local_path(const char *path)
{
	char *local = strdup(path), *c;
	for (c = local; *c; c++)
		if (*c == '\\')
			*c = '/';
	return local;
}

static int write_file(const char *path, const unsigned char *data, long size)
{
	char *local = local_path(path);
	FILE *file = fopen(local, "wb");
	int written = file && fwrite(data, 1, size, file) == (size_t)size;
	if (file)
		fclose(file);
	free(local);
	return written ? 0 : WRITE_FAILED;
}

/* Puts a blank image at path: a file, or the memory slot n for "MD:n". */
static int put_image(const char *path, int w, int h, long *bytes)
{
	long size;
	unsigned char *image;
	int reply = 0;
	if (!path)
		return 0;
	image = blank_bmp(w, h, &size);
	if (bytes)
		*bytes = size;
	if (strncmp(path, "MD:", 3) == 0)
		keep_in_slot(atoi(path + 3), image, size);
	else
	{
		reply = write_file(path, image, size);
		free(image);
	}
	return reply;
}

/* Takes the next document from the hopper. */
static int feed(const char **micr)
{
	if (next_document >= document_count)
		return FEEDER_EMPTY;
	*micr = documents[next_document++];
	if (strcmp(*micr, "HALT") == 0)
	{
		if (on_user_start)
			on_user_start();
		return HALTED_BY_USER;
	}
	scanned++;
	return 0;
}

int BUICInit(void)
{
	const char *hopper = getenv("DCCAPI_HOPPER"), *type = getenv("DCCAPI_SCANNER_TYPE");
	FILE *file = hopper ? fopen(hopper, "r") : NULL;
	char line[TEXT];
	logcall("BUICInit %s", S(hopper));
	while (document_count > 0)
		free(documents[--document_count]);
	next_document = scanned = 0;
	started = time(NULL);
	params[167] = type ? atoi(type) : 0;
	initialised = file != NULL;
	if (!file)
		return NO_SCANNER;
	while (fgets(line, sizeof line, file))
	{
		line[strcspn(line, "\r\n")] = 0;
		if (!*line)
			continue;
		documents = realloc(documents, (document_count + 1) * sizeof *documents);
		qualities = realloc(qualities, (document_count + 1) * sizeof *qualities);
		qualities[document_count] = strchr(line, '\t') ? atoi(strchr(line, '\t') + 1) : strchr(line, '?') ? 3 : 9;
		line[strcspn(line, "\t")] = 0;
		documents[document_count++] = strdup(line);
	}
	fclose(file);
	return 0;
}

int BUICExit(void)
{
	logcall("BUICExit");
	return 1;
}

int BUICStatus(void)
{
	logcall("BUICStatus");
	return next_document >= document_count ? 1 : 0;
}

int BUICSetParam(int number, int value)
{
	logcall("BUICSetParam %d %d", number, value);
	if (number < 0 || number >= PARAMS)
		return BAD_PARAMETER;
	params[number] = value;
	return 0;
}

int BUICGetParam(int number)
{
	logcall("BUICGetParam %d", number);
	return number < 0 || number >= PARAMS ? BAD_PARAMETER : params[number];
}

int BUICSetParamString(int number, const char *value)
{
	logcall("BUICSetParamString %d %s", number, S(value));
	if (number < 0 || number >= PARAMS)
		return BAD_PARAMETER;
	free(string_params[number]);
	string_params[number] = value ? strdup(value) : NULL;
	return 0;
}

int BUICStartImageWindow(int window_handle, int window)
{
	logcall("BUICStartImageWindow %d %d", window_handle, window);
	return 0;
}

int BUICCloseImageWindow(int window)
{
	logcall("BUICCloseImageWindow %d", window);
	return 0;
}

int BUICSetImageMultPage(const char *file, int page, int window)
{
	char *local = local_path(S(file));
	int reply = access(local, F_OK) == 0 ? 0 : FILE_NOT_FOUND;
	logcall("BUICSetImageMultPage %s %d %d", S(file), page, window);
	free(local);
	return reply;
}

int BUICEjectDocument(void)
{
	logcall("BUICEjectDocument");
	return 0;
}

int BUICGetScannerInfo(unsigned char *adapter, unsigned char *target, char *vendor, char *product, char *release, int flags)
{
	logcall("BUICGetScannerInfo %d", flags);
	if (!initialised)
		return NO_SCANNER;
	*adapter = 1;
	*target = 2;
	snprintf(vendor, TEXT, "Stand-in");
	snprintf(product, TEXT, "Check scanner stand-in");
	snprintf(release, TEXT, "1.0");
	return 0;
}

int BUICGetScannerSerialNumber(char *serial, int *documents_scanned, int *minutes)
{
	logcall("BUICGetScannerSerialNumber");
	if (!initialised)
		return NO_SCANNER;
	snprintf(serial, TEXT, "STANDIN-0001");
	*documents_scanned = scanned;
	*minutes = (int)((time(NULL) - started) / 60);
	return 0;
}

int DCCAPIVersion(void)
{
	logcall("DCCAPIVersion");
	return 1;
}

int DCCAPISupportedScanners(void)
{
	logcall("DCCAPISupportedScanners");
	return 0x7FF;
}

int DCCScan(const char *front_tif, const char *back_tif, const char *front_jpg, const char *back_jpg, char *micr, int *quality, int *contrast, DocStatus *status)
{
	const char *line;
	long front = 0;
	int reply;
	logcall("DCCScan %s %s %s %s", S(front_tif), S(back_tif), S(front_jpg), S(back_jpg));
	if ((reply = feed(&line)) < 0 || (reply = put_image(front_tif, 600, 270, &front)) < 0
		|| (reply = put_image(back_tif, 600, 270, NULL)) < 0 || (reply = put_image(front_jpg, 600, 270, NULL)) < 0
		|| (reply = put_image(back_jpg, 600, 270, NULL)) < 0)
		return reply;
	snprintf(micr, TEXT, "%s", line);
	*quality = 100;
	*contrast = 50;
	memset(status, 0, sizeof *status);
	status->MICRQualityStatus = qualities[next_document - 1];
	status->DocSizeInTenths = 60 * 256 + 27;
	status->CompressedImgSize = (int)front;
	if (on_micr)
		on_micr(line);
	return 0;
}

int DCCScanLong(const char *front, const char *back, int *image_handle, int mode)
{
	const char *line;
	int reply;
	logcall("DCCScanLong %s %s %d %d", S(front), S(back), *image_handle, mode);
	if ((reply = feed(&line)) < 0 || (reply = put_image(front, 1700, 270, NULL)) < 0)
		return reply;
	if (on_micr)
		on_micr(line);
	return 0;
}

int DCCScanGetOCRMicr(const char *micr, char *ocr)
{
	logcall("DCCScanGetOCRMicr %s", S(micr));
	snprintf(ocr, TEXT, "%s", S(micr));
	return 0;
}

int DCCResolveTwoPassMICR(const char *first, const char *second, char *resolved)
{
	int i, second_length = (int)strlen(second);
	logcall("DCCResolveTwoPassMICR %s %s", first, second);
	snprintf(resolved, TEXT, "%s", first);
	for (i = 0; resolved[i]; i++)
		if (resolved[i] == '?' && i < second_length)
			resolved[i] = second[i];
	return 0;
}

int DCCSeekBarCode(const char *file, int page, int a, int b, int c, int d, int e, int f, int g, int h, int i, int j, int k, char *data, int length)
{
	logcall("DCCSeekBarCode %s %d %d", S(file), page, length);
	*data = 0;
	return 0;
}

int FindOCR_TypeB(const char *file, int page, char *data, char *letters, int a, int b, int c, int d, int e, int f, int g)
{
	logcall("FindOCR_TypeB %s %d", S(file), page);
	*data = *letters = 0;
	return 0;
}

int FindOCR_TypeAEx(const char *file, int page, int side, char *data, char *letters, int left, int top, int right, int bottom, int font, char *zones, int a, int b, int c)
{
	logcall("FindOCR_TypeAEx %s %d %d", S(file), page, side);
	*data = *letters = *zones = 0;
	return 0;
}

int DCCLoadImage(const char *file, int page, int slot, int size)
{
	char *local = local_path(S(file));
	FILE *image = fopen(local, "rb");
	unsigned char *data;
	long length;
	logcall("DCCLoadImage %s %d %d %d", S(file), page, slot, size);
	free(local);
	if (!image)
		return FILE_NOT_FOUND;
	data = malloc(size > 0 ? size : 1);
	length = (long)fread(data, 1, size > 0 ? size : 0, image);
	fclose(image);
	keep_in_slot(slot, data, length);
	return 0;
}

int DCCGetSinglePageSize(int slot)
{
	int i = slot_of(slot);
	logcall("DCCGetSinglePageSize %d", slot);
	return i < 0 ? NOT_IN_MEMORY : (int)slots[i].size;
}

int DCCWriteMemoryData(int slot, int size, const char *file)
{
	int i = slot_of(slot);
	logcall("DCCWriteMemoryData %d %d %s", slot, size, S(file));
	if (i < 0 || size < 0)
		return NOT_IN_MEMORY;
	return write_file(file, slots[i].data, size < slots[i].size ? size : slots[i].size);
}

int DCCSetSortTable(int a, int b, int c, int d, const char *table, int length)
{
	logcall("DCCSetSortTable %d %d %d %d %d", a, b, c, d, length);
	return 0;
}

int DCCSetFrank(int on, int a, int b)
{
	logcall("DCCSetFrank %d %d %d", on, a, b);
	return 0;
}

int DCCCleanMode(int on)
{
	logcall("DCCCleanMode %d", on);
	return 0;
}

int DCCBatchPrintBMP(const char *text, int offset, int a, int start, int increment, int height, int b, int c, int d, int e, const char *font)
{
	logcall("DCCBatchPrintBMP %s %d %d %d %d %s", S(text), offset, start, increment, height, S(font));
	return 0;
}

int DCCScanVirtualEndorsement(const char *text, int position, int action, int start, int increment, int height, int a, int b, int c, int d, int rotate, int e, int f, int g, int h, const char *font)
{
	logcall("DCCScanVirtualEndorsement %s %d %d %d %d %d %d %s", S(text), position, action, start, increment, height, rotate, S(font));
	return 0;
}

int CheckEndorsementStart(int scanner_type, int width)
{
	logcall("CheckEndorsementStart %d %d", scanner_type, width);
	return 0;
}

int CheckEndorsementText(int scanner_type, int height, int a, int b, int c, int d, const char *font, const char *text)
{
	logcall("CheckEndorsementText %d %d %s %s", scanner_type, height, S(font), S(text));
	return 0;
}

int CheckEndorsementEnd(int scanner_type, const char *file)
{
	logcall("CheckEndorsementEnd %d %s", scanner_type, S(file));
	return put_image(file, 600, 50, NULL);
}

int funcTS400SetPrint(int number, int offset, const char *file)
{
	logcall("funcTS400SetPrint %d %d %s", number, offset, S(file));
	return 0;
}

int funcSetUpCallBack(int kind, void *callback)
{
	logcall("funcSetUpCallBack %#x %s", kind, callback ? "set" : "null");
	if (kind == 0x100000)
		on_micr = (micr_callback)callback;
	else if (kind == 0x20000000)
		on_user_start = (start_callback)callback;
	return 0;
}

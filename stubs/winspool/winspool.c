/*
 * Stand-in for the Windows print spooler (winspool.drv) under Mono on Linux.
 *
 * The program sends receipts and KOTs to printers through P/Invoke into winspool.drv
 * (src/NativeMethodss.cs). That library does not exist here, so this small native library
 * exports the seven spooler calls the program uses, with their Windows signatures:
 *
 *   BOOL  OpenPrinterW(LPWSTR pPrinterName, LPHANDLE phPrinter, LPPRINTER_DEFAULTSW pDefault)
 *   DWORD StartDocPrinterW(HANDLE hPrinter, DWORD Level, LPBYTE pDocInfo)   (DOC_INFO_1W)
 *   BOOL  StartPagePrinter(HANDLE hPrinter)
 *   BOOL  WritePrinter(HANDLE hPrinter, LPVOID pBuf, DWORD cbBuf, LPDWORD pcWritten)
 *   BOOL  EndPagePrinter(HANDLE hPrinter)
 *   BOOL  EndDocPrinter(HANDLE hPrinter)
 *   BOOL  ClosePrinter(HANDLE hPrinter)
 *
 * Mono maps "winspool.drv" to this library through a <dllmap> in Restaurant.exe.config.
 *
 * A printer is a folder: printer NAME is the folder $POS_SPOOL_DIR/NAME (POS_SPOOL_DIR unset
 * or empty means "spool" in the current directory). OpenPrinterW fails, as Windows does for
 * an unknown printer (last error 1801 ERROR_INVALID_PRINTER_NAME), when that folder does not
 * exist. Each document (StartDocPrinter .. EndDocPrinter) becomes one new file in the
 * printer's folder holding exactly the bytes written to it, named
 *   YYYYMMDD-HHMMSS-NNNNNNNNN-PID-SEQ.prn
 * (local time, nanoseconds, process id, job number), so names sort in print order. While the
 * document is open the bytes go to a hidden ".NAME.part" file that EndDocPrinter (or
 * ClosePrinter with the document still open) renames, so a reader never sees half a job.
 *
 * Strings: Mono marshals LPWStr as UTF-16 (2-byte units) on Linux too, so wchar_t (4 bytes
 * here) is never used; names are read as uint16_t and converted to UTF-8 for the file system.
 *
 * Errors: SetLastError=true in the P/Invoke makes Mono keep errno after each call as the
 * "last Win32 error", so failures set errno to the Windows error code the real spooler gives.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

typedef int32_t BOOL;
typedef uint32_t DWORD;
typedef uint16_t WCHAR16;

/* Windows error codes used as the last error. */
#define ERROR_INVALID_HANDLE          6
#define ERROR_NOT_ENOUGH_MEMORY       8
#define ERROR_WRITE_FAULT            29
#define ERROR_NOT_SUPPORTED          50
#define ERROR_INVALID_PARAMETER      87
#define ERROR_INVALID_LEVEL         124
#define ERROR_INVALID_PRINTER_NAME 1801
#define ERROR_SPL_NO_STARTDOC      3003
#define ERROR_INVALID_PRINTER_STATE 1906
#define ERROR_PRINTER_DELETED      1905

/* DOC_INFO_1W (DOC_INFO_2W and _3W start with the same three pointers). */
typedef struct {
    const WCHAR16 *pDocName;
    const WCHAR16 *pOutputFile;
    const WCHAR16 *pDatatype;
} DOC_INFO_1W;

#define HANDLE_MAGIC 0x57535046u /* "WSPF" */

typedef struct printer {
    uint32_t magic;
    struct printer *next;
    char *folder;      /* $POS_SPOOL_DIR/NAME */
    int fd;            /* open document file, -1 when no document */
    int in_page;
    DWORD job;
    char *part_path;   /* hidden file while the document is open */
    char *final_path;  /* name it gets at EndDocPrinter */
} printer;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static printer *open_printers;
static DWORD next_job = 1;

static BOOL fail(int code)
{
    errno = code;
    return 0;
}

/* UTF-16 (as Mono marshals LPWStr) to a malloc'ed UTF-8 string; NULL on bad input. */
static char *utf16_to_utf8(const WCHAR16 *s)
{
    if (s == NULL)
        return NULL;
    size_t n = 0;
    while (s[n] != 0)
        n++;
    char *out = malloc(n * 3 + 1);
    if (out == NULL)
        return NULL;
    size_t o = 0;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c <= 0xDBFF && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        } else if (c >= 0xD800 && c <= 0xDFFF) {
            c = 0xFFFD; /* lone surrogate */
        }
        if (c < 0x80) {
            out[o++] = (char)c;
        } else if (c < 0x800) {
            out[o++] = (char)(0xC0 | (c >> 6));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[o++] = (char)(0xE0 | (c >> 12));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[o++] = (char)(0xF0 | (c >> 18));
            out[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = 0;
    return out;
}

static const char *spool_dir(void)
{
    const char *d = getenv("POS_SPOOL_DIR");
    return (d != NULL && d[0] != 0) ? d : "spool";
}

/* The handle if it is one of ours and still open; caller holds the lock. */
static printer *find(void *h)
{
    for (printer *p = open_printers; p != NULL; p = p->next)
        if (p == h && p->magic == HANDLE_MAGIC)
            return p;
    return NULL;
}

/* Gives the open document its final name. Caller holds the lock. */
static int finish_doc(printer *p)
{
    int ok = 1;
    if (p->fd < 0)
        return 1;
    if (close(p->fd) != 0)
        ok = 0;
    p->fd = -1;
    p->in_page = 0;
    if (ok && rename(p->part_path, p->final_path) != 0)
        ok = 0;
    if (!ok)
        unlink(p->part_path);
    free(p->part_path);
    free(p->final_path);
    p->part_path = p->final_path = NULL;
    return ok;
}

EXPORT BOOL OpenPrinterW(const WCHAR16 *pPrinterName, void **phPrinter, void *pDefault)
{
    (void)pDefault;
    if (phPrinter == NULL)
        return fail(ERROR_INVALID_PARAMETER);
    *phPrinter = NULL;
    char *name = utf16_to_utf8(pPrinterName);
    /* A printer name is one folder name: no "/", not "." or "..". */
    if (name == NULL || name[0] == 0 || strchr(name, '/') != NULL || strcmp(name, ".") == 0 ||
        strcmp(name, "..") == 0) {
        free(name);
        return fail(ERROR_INVALID_PRINTER_NAME);
    }
    char *folder = NULL;
    if (asprintf(&folder, "%s/%s", spool_dir(), name) < 0) {
        free(name);
        return fail(ERROR_NOT_ENOUGH_MEMORY);
    }
    free(name);
    struct stat st;
    if (stat(folder, &st) != 0 || !S_ISDIR(st.st_mode)) {
        free(folder);
        return fail(ERROR_INVALID_PRINTER_NAME);
    }
    printer *p = calloc(1, sizeof *p);
    if (p == NULL) {
        free(folder);
        return fail(ERROR_NOT_ENOUGH_MEMORY);
    }
    p->magic = HANDLE_MAGIC;
    p->folder = folder;
    p->fd = -1;
    pthread_mutex_lock(&lock);
    p->next = open_printers;
    open_printers = p;
    pthread_mutex_unlock(&lock);
    *phPrinter = p;
    errno = 0;
    return 1;
}

EXPORT DWORD StartDocPrinterW(void *hPrinter, DWORD Level, const DOC_INFO_1W *pDocInfo)
{
    if (Level < 1 || Level > 3)
        return fail(ERROR_INVALID_LEVEL);
    if (pDocInfo == NULL)
        return fail(ERROR_INVALID_PARAMETER);
    /* Printing to a file named by the caller is a spooler feature this stand-in leaves out. */
    if (pDocInfo->pOutputFile != NULL && pDocInfo->pOutputFile[0] != 0)
        return fail(ERROR_NOT_SUPPORTED);

    pthread_mutex_lock(&lock);
    printer *p = find(hPrinter);
    if (p == NULL) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_HANDLE);
    }
    if (p->fd >= 0) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_PRINTER_STATE);
    }
    DWORD job = next_job++;
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    struct tm tm;
    localtime_r(&ts.tv_sec, &tm);
    char stamp[32];
    strftime(stamp, sizeof stamp, "%Y%m%d-%H%M%S", &tm);
    char *part = NULL, *final = NULL;
    if (asprintf(&final, "%s/%s-%09ld-%ld-%u.prn", p->folder, stamp, (long)ts.tv_nsec,
                 (long)getpid(), (unsigned)job) < 0) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_NOT_ENOUGH_MEMORY);
    }
    if (asprintf(&part, "%s/.%s-%09ld-%ld-%u.part", p->folder, stamp, (long)ts.tv_nsec,
                 (long)getpid(), (unsigned)job) < 0) {
        free(final);
        pthread_mutex_unlock(&lock);
        return fail(ERROR_NOT_ENOUGH_MEMORY);
    }
    int fd = open(part, O_WRONLY | O_CREAT | O_EXCL | O_CLOEXEC, 0644);
    if (fd < 0) {
        /* The folder went away since OpenPrinter, or cannot be written. */
        free(part);
        free(final);
        pthread_mutex_unlock(&lock);
        return fail(ERROR_PRINTER_DELETED);
    }
    p->fd = fd;
    p->in_page = 0;
    p->job = job;
    p->part_path = part;
    p->final_path = final;
    pthread_mutex_unlock(&lock);
    errno = 0;
    return job;
}

EXPORT BOOL StartPagePrinter(void *hPrinter)
{
    pthread_mutex_lock(&lock);
    printer *p = find(hPrinter);
    int code = p == NULL ? ERROR_INVALID_HANDLE : p->fd < 0 ? ERROR_SPL_NO_STARTDOC : 0;
    if (code == 0)
        p->in_page = 1;
    pthread_mutex_unlock(&lock);
    if (code != 0)
        return fail(code);
    errno = 0;
    return 1;
}

/* RAW data may be written with or without StartPagePrinter, as on Windows. */
EXPORT BOOL WritePrinter(void *hPrinter, const void *pBuf, DWORD cbBuf, DWORD *pcWritten)
{
    if (pcWritten != NULL)
        *pcWritten = 0;
    if (pBuf == NULL && cbBuf != 0)
        return fail(ERROR_INVALID_PARAMETER);
    pthread_mutex_lock(&lock);
    printer *p = find(hPrinter);
    int code = p == NULL ? ERROR_INVALID_HANDLE : p->fd < 0 ? ERROR_SPL_NO_STARTDOC : 0;
    DWORD done = 0;
    while (code == 0 && done < cbBuf) {
        ssize_t n = write(p->fd, (const char *)pBuf + done, cbBuf - done);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0)
            code = ERROR_WRITE_FAULT;
        else
            done += (DWORD)n;
    }
    pthread_mutex_unlock(&lock);
    if (pcWritten != NULL)
        *pcWritten = done;
    if (code != 0)
        return fail(code);
    errno = 0;
    return 1;
}

EXPORT BOOL EndPagePrinter(void *hPrinter)
{
    pthread_mutex_lock(&lock);
    printer *p = find(hPrinter);
    int code = p == NULL ? ERROR_INVALID_HANDLE : p->fd < 0 ? ERROR_SPL_NO_STARTDOC : 0;
    if (code == 0)
        p->in_page = 0;
    pthread_mutex_unlock(&lock);
    if (code != 0)
        return fail(code);
    errno = 0;
    return 1;
}

EXPORT BOOL EndDocPrinter(void *hPrinter)
{
    pthread_mutex_lock(&lock);
    printer *p = find(hPrinter);
    int code = p == NULL ? ERROR_INVALID_HANDLE : p->fd < 0 ? ERROR_SPL_NO_STARTDOC : 0;
    if (code == 0 && !finish_doc(p))
        code = ERROR_WRITE_FAULT;
    pthread_mutex_unlock(&lock);
    if (code != 0)
        return fail(code);
    errno = 0;
    return 1;
}

/* Closing with a document still open ends that document first, keeping its bytes. */
EXPORT BOOL ClosePrinter(void *hPrinter)
{
    pthread_mutex_lock(&lock);
    printer **pp = &open_printers;
    while (*pp != NULL && *pp != hPrinter)
        pp = &(*pp)->next;
    printer *p = *pp;
    if (p == NULL || p->magic != HANDLE_MAGIC) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_HANDLE);
    }
    *pp = p->next;
    int ok = finish_doc(p);
    p->magic = 0;
    pthread_mutex_unlock(&lock);
    free(p->folder);
    free(p);
    if (!ok)
        return fail(ERROR_WRITE_FAULT);
    errno = 0;
    return 1;
}

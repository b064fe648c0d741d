/*
 * Stand-in library for the native side of the module: the functions of the Microsoft C/C++
 * runtime (msvcrt), of Win32 (KERNEL32.dll) and of Poco that the module's code calls. The module
 * depends on the 32-bit MSVC object layouts (std::string, trees, lists, stream buffers, FILE),
 * which no served package provides on this platform, so this file gives those functions on the
 * same layouts, built 32-bit and loaded through the dll map in Program.dll.config. Only the
 * called functions are here, each doing its work for real: the heap is malloc/free and counts
 * its live blocks (StandInLiveBlocks), the stream buffer keeps its pointers, the FILE functions
 * act on the MSVC FILE layout. It is not the runtime itself.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <time.h>
#include <unistd.h>

int fflush(void *stream); /* the C library's own; its stdio.h would clash with the MSVC FILE below */

#if defined(__i386__)
#define THISCALL __attribute__((thiscall))
#define STDCALL __attribute__((stdcall))
#else
#define THISCALL
#define STDCALL
#endif
#define EXPORT __attribute__((visibility("default")))

/* The heap: every block of new, AllocateMemory and the runtime's own is counted while alive. */
static int live_blocks;

static void *heap_alloc(size_t size) {
    void *block = malloc(size ? size : 1);
    if (block)
        __atomic_add_fetch(&live_blocks, 1, __ATOMIC_SEQ_CST);
    return block;
}

static void heap_free(void *block) {
    if (block) {
        __atomic_sub_fetch(&live_blocks, 1, __ATOMIC_SEQ_CST);
        free(block);
    }
}

EXPORT int StandInLiveBlocks(void) { return __atomic_load_n(&live_blocks, __ATOMIC_SEQ_CST); }
EXPORT void *new(unsigned int size) { return heap_alloc(size); }
EXPORT void delete(void *pointer) { heap_free(pointer); }
EXPORT void *AllocateMemory(unsigned int size) { return heap_alloc(size); }
EXPORT void FreeMemory(void *pointer) { heap_free(pointer); }

/* strcpy_s: 0, or EINVAL (22) for a null argument, or ERANGE (34) when source does not fit. */
EXPORT int strcpy_s(char *destination, unsigned int size, const char *source) {
    if (!destination || size == 0)
        return 22;
    if (!source) {
        destination[0] = 0;
        return 22;
    }
    size_t length = strlen(source);
    if (length >= size) {
        destination[0] = 0;
        return 34;
    }
    memcpy(destination, source, length + 1);
    return 0;
}

EXPORT STDCALL int InterlockedIncrement(int *addend) { return __atomic_add_fetch(addend, 1, __ATOMIC_SEQ_CST); }
EXPORT STDCALL int InterlockedDecrement(int *addend) { return __atomic_sub_fetch(addend, 1, __ATOMIC_SEQ_CST); }

/* EncodePointer/DecodePointer: a per-process secret, so a stored entry is not the plain address. */
static uintptr_t pointer_secret;

__attribute__((constructor)) static void make_secret(void) {
    uintptr_t secret = (uintptr_t)getpid() * 2654435761u ^ (uintptr_t)&pointer_secret ^ (uintptr_t)time(NULL);
    pointer_secret = secret | 1u;
}

EXPORT void *EncodePointer(void *pointer) {
    uintptr_t value = (uintptr_t)pointer ^ pointer_secret;
    return (void *)(value >> 7 | value << (sizeof(value) * 8 - 7));
}

EXPORT void *DecodePointer(void *pointer) {
    uintptr_t value = (uintptr_t)pointer;
    return (void *)((value << 7 | value >> (sizeof(value) * 8 - 7)) ^ pointer_secret);
}

/* _cexit: the runtime's exit work without ending the process: the C streams are flushed. */
EXPORT void _cexit(void) { fflush(0); }

/* The stream buffer: the runtime's 56 bytes of basic_streambuf<char>. */
typedef struct streambuf {
    void *vtable;
    char *read_begin, *put_begin;
    char **read_begin_at, **put_begin_at;
    char *read_next, *put_next;
    char **read_next_at, **put_next_at;
    int read_count, put_count;
    int *read_count_at, *put_count_at;
    void *locale;
} streambuf;

EXPORT THISCALL void StreamBufInit(streambuf *self) {
    self->read_begin_at = &self->read_begin;
    self->put_begin_at = &self->put_begin;
    self->read_next_at = &self->read_next;
    self->put_next_at = &self->put_next;
    self->read_count_at = &self->read_count;
    self->put_count_at = &self->put_count;
    self->read_begin = self->put_begin = self->read_next = self->put_next = 0;
    self->read_count = self->put_count = 0;
}

EXPORT THISCALL void StreamBufInitPointers(streambuf *self, char **read_begin, char **read_next, int *read_count,
                                           char **put_begin, char **put_next, int *put_count) {
    self->read_begin_at = read_begin;
    self->read_next_at = read_next;
    self->read_count_at = read_count;
    self->put_begin_at = put_begin;
    self->put_next_at = put_next;
    self->put_count_at = put_count;
}

/* The buffer owns only its locale, which is deleted with it. */
EXPORT THISCALL void StreamBufDestroy(streambuf *self) {
    heap_free(self->locale);
    self->locale = 0;
}

EXPORT THISCALL char *StreamBufReadBegin(streambuf *self) { return *self->read_begin_at; }
EXPORT THISCALL char *StreamBufReadCurrent(streambuf *self) { return *self->read_next_at; }
EXPORT THISCALL char *StreamBufReadEnd(streambuf *self) { return *self->read_next_at + *self->read_count_at; }
EXPORT THISCALL char *StreamBufPutCurrent(streambuf *self) { return *self->put_next_at; }
EXPORT THISCALL char *StreamBufPutEnd(streambuf *self) { return *self->put_next_at + *self->put_count_at; }

EXPORT THISCALL void StreamBufSetRead(streambuf *self, char *begin, char *current, char *end) {
    *self->read_begin_at = begin;
    *self->read_next_at = current;
    *self->read_count_at = (int)(end - current);
}

EXPORT THISCALL void StreamBufSetPut(streambuf *self, char *begin, char *end) {
    *self->put_begin_at = begin;
    *self->put_next_at = begin;
    *self->put_count_at = (int)(end - begin);
}

EXPORT THISCALL char *StreamBufStepBack(streambuf *self) {
    ++*self->read_count_at;
    return --*self->read_next_at;
}

/* The ios part of the stand-in holds nothing beyond its vtable word. */
EXPORT THISCALL void BasicIosDestroy(void *self) { *(void **)self = 0; }

/* A char-to-char codecvt facet: a vtable word and a reference count; it never converts. */
typedef struct facet {
    const void *vtable;
    int references;
} facet;

static const char codecvt_vtable[] = "codecvt<char,char,mbstate_t>";

EXPORT THISCALL int CodecvtAlwaysNoconv(facet *self) { return self->vtable == codecvt_vtable; }

/* Makes the facet for the locale, its count 0 until its holder takes it; returns its category (ctype). */
EXPORT unsigned int CodecvtGetCategory(facet **result, void *locale) {
    (void)locale;
    if (result && !*result) {
        facet *made = heap_alloc(sizeof(facet));
        made->vtable = codecvt_vtable;
        made->references = 0;
        *result = made;
    }
    return 2;
}

/* The runtime's locks by kind; a thread may take its own lock again. */
static pthread_mutex_t lockit[8];
static pthread_mutex_t file_lock;

__attribute__((constructor)) static void make_locks(void) {
    pthread_mutexattr_t attributes;
    pthread_mutexattr_init(&attributes);
    pthread_mutexattr_settype(&attributes, PTHREAD_MUTEX_RECURSIVE);
    for (int kind = 0; kind < 8; kind++)
        pthread_mutex_init(&lockit[kind], &attributes);
    pthread_mutex_init(&file_lock, &attributes);
}

EXPORT void LockitEnter(int kind) { pthread_mutex_lock(&lockit[kind & 7]); }
EXPORT void LockitLeave(int kind) { pthread_mutex_unlock(&lockit[kind & 7]); }

/* The MSVC FILE and the flags that these functions use. */
typedef struct iobuf {
    char *ptr;
    int cnt;
    char *base;
    int flag;
    int file;
    int charbuf;
    int bufsiz;
    char *tmpfname;
} iobuf;

enum { IOREAD = 0x1, IONBF = 0x4, IOMYBUF = 0x8, IOEOF = 0x10, IOYOURBUF = 0x100 };

EXPORT void _lock_file(iobuf *file) { (void)file; pthread_mutex_lock(&file_lock); }
EXPORT void _unlock_file(iobuf *file) { (void)file; pthread_mutex_unlock(&file_lock); }

static void release_buffer(iobuf *file) {
    if (file->flag & IOMYBUF)
        heap_free(file->base);
    file->flag &= ~(IOMYBUF | IOYOURBUF | IONBF);
    file->base = file->ptr = 0;
    file->cnt = 0;
    file->bufsiz = 0;
}

/* Mode 4 makes the file unbuffered (its one-char buffer), mode 0 fully buffered. */
EXPORT int setvbuf(iobuf *file, char *buffer, int mode, unsigned int size) {
    if (mode == 4) {
        release_buffer(file);
        file->flag |= IONBF;
        file->base = file->ptr = (char *)&file->charbuf;
        file->bufsiz = 1;
        return 0;
    }
    if (mode != 0 || size < 2 || size > INT32_MAX)
        return -1;
    int mine = !buffer;
    if (mine && !(buffer = heap_alloc(size)))
        return -1;
    release_buffer(file);
    file->flag |= mine ? IOMYBUF : IOYOURBUF;
    file->base = file->ptr = buffer;
    file->bufsiz = (int)size;
    return 0;
}

/* Puts ch back before the read position; fails at the start of a buffer that still holds chars. */
EXPORT int ungetc(int ch, iobuf *file) {
    if (ch == -1 || !file->base)
        return -1;
    if (file->ptr == file->base) {
        if (file->cnt)
            return -1;
        file->ptr++;
    }
    *--file->ptr = (char)ch;
    file->cnt++;
    file->flag = (file->flag & ~IOEOF) | IOREAD;
    return ch & 0xff;
}

EXPORT int fclose(iobuf *file) {
    if (!file || !file->flag)
        return -1;
    release_buffer(file);
    file->flag = 0;
    file->file = -1;
    return 0;
}

/* In a release build of the runtime, containers keep no iterator list: nothing to orphan. */
EXPORT THISCALL void OrphanAll(void *self) { (void)self; }

/* Poco: counters, values, the Base64 encoder and the SSL layer. */
EXPORT void *AtomicCounterCtor(int *self, int initial) {
    __atomic_store_n(self, initial, __ATOMIC_SEQ_CST);
    return self;
}

/* A Var points at its value holder, if any, which is released with it. */
EXPORT void VarDestroy(void **self) {
    heap_free(*self);
    *self = 0;
}

/* Given the encoder's ios part: its stream buffer lies just before it and is destroyed. */
EXPORT void Base64EncoderDestroy(char *self) { StreamBufDestroy((streambuf *)(self - sizeof(streambuf))); }

/* Starts of the SSL layer, undone one at a time; InitializeSsl, which would add one, is not called. */
static int ssl_starts;

EXPORT void UninitializeSsl(void) {
    int left = __atomic_load_n(&ssl_starts, __ATOMIC_SEQ_CST);
    while (left > 0 && !__atomic_compare_exchange_n(&ssl_starts, &left, left - 1, 0, __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST))
        ;
    static const char line[] = "SSL layer shut down\n";
    if (write(2, line, sizeof(line) - 1) < 0)
        return;
}

/* Native part of the stand-in for Grand Theft Auto V, which can't be had here: the main thread's TLS context, the
 * file-registration routine and the call site of the running edition that Script Hook V .NET scripts look up. */
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

static __thread void *tls_context;
static char main_thread_context;
static unsigned char code[16];
static int code_size;
static uint32_t next_slot;

void *get_tls_context(void) { return tls_context; }

void set_tls_context(void *context) { tls_context = context; }

void *game_tls_routine(bool set) { return set ? (void *)set_tls_context : (void *)get_tls_context; }

const unsigned char *game_code(int *size)
{
    *size = code_size;
    return code;
}

uint32_t *register_individual_file(uint32_t *index, const char *file, bool quitOnBadVersion, const char *relativePath,
                                   bool quitIfMissing, bool overlayIfExists)
{
    if (access(file, F_OK) != 0)
        return index;
    *index = next_slot++;
    printf("registered %s as %s in slot %u, %s the main thread's context\n", file, relativePath, *index,
           tls_context == &main_thread_context ? "in" : "outside");
    fflush(stdout);
    return index;
}

/* Edition 1 is Legacy, 2 Enhanced; any other build holds neither call site. */
void game_start(int edition)
{
    static const unsigned char legacy[] = {0x8B, 0x08, 0x89, 0x4F, 0x10, 0x89, 0x0D};
    static const unsigned char enhanced[] = {0x8B, 0x44, 0x24, 0x30, 0x89, 0x46, 0x10, 0x89, 0x05};
    int32_t rel = (int32_t)((intptr_t)register_individual_file - (intptr_t)(code + 5));
    tls_context = &main_thread_context;
    if (edition != 1 && edition != 2)
        return;
    code[0] = 0xE8;
    memcpy(code + 1, &rel, sizeof rel);
    code_size = edition == 1 ? 5 + sizeof legacy : 5 + sizeof enhanced;
    memcpy(code + 5, edition == 1 ? legacy : enhanced, code_size - 5);
}

/*
 * 代替品: Windows の Shell32.dll の代わり (Mono は libShell32.so を探す)。
 * NativeMethods.SHGetFileInfo (CharSet.Unicode) だけを持つ。
 * 種類名は Windows が登録のない種類に付ける名前と同じ形で作る:
 *   フォルダー → "ファイル フォルダー"、拡張子あり → "<拡張子の大文字> ファイル"、拡張子なし → "ファイル"。
 * アイコンは返さない (hIcon = 0)。
 */
#include <stdint.h>
#include <string.h>
#include <sys/stat.h>

#define SHGFI_TYPENAME          0x000000400
#define SHGFI_USEFILEATTRIBUTES 0x000000010
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define MAX_PATH 260

typedef struct
{
    void *hIcon;
    int32_t iIcon;
    uint32_t dwAttributes;
    uint16_t szDisplayName[MAX_PATH];
    uint16_t szTypeName[80];
} SHFILEINFOW;

/* UTF-16 のパスを UTF-8 にする (stat 用) */
static void to_utf8(const uint16_t *src, char *dst, size_t size)
{
    size_t n = 0;
    for (; *src && n + 4 < size; src++)
    {
        uint32_t c = *src;
        if (c >= 0xD800 && c < 0xDC00 && src[1] >= 0xDC00 && src[1] < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (*++src - 0xDC00);
        }
        if (c < 0x80)
        {
            dst[n++] = (char)c;
        }
        else if (c < 0x800)
        {
            dst[n++] = (char)(0xC0 | (c >> 6));
            dst[n++] = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            dst[n++] = (char)(0xE0 | (c >> 12));
            dst[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            dst[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            dst[n++] = (char)(0xF0 | (c >> 18));
            dst[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            dst[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            dst[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    dst[n] = 0;
}

static size_t append(uint16_t *dst, size_t n, const uint16_t *src)
{
    while (*src && n < 79)
    {
        dst[n++] = *src++;
    }
    dst[n] = 0;
    return n;
}

intptr_t SHGetFileInfoW(const uint16_t *pszPath, uint32_t dwFileAttributes, SHFILEINFOW *psfi, uint32_t cbFileInfo, uint32_t uFlags)
{
    static const uint16_t FOLDER[] = { 0x30D5, 0x30A1, 0x30A4, 0x30EB, ' ', 0x30D5, 0x30A9, 0x30EB, 0x30C0, 0x30FC, 0 }; /* ファイル フォルダー */
    static const uint16_t SPACE_FILE[] = { ' ', 0x30D5, 0x30A1, 0x30A4, 0x30EB, 0 };                               /*  ファイル */
    int isFolder;
    const uint16_t *p;
    const uint16_t *extension = NULL;
    size_t n = 0;

    if (psfi == NULL || cbFileInfo < sizeof(SHFILEINFOW) || pszPath == NULL)
    {
        return 0;
    }
    memset(psfi, 0, sizeof(SHFILEINFOW));
    if (!(uFlags & SHGFI_TYPENAME))
    {
        return 1;
    }

    if (uFlags & SHGFI_USEFILEATTRIBUTES)
    {
        isFolder = (dwFileAttributes & FILE_ATTRIBUTE_DIRECTORY) != 0;
    }
    else
    {
        char path[4096];
        struct stat st;
        to_utf8(pszPath, path, sizeof(path));
        isFolder = stat(path, &st) == 0 && S_ISDIR(st.st_mode);
    }

    if (isFolder)
    {
        append(psfi->szTypeName, 0, FOLDER);
        return 1;
    }

    /* ファイル名部分の最後の '.' より後ろが拡張子 */
    for (p = pszPath; *p; p++)
    {
        if (*p == '/' || *p == '\\')
        {
            extension = NULL;
        }
        else if (*p == '.')
        {
            extension = p + 1;
        }
    }
    if (extension != NULL && *extension)
    {
        for (p = extension; *p && n < 60; p++)
        {
            psfi->szTypeName[n++] = (*p >= 'a' && *p <= 'z') ? (uint16_t)(*p - 'a' + 'A') : *p;
        }
        append(psfi->szTypeName, n, SPACE_FILE);
    }
    else
    {
        append(psfi->szTypeName, 0, SPACE_FILE + 1);
    }
    return 1;
}

/*
 * 代替品: Windows の user32.dll の代わり (Mono は libuser32.so を探す)。
 * CustomTabControl が描画の一時停止に使う SendMessage (WM_SETREDRAW) だけを持つ。
 * X11 の上ではウィンドウメッセージを送る先がないので、何もせず 0 を返す。
 */
#include <stdint.h>

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

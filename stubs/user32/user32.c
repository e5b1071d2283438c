/* Stand-in for Windows' user32.dll: the two calls MainForm.MoveForm makes to start dragging the
 * window by its title bar. With no window manager to hand the move to, nothing happens and each
 * returns what Windows returns then: ReleaseCapture TRUE, SendMessage 0. */
#include <stdint.h>

int ReleaseCapture(void)
{
    return 1;
}

intptr_t SendMessage(intptr_t hWnd, int msg, int wParam, int lParam)
{
    (void)hWnd;
    (void)msg;
    (void)wParam;
    (void)lParam;
    return 0;
}

/*
 * Stand-in for the Windows window manager (user32/kernel32), for running under Mono.
 * Built as libuser32.so and libkernel32.so beside ImageConcatenator.exe, it exports what
 * src/WinAPI.cs declares so that MsgBox.Show runs: a hook handle is handed out and taken
 * back, but no hook is ever called and no window is moved.
 */
#include <stdint.h>
#include <pthread.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

static intptr_t last_hook = 0;

intptr_t GetWindowLong(intptr_t hwnd, int32_t index) { return 0; }
intptr_t GetCurrentThreadId(void) { return (intptr_t)pthread_self(); }
intptr_t SetWindowsHookEx(int32_t id, void *proc, intptr_t module, intptr_t thread) { return ++last_hook; }
intptr_t CallNextHookEx(intptr_t hook, int32_t code, intptr_t wparam, intptr_t lparam) { return 0; }
int32_t UnhookWindowsHookEx(intptr_t hook) { return hook != 0; }
int32_t SetWindowPos(intptr_t hwnd, int32_t after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags) { return 1; }

int32_t GetWindowRect(intptr_t hwnd, RECT *rect)
{
	rect->left = rect->top = rect->right = rect->bottom = 0;
	return 1;
}

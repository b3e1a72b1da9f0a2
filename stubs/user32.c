/* Stand-in for Windows' User32 on Linux: only the GetWindowLong and SetWindowLong that CFormTemplate calls, over a small table of each window's values. */
#include <stdint.h>

static struct { intptr_t hWnd; int index, value; } table[256];
static int used;

static int *Find(intptr_t hWnd, int index, int add)
{
	for (int i = 0; i < used; i++)
		if (table[i].hWnd == hWnd && table[i].index == index)
			return &table[i].value;
	if (!add || used == 256)
		return 0;
	table[used].hWnd = hWnd;
	table[used].index = index;
	return &table[used++].value;
}

int GetWindowLong(intptr_t hWnd, int index)
{
	int *value = Find(hWnd, index, 0);
	return value ? *value : 0;
}

int SetWindowLong(intptr_t hWnd, int index, int value)
{
	int *slot = Find(hWnd, index, 1), before = slot ? *slot : 0;
	if (slot)
		*slot = value;
	return before;
}

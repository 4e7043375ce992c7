/*
 * Stand-in for the user32.dll and gdi32.dll calls of src/Win32Ex/WindowAPI.cs, which have no
 * host under Mono on Linux. QuanoRa.exe.config (src/App.config) maps both DLL names to this
 * library, libwin32stub.so. Nothing is shown: the menus live only in the table below.
 *
 * Menus: a handle is a small number (index + 1). GetSystemMenu(hwnd, FALSE) gives one menu per
 * window, made on first use with the items of a window's system menu (Restore, Move, Size,
 * Minimize, Maximize, separator, Close), so MainForm's positions 5..12 land as on Windows.
 * InsertMenu, ModifyMenu and CheckMenuItem find an item by position with MF_BYPOSITION (0x400),
 * otherwise by command id, in the given menu only (not in its submenus). With MF_POPUP (0x10)
 * the id is the handle of a submenu, which GetSubMenu returns; as on Windows, an MF_POPUP id that
 * is no menu is refused, and ModifyMenu without MF_POPUP turns a submenu item into a plain one.
 * CheckMenuItem returns the previous state (MF_CHECKED 0x8 or 0), or -1 for no such item.
 * Labels are kept as the UTF-8 strings Mono passes.
 *
 * GetDC, ReleaseDC and BitBlt do nothing (BitBlt answers TRUE, so ImageButton goes on to draw
 * its image).
 *
 * Extra exports for tests (not in WindowAPI.cs), finding the item by command id (for a submenu
 * item, its submenu's handle):
 *   int StubMenuLabel(menu, id, buf, len): copies the label into buf (at most len bytes with the
 *       terminating 0) and answers its length, or -1 for no such item;
 *   int StubMenuChecked(menu, id): answers 1 when the item is checked, 0 when not, -1 for none.
 */
#include <stdint.h>
#include <string.h>

#define MF_CHECKED 0x8
#define MF_POPUP 0x10
#define MF_BYPOSITION 0x400
#define MF_SEPARATOR 0x800
#define MAX_MENUS 256
#define MAX_ITEMS 32
#define MAX_LABEL 128

typedef struct
{
    int id, flags;
    char label[MAX_LABEL];
} item;

typedef struct
{
    int used;
    void *hwnd;
    int count;
    item items[MAX_ITEMS];
} menu;

static menu menus[MAX_MENUS];

static menu *find_menu(void *handle)
{
    intptr_t i = (intptr_t)handle - 1;

    return (i >= 0 && i < MAX_MENUS && menus[i].used) ? &menus[i] : NULL;
}

static int find_item(menu *m, int pos_or_id, int flags)
{
    int i;

    if (flags & MF_BYPOSITION)
        return (pos_or_id >= 0 && pos_or_id < m->count) ? pos_or_id : -1;
    for (i = 0; i < m->count; i++)
        if (!(m->items[i].flags & MF_SEPARATOR) && m->items[i].id == pos_or_id)
            return i;
    return -1;
}

static void set_item(item *it, int flags, int id, const char *label)
{
    it->flags = flags & (MF_CHECKED | MF_POPUP | MF_SEPARATOR);
    it->id = id;
    strncpy(it->label, label ? label : "", MAX_LABEL - 1);
    it->label[MAX_LABEL - 1] = '\0';
}

static int insert_at(menu *m, int index, int flags, int id, const char *label)
{
    if (m->count == MAX_ITEMS || ((flags & MF_POPUP) && find_menu((void *)(intptr_t)id) == NULL))
        return 0;
    memmove(&m->items[index + 1], &m->items[index], (m->count - index) * sizeof(item));
    m->count++;
    set_item(&m->items[index], flags, id, label);
    return 1;
}

void *CreatePopupMenu(void)
{
    intptr_t i;

    for (i = 0; i < MAX_MENUS; i++)
    {
        if (!menus[i].used)
        {
            memset(&menus[i], 0, sizeof(menu));
            menus[i].used = 1;
            return (void *)(i + 1);
        }
    }
    return NULL;
}

void *GetSystemMenu(void *hwnd, int revert)
{
    static const struct { int id; const char *label; } standard[] = {
        { 0xF120, "&Restore" }, { 0xF010, "&Move" }, { 0xF000, "&Size" },
        { 0xF020, "Mi&nimize" }, { 0xF030, "Ma&ximize" }, { 0, NULL }, { 0xF060, "&Close\tAlt+F4" },
    };
    intptr_t i;
    menu *m;
    void *handle;

    for (i = 0; i < MAX_MENUS; i++)
    {
        if (menus[i].used && menus[i].hwnd == hwnd)
        {
            if (!revert)
                return (void *)(i + 1);
            /* Revert drops the window's menu; the next call makes a fresh one. */
            menus[i].used = 0;
            return NULL;
        }
    }
    if (revert || (handle = CreatePopupMenu()) == NULL)
        return NULL;
    m = find_menu(handle);
    m->hwnd = hwnd;
    for (i = 0; i < 7; i++)
        insert_at(m, m->count, standard[i].label ? 0 : MF_SEPARATOR, standard[i].id,
            standard[i].label);
    return handle;
}

int InsertMenu(void *hmenu, int position, int flags, int id, const char *label)
{
    menu *m = find_menu(hmenu);
    int index;

    if (m == NULL)
        return 0;
    if (flags & MF_BYPOSITION)
        index = (position < 0 || position > m->count) ? m->count : position;
    else if ((index = find_item(m, position, flags)) < 0)
        return 0;
    return insert_at(m, index, flags, id, label);
}

int AppendMenu(void *hmenu, int flags, int id, const char *label)
{
    menu *m = find_menu(hmenu);

    return m != NULL && insert_at(m, m->count, flags, id, label);
}

int ModifyMenu(void *hmenu, int position, int flags, int id, const char *label)
{
    menu *m = find_menu(hmenu);
    item *it;
    int index;

    if (m == NULL || (index = find_item(m, position, flags)) < 0)
        return 0;
    if ((flags & MF_POPUP) && find_menu((void *)(intptr_t)id) == NULL)
        return 0;
    it = &m->items[index];
    set_item(it, flags, id, label);
    return 1;
}

void *GetSubMenu(void *hmenu, int position)
{
    menu *m = find_menu(hmenu);

    if (m == NULL || position < 0 || position >= m->count || !(m->items[position].flags & MF_POPUP))
        return NULL;
    return (void *)(intptr_t)m->items[position].id;
}

int CheckMenuItem(void *hmenu, int pos_or_id, int check)
{
    menu *m = find_menu(hmenu);
    int index, previous;

    if (m == NULL || (index = find_item(m, pos_or_id, check)) < 0)
        return -1;
    previous = m->items[index].flags & MF_CHECKED;
    m->items[index].flags = (m->items[index].flags & ~MF_CHECKED) | (check & MF_CHECKED);
    return previous;
}

void *GetDC(void *hwnd)
{
    return NULL;
}

int ReleaseDC(void *hwnd, void *hdc)
{
    return 1;
}

int BitBlt(void *hdc, int x, int y, int width, int height, void *hdc_src, int x_src, int y_src,
    unsigned int rop)
{
    return 1;
}

int StubMenuLabel(void *hmenu, int id, char *buf, int len)
{
    menu *m = find_menu(hmenu);
    int index;

    if (m == NULL || (index = find_item(m, id, 0)) < 0)
        return -1;
    if (len > 0)
    {
        strncpy(buf, m->items[index].label, len - 1);
        buf[len - 1] = '\0';
    }
    return (int)strlen(m->items[index].label);
}

int StubMenuChecked(void *hmenu, int id)
{
    menu *m = find_menu(hmenu);
    int index;

    if (m == NULL || (index = find_item(m, id, 0)) < 0)
        return -1;
    return (m->items[index].flags & MF_CHECKED) ? 1 : 0;
}

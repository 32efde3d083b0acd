/* Stand-in for Windows' user32.dll, built into libuser32.so for Mono: the functions that
 * App.NativeMethods declares. GetKeyState and keybd_event work on the X server's keyboard (the lock
 * state of NumLock and CapsLock, and a press through the XTEST extension); there are no window
 * messages between processes here, so PostMessage, ShowWindow and SetForegroundWindow only answer
 * success. */
#include <pthread.h>
#include <string.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

#define VK_CAPITAL 0x14
#define VK_NUMLOCK 0x90
#define KEYEVENTF_KEYUP 0x2
#define MAX_MESSAGES 256

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;
static char *messages[MAX_MESSAGES];

static KeySym lock_keysym(int vk)
{
    return vk == VK_NUMLOCK ? XK_Num_Lock : vk == VK_CAPITAL ? XK_Caps_Lock : NoSymbol;
}

/* Opens the display of $DISPLAY once; NULL where there is none. */
static Display *open_display(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

/* The low bit is the toggle state of NumLock or CapsLock; 0 for other keys. */
short GetKeyState(int vk)
{
    XkbStateRec state;
    short result = 0;
    KeySym keysym = lock_keysym(vk);
    pthread_mutex_lock(&lock);
    if (keysym != NoSymbol && open_display() != NULL && XkbGetState(display, XkbUseCoreKbd, &state) == Success)
    {
        unsigned int mask = keysym == XK_Caps_Lock ? LockMask : XkbKeysymToModifiers(display, keysym);
        result = (state.locked_mods & mask) != 0;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, void *extra)
{
    KeySym keysym = lock_keysym(vk);
    pthread_mutex_lock(&lock);
    if (keysym != NoSymbol && open_display() != NULL)
    {
        XTestFakeKeyEvent(display, XKeysymToKeycode(display, keysym), !(flags & KEYEVENTF_KEYUP), CurrentTime);
        XSync(display, False);
    }
    pthread_mutex_unlock(&lock);
}

/* One id for each name, from 0xC000 on; 0 when the table is full. */
int RegisterWindowMessage(const char *name)
{
    int i, id = 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_MESSAGES && messages[i] != NULL && strcmp(messages[i], name) != 0; i++)
        ;
    if (i < MAX_MESSAGES)
    {
        if (messages[i] == NULL)
            messages[i] = strdup(name);
        id = 0xC000 + i;
    }
    pthread_mutex_unlock(&lock);
    return id;
}

int PostMessage(void *window, int message, void *wparam, void *lparam)
{
    return 1;
}

int ShowWindow(void *window, int command)
{
    return 1;
}

int SetForegroundWindow(void *window)
{
    return 1;
}

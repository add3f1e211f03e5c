/* Stand-in for the device's ntlmssp.dll: its user list, kept in memory. Strings are UTF-16,
   as the form passes them (CharSet.Unicode). */
#include <stdint.h>
#include <string.h>

#define MAX_USERS 64
#define MAX_CHARS 64

static uint16_t users[MAX_USERS][MAX_CHARS], passwords[MAX_USERS][MAX_CHARS];
static int count;

static void copy(uint16_t *to, const uint16_t *from, int size)
{
    int i;
    for (i = 0; from[i] && i < size - 1; i++)
        to[i] = from[i];
    to[i] = 0;
}

static int find(const uint16_t *user)
{
    for (int i = 0; i < count; i++) {
        int c = 0;
        while (users[i][c] && users[i][c] == user[c])
            c++;
        if (users[i][c] == user[c])
            return i;
    }
    return -1;
}

/* Adds the user, or gives a listed one the new password. */
int NTLMSetUserInfo(const uint16_t *user, const uint16_t *password)
{
    int i = find(user);
    if (i < 0) {
        if (count == MAX_USERS)
            return 0;
        i = count++;
        copy(users[i], user, MAX_CHARS);
    }
    copy(passwords[i], password, MAX_CHARS);
    return 1;
}

int NTLMDeleteUser(const uint16_t *user)
{
    int i = find(user);
    if (i < 0)
        return 0;
    count--;
    memmove(users[i], users[i + 1], (count - i) * sizeof users[0]);
    memmove(passwords[i], passwords[i + 1], (count - i) * sizeof passwords[0]);
    return 1;
}

/* The name at index, within the *size characters the caller gives; false past the last. */
int NTLMEnumUser(int index, uint16_t *user, int *size)
{
    if (index < 0 || index >= count)
        return 0;
    copy(user, users[index], *size);
    for (*size = 0; user[*size]; ++*size)
        ;
    return 1;
}

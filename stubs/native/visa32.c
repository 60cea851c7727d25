/*
 * Stand-in for the VISA I/O library (visa32.dll): the calls that
 * PfxControl/src/ChamberVisa32Driver.cs makes (viOpenDefaultRM, viOpen, viSetAttribute,
 * viWrite, viRead, viClose), mapped by the dllmap in PfxControl.dll.config. Only raw socket
 * resources "TCPIP0::host::port::SOCKET" can be opened: each opens a real TCP connection, so the
 * chamber stand-in (stubs/Chamber) or a real chamber at that address answers. Reads stop at the
 * termination character when it is enabled, at the count, or at the timeout (VI_ATTR_TMO_VALUE).
 * Closing a resource manager closes the sessions opened through it.
 */
#include <errno.h>
#include <fcntl.h>
#include <netdb.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#define VI_SUCCESS 0
#define VI_SUCCESS_TERM_CHAR 0x3FFF0005
#define VI_SUCCESS_MAX_CNT 0x3FFF0006
#define VI_ERROR_INV_OBJECT ((int32_t)0xBFFF000E)
#define VI_ERROR_RSRC_NFOUND ((int32_t)0xBFFF0011)
#define VI_ERROR_INV_RSRC_NAME ((int32_t)0xBFFF0012)
#define VI_ERROR_TMO ((int32_t)0xBFFF0015)
#define VI_ERROR_NSUP_ATTR ((int32_t)0xBFFF001D)
#define VI_ERROR_IO ((int32_t)0xBFFF003E)
#define VI_ERROR_ALLOC ((int32_t)0xBFFF003C)
#define VI_ERROR_CONN_LOST ((int32_t)0xBFFF00A6)

#define VI_ATTR_SEND_END_EN 0x3FFF0016
#define VI_ATTR_TERMCHAR 0x3FFF0018
#define VI_ATTR_TMO_VALUE 0x3FFF001A
#define VI_ATTR_TERMCHAR_EN 0x3FFF0038

#define MAX_SESSIONS 64
#define MAX_NAME 256
#define RX_SIZE 4096
#define CONNECT_TIMEOUT_MS 2000

typedef struct {
    int used;
    int is_rm;
    uint32_t rm;        /* the resource manager a device session was opened through */
    int fd;
    uint32_t timeout;   /* ms */
    unsigned char termchar;
    int termchar_en;
    int send_end;
    unsigned char rx[RX_SIZE];
    size_t rx_len;
} Session;

/* Handle n is sessions[n - 1]; 0 is VI_NULL. */
static Session sessions[MAX_SESSIONS];
static pthread_mutex_t table_lock = PTHREAD_MUTEX_INITIALIZER;

static Session *lookup(uint32_t vi)
{
    if (vi == 0 || vi > MAX_SESSIONS || !sessions[vi - 1].used)
        return NULL;
    return &sessions[vi - 1];
}

static uint32_t allocate(int is_rm, uint32_t rm, int fd)
{
    uint32_t i;
    pthread_mutex_lock(&table_lock);
    for (i = 0; i < MAX_SESSIONS; i++) {
        if (!sessions[i].used) {
            memset(&sessions[i], 0, sizeof sessions[i]);
            sessions[i].used = 1;
            sessions[i].is_rm = is_rm;
            sessions[i].rm = rm;
            sessions[i].fd = fd;
            sessions[i].timeout = 2000;
            sessions[i].termchar = '\n';
            sessions[i].send_end = 1;
            pthread_mutex_unlock(&table_lock);
            return i + 1;
        }
    }
    pthread_mutex_unlock(&table_lock);
    return 0;
}

static void release(Session *s)
{
    if (s->fd >= 0 && !s->is_rm)
        close(s->fd);
    s->used = 0;
}

static long now_ms(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return tv.tv_sec * 1000L + tv.tv_usec / 1000;
}

int32_t viOpenDefaultRM(uint32_t *vi)
{
    uint32_t h = allocate(1, 0, -1);
    if (vi != NULL)
        *vi = h;
    return h != 0 ? VI_SUCCESS : VI_ERROR_ALLOC;
}

/* Reads the resource name; the caller's buffer need not end in NUL, so reading stops after the
 * "::SOCKET" or "::INSTR" suffix. */
static void read_name(const unsigned char *name, char *out)
{
    size_t n = 0;
    while (n + 1 < MAX_NAME && name[n] != '\0') {
        out[n] = (char)name[n];
        n++;
        out[n] = '\0';
        if ((n >= 8 && strcasecmp(out + n - 8, "::SOCKET") == 0) ||
            (n >= 7 && strcasecmp(out + n - 7, "::INSTR") == 0))
            break;
    }
    out[n] = '\0';
}

/* Host and port of "TCPIP[board]::host::port::SOCKET"; 0 for any other resource. */
static int parse_socket(const char *rsrc, char *host, char *port)
{
    const char *p = rsrc, *sep;
    size_t len;

    if (strncasecmp(p, "TCPIP", 5) != 0)
        return 0;
    for (p += 5; *p >= '0' && *p <= '9'; p++)
        ;
    if (strncmp(p, "::", 2) != 0)
        return 0;
    p += 2;
    if ((sep = strstr(p, "::")) == NULL || (len = (size_t)(sep - p)) == 0 || len >= MAX_NAME)
        return 0;
    memcpy(host, p, len);
    host[len] = '\0';
    p = sep + 2;
    for (len = 0; p[len] >= '0' && p[len] <= '9' && len < 31; len++)
        port[len] = p[len];
    port[len] = '\0';
    return len > 0 && strcasecmp(p + len, "::SOCKET") == 0;
}

/* connect() that gives up after ms milliseconds; 1 when connected. */
static int connect_within(int fd, const struct sockaddr *addr, socklen_t len, int ms)
{
    int flags = fcntl(fd, F_GETFL, 0), err = 0;
    socklen_t err_len = sizeof err;
    struct pollfd pfd;

    fcntl(fd, F_SETFL, flags | O_NONBLOCK);
    if (connect(fd, addr, len) != 0) {
        if (errno != EINPROGRESS)
            return 0;
        pfd.fd = fd;
        pfd.events = POLLOUT;
        if (poll(&pfd, 1, ms) != 1 || getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &err_len) != 0 ||
            err != 0)
            return 0;
    }
    fcntl(fd, F_SETFL, flags);
    return 1;
}

int32_t viOpen(uint32_t sesn, const unsigned char *name, uint32_t mode, uint32_t timeout,
               uint32_t *vi)
{
    char rsrc[MAX_NAME], host[MAX_NAME], port[32];
    struct addrinfo hints, *res, *ai;
    int fd = -1;
    uint32_t h;
    Session *rm = lookup(sesn);

    (void)mode;
    (void)timeout;
    if (vi != NULL)
        *vi = 0;
    if (rm == NULL || !rm->is_rm)
        return VI_ERROR_INV_OBJECT;
    if (name == NULL)
        return VI_ERROR_INV_RSRC_NAME;
    read_name(name, rsrc);
    if (!parse_socket(rsrc, host, port))
        return VI_ERROR_RSRC_NFOUND;

    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(host, port, &hints, &res) != 0)
        return VI_ERROR_RSRC_NFOUND;
    for (ai = res; ai != NULL; ai = ai->ai_next) {
        fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (fd < 0)
            continue;
        if (connect_within(fd, ai->ai_addr, ai->ai_addrlen, CONNECT_TIMEOUT_MS))
            break;
        close(fd);
        fd = -1;
    }
    freeaddrinfo(res);
    if (fd < 0)
        return VI_ERROR_RSRC_NFOUND;

    h = allocate(0, sesn, fd);
    if (h == 0) {
        close(fd);
        return VI_ERROR_ALLOC;
    }
    if (vi != NULL)
        *vi = h;
    return VI_SUCCESS;
}

int32_t viSetAttribute(uint32_t vi, uint32_t attr, uint32_t value)
{
    Session *s = lookup(vi);
    if (s == NULL)
        return VI_ERROR_INV_OBJECT;
    switch (attr) {
    case VI_ATTR_TMO_VALUE:
        s->timeout = value;
        break;
    case VI_ATTR_TERMCHAR:
        s->termchar = (unsigned char)value;
        break;
    case VI_ATTR_TERMCHAR_EN:
        s->termchar_en = value != 0;
        break;
    case VI_ATTR_SEND_END_EN:
        s->send_end = value != 0;
        break;
    default:
        return VI_ERROR_NSUP_ATTR;
    }
    return VI_SUCCESS;
}

int32_t viWrite(uint32_t vi, const unsigned char *buf, uint32_t cnt, uint32_t *ret_cnt)
{
    Session *s = lookup(vi);
    uint32_t done = 0;
    ssize_t n;

    if (ret_cnt != NULL)
        *ret_cnt = 0;
    if (s == NULL || s->is_rm)
        return VI_ERROR_INV_OBJECT;
    while (done < cnt) {
        n = send(s->fd, buf + done, cnt - done, MSG_NOSIGNAL);
        if (n < 0) {
            if (errno == EINTR)
                continue;
            if (ret_cnt != NULL)
                *ret_cnt = done;
            return errno == EPIPE || errno == ECONNRESET ? VI_ERROR_CONN_LOST : VI_ERROR_IO;
        }
        done += (uint32_t)n;
    }
    if (ret_cnt != NULL)
        *ret_cnt = done;
    return VI_SUCCESS;
}

/* Hands the first n buffered bytes to the caller. */
static uint32_t take(Session *s, unsigned char *buf, size_t n)
{
    memcpy(buf, s->rx, n);
    memmove(s->rx, s->rx + n, s->rx_len - n);
    s->rx_len -= n;
    return (uint32_t)n;
}

int32_t viRead(uint32_t vi, unsigned char *buf, uint32_t cnt, uint32_t *ret_cnt)
{
    Session *s = lookup(vi);
    long deadline;
    size_t i, limit;
    struct pollfd pfd;
    int wait, r;
    ssize_t n;
    uint32_t got;

    if (ret_cnt != NULL)
        *ret_cnt = 0;
    if (s == NULL || s->is_rm)
        return VI_ERROR_INV_OBJECT;
    deadline = now_ms() + (long)s->timeout;
    for (;;) {
        limit = s->rx_len < cnt ? s->rx_len : cnt;
        if (s->termchar_en) {
            for (i = 0; i < limit; i++) {
                if (s->rx[i] == s->termchar) {
                    got = take(s, buf, i + 1);
                    if (ret_cnt != NULL)
                        *ret_cnt = got;
                    return VI_SUCCESS_TERM_CHAR;
                }
            }
        }
        if (s->rx_len >= cnt || s->rx_len == RX_SIZE) {
            got = take(s, buf, limit);
            if (ret_cnt != NULL)
                *ret_cnt = got;
            return VI_SUCCESS_MAX_CNT;
        }

        wait = (int)(deadline - now_ms());
        if (wait < 0)
            wait = 0;
        pfd.fd = s->fd;
        pfd.events = POLLIN;
        r = poll(&pfd, 1, wait);
        if (r < 0 && errno == EINTR)
            continue;
        if (r <= 0) {
            /* Timed out: whatever arrived is handed over with the timeout error. */
            got = take(s, buf, s->rx_len);
            if (ret_cnt != NULL)
                *ret_cnt = got;
            return r == 0 ? VI_ERROR_TMO : VI_ERROR_IO;
        }
        n = recv(s->fd, s->rx + s->rx_len, RX_SIZE - s->rx_len, 0);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0) {
            /* The peer closed the connection: what arrived before is the whole message. */
            got = take(s, buf, s->rx_len);
            if (ret_cnt != NULL)
                *ret_cnt = got;
            return got > 0 ? VI_SUCCESS : VI_ERROR_CONN_LOST;
        }
        s->rx_len += (size_t)n;
    }
}

int32_t viClose(uint32_t vi)
{
    Session *s;
    uint32_t i;

    pthread_mutex_lock(&table_lock);
    s = lookup(vi);
    if (s == NULL) {
        pthread_mutex_unlock(&table_lock);
        return VI_ERROR_INV_OBJECT;
    }
    if (s->is_rm) {
        for (i = 0; i < MAX_SESSIONS; i++)
            if (sessions[i].used && !sessions[i].is_rm && sessions[i].rm == vi)
                release(&sessions[i]);
    }
    release(s);
    pthread_mutex_unlock(&table_lock);
    return VI_SUCCESS;
}

/*
 * Stand-in for the native XnpClient library (XnpClient.dll) that Brimeto.Xnp.Wrapper calls
 * through Brimeto.Xnp.XnpClient.Interop.XnpClientApi. Mono finds it as libXnpClient.so next to
 * the program. It carries the wrapper's FI frames over TCP to the address and port the link
 * info names; radio (Cirronet) links are not available here and report NotConnected.
 *
 * Wire format (the project's own headers, 018 Brimeto.Core.XnpProtocol, little-endian):
 *   every frame starts with TcpHeader: 0x4D 0x53, TcpMessageType, version 0.
 *   TcpMessageType.Ctrl (0x01): one TcpCmdMessage byte.
 *       WhoAreYou (client)    -> Greet + ProtocolVersion (TStringA: i32 length + ASCII, TU16 number)
 *       LinkOk                 ping, answered with LinkOk
 *       Goodbye                the sender closes the link
 *   TcpMessageType.Xnp (0x04): one XNP package: XnpHeader (14 bytes: TU8 core version,
 *       PackageType, TU16 to, TU16 from, TU16 package size incl. header, TU16 counter,
 *       TU32 checksum = sum of all package bytes with the checksum field as 0), then
 *       PackageType.Xnp:    the FI frame (FiHeader 8 bytes + data) as the wrapper builds it;
 *       PackageType.Router: RouterMessage (RouterPackageId, TU16 address, TU8 sub address):
 *                           AddToRouterTable -> AddToRouterTableAck with the client address.
 * Build: gcc -shared -fPIC -pthread -o libXnpClient.so xnpclient.c
 */
#include <arpa/inet.h>
#include <errno.h>
#include <fcntl.h>
#include <netdb.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/types.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

/* XnpClientResult (009 XnpClientApiEnums.cs) */
enum { XR_OK, XR_ERROR, XR_INVALID_POINTER, XR_INVALID_LINK, XR_NOT_CONNECTED, XR_INVALID_PARAMETER,
       XR_EXCEPTION, XR_WRONG_ADDRESS, XR_ALLOCATION_ERROR };

/* 018 TcpMessageType, TcpCmdMessage, PackageType, RouterPackageId, FiMessageType, RequestStatus */
enum { TCP_CTRL = 0x01, TCP_XNP = 0x04 };
enum { CMD_WHO_ARE_YOU = 0x01, CMD_GOODBYE = 0x02, CMD_GREET = 0x06, CMD_LINK_OK = 0x3F };
enum { PKG_XNP = 0x00, PKG_ROUTER = 0x01 };
enum { RT_ADD = 0x01, RT_ADD_ACK = 0x02, RT_ADD_NACK = 0x03, RT_REMOVE = 0x04 };
enum { FI_REQUEST = 1, FI_RESPONSE = 2, FI_DEVICE_EVENT = 3, FI_CLIENT_EVENT = 4 };
enum { ST_TIMEOUT = 0x04, ST_LINK_DOWN = 0x0D };

#define XNP_HEADER 14
#define FI_HEADER 8
#define MAX_PACKAGE 65535
#define MAX_DEVICES 64

typedef void (*event_cb)(uint32_t deviceAddress, int32_t length, uint8_t *buffer);
typedef void (*connect_cb)(uint32_t status);
typedef void (*raw_cb)(int32_t length, uint8_t *buffer, int32_t *modifiedLength, uint8_t **modifiedBuffer);
typedef int32_t (*trace_active_cb)(uint32_t traceMask, uint16_t channel);
typedef void (*trace_event_cb)(uint32_t traceMask, uint16_t channel, int32_t length, uint8_t *buffer);

typedef struct pending {
    struct pending *next;
    uint16_t from;
    uint8_t iface, msg, handle;
    int done;
    int32_t length;
    uint8_t *buffer;       /* caller's response buffer (65535 bytes) */
} pending_t;

typedef struct queued {
    struct queued *next;
    int is_connect;        /* 1: connect callback with status, 0: event */
    uint32_t value;        /* status or device address */
    int32_t length;
    uint8_t data[];
} queued_t;

typedef struct link {
    uint32_t handle;
    char host[256], port[32];
    int fd;
    int active;            /* activated and socket up */
    int closing;           /* XnpDisconnectLink called */
    int stopping;          /* the reader thread is asked to end (failed activation, switch) */
    int thread_running, dispatcher_running;
    pthread_t thread, dispatcher;
    pthread_mutex_t lock, send_lock;
    pthread_cond_t cond;
    uint16_t client_address;
    int acked, nacked, greeted;
    char protocol_tag[64];
    uint16_t protocol_version;
    uint16_t counter;
    uint32_t ping_ms;
    struct timespec last_send, last_recv;
    event_cb on_event;
    connect_cb on_connect;
    raw_cb on_raw_receive, on_raw_send;
    trace_active_cb on_trace_active;
    trace_event_cb on_trace_event;
    struct { uint32_t address; event_cb cb; int used; } devices[MAX_DEVICES];
    pending_t *pending;
    queued_t *queue_head, *queue_tail;
} link_t;

/* Links are never freed, so a late callback or caller never touches released memory. */
static pthread_mutex_t links_lock = PTHREAD_MUTEX_INITIALIZER;
static link_t **links;
static uint32_t link_count;

static link_t *find_link(uint32_t handle)
{
    link_t *l = NULL;
    pthread_mutex_lock(&links_lock);
    if (handle >= 1 && handle <= link_count)
        l = links[handle - 1];
    pthread_mutex_unlock(&links_lock);
    return l;
}

static link_t *new_link(const char *host, const char *port, event_cb ev, connect_cb con, uint32_t ping)
{
    link_t *l = calloc(1, sizeof(link_t));
    if (!l) return NULL;
    pthread_mutex_init(&l->lock, NULL);
    pthread_mutex_init(&l->send_lock, NULL);
    pthread_condattr_t attr;
    pthread_condattr_init(&attr);
    pthread_condattr_setclock(&attr, CLOCK_MONOTONIC);   /* deadlines are taken from CLOCK_MONOTONIC */
    pthread_cond_init(&l->cond, &attr);
    pthread_condattr_destroy(&attr);
    l->fd = -1;
    strncpy(l->host, host, sizeof(l->host) - 1);
    strncpy(l->port, port, sizeof(l->port) - 1);
    l->on_event = ev;
    l->on_connect = con;
    l->ping_ms = ping;
    pthread_mutex_lock(&links_lock);
    link_t **grown = realloc(links, (link_count + 1) * sizeof(link_t *));
    if (!grown) { pthread_mutex_unlock(&links_lock); free(l); return NULL; }
    links = grown;
    links[link_count++] = l;
    l->handle = link_count;
    pthread_mutex_unlock(&links_lock);
    return l;
}

static long ms_since(const struct timespec *t)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (now.tv_sec - t->tv_sec) * 1000L + (now.tv_nsec - t->tv_nsec) / 1000000L;
}

static void deadline_after(struct timespec *ts, long ms)
{
    clock_gettime(CLOCK_MONOTONIC, ts);
    ts->tv_sec += ms / 1000;
    ts->tv_nsec += (ms % 1000) * 1000000L;
    if (ts->tv_nsec >= 1000000000L) { ts->tv_sec++; ts->tv_nsec -= 1000000000L; }
}

static void put16(uint8_t *p, uint16_t v) { p[0] = v & 0xFF; p[1] = v >> 8; }
static uint16_t get16(const uint8_t *p) { return (uint16_t)(p[0] | (p[1] << 8)); }
static void put32(uint8_t *p, uint32_t v) { put16(p, v & 0xFFFF); put16(p + 2, v >> 16); }
static uint32_t get32(const uint8_t *p) { return get16(p) | ((uint32_t)get16(p + 2) << 16); }

/* ---------- socket I/O ---------- */

static int send_all(int fd, const uint8_t *p, size_t n)
{
    while (n > 0) {
        ssize_t w = send(fd, p, n, MSG_NOSIGNAL);
        if (w < 0 && errno == EINTR) continue;
        if (w <= 0) return -1;
        p += w; n -= (size_t)w;
    }
    return 0;
}

static int recv_all(int fd, uint8_t *p, size_t n)
{
    while (n > 0) {
        ssize_t r = recv(fd, p, n, 0);
        if (r < 0 && errno == EINTR) continue;
        if (r <= 0) return -1;
        p += r; n -= (size_t)r;
    }
    return 0;
}

static int send_ctrl(link_t *l, uint8_t cmd)
{
    uint8_t f[5] = { 0x4D, 0x53, TCP_CTRL, 0, cmd };
    int rc;
    pthread_mutex_lock(&l->send_lock);
    rc = l->fd < 0 ? -1 : send_all(l->fd, f, sizeof f);
    clock_gettime(CLOCK_MONOTONIC, &l->last_send);
    pthread_mutex_unlock(&l->send_lock);
    return rc;
}

/* Frames body into TcpHeader + XnpHeader and writes it. */
static int send_package(link_t *l, uint8_t type, uint16_t to, const uint8_t *body, int32_t length, int counted)
{
    uint32_t size = XNP_HEADER + (uint32_t)length, sum = 0, i;
    uint8_t *f;
    int rc;
    if (size > MAX_PACKAGE) return XR_INVALID_PARAMETER;
    f = malloc(4 + size);
    if (!f) return XR_ALLOCATION_ERROR;
    f[0] = 0x4D; f[1] = 0x53; f[2] = TCP_XNP; f[3] = 0;
    pthread_mutex_lock(&l->send_lock);
    uint8_t *x = f + 4;
    x[0] = 0;
    x[1] = type;
    put16(x + 2, to);
    put16(x + 4, l->client_address);
    put16(x + 6, (uint16_t)size);
    if (counted) {
        l->counter = (uint16_t)(l->counter == 0xFFFF ? 1 : l->counter + 1);
        put16(x + 8, l->counter);
    } else {
        put16(x + 8, 0);
    }
    put32(x + 10, 0);
    memcpy(x + XNP_HEADER, body, (size_t)length);
    if (l->on_raw_send) {
        int32_t modLength = 0;
        uint8_t *modBuffer = NULL;
        l->on_raw_send((int32_t)size, x, &modLength, &modBuffer);
        if (modBuffer && modLength >= XNP_HEADER && modLength <= MAX_PACKAGE) {
            uint8_t *g = realloc(f, 4 + (size_t)modLength);
            if (g) { f = g; x = f + 4; memcpy(x, modBuffer, (size_t)modLength); size = (uint32_t)modLength; put16(x + 6, (uint16_t)size); put32(x + 10, 0); }
        }
    }
    for (i = 0; i < size; i++) sum += x[i];
    put32(x + 10, sum);
    rc = l->fd < 0 ? -1 : send_all(l->fd, f, 4 + size);
    clock_gettime(CLOCK_MONOTONIC, &l->last_send);
    pthread_mutex_unlock(&l->send_lock);
    free(f);
    return rc == 0 ? XR_OK : XR_NOT_CONNECTED;
}

static int send_router(link_t *l, uint8_t id, uint16_t address)
{
    uint8_t m[4] = { id, 0, 0, 0 };
    put16(m + 1, address);
    return send_package(l, PKG_ROUTER, 0, m, sizeof m, 0);
}

static int open_socket(const char *host, const char *port, uint32_t timeout_ms)
{
    struct addrinfo hints, *res = NULL, *ai;
    int fd = -1;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(host, port, &hints, &res) != 0) return -1;
    for (ai = res; ai; ai = ai->ai_next) {
        fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (fd < 0) continue;
        int flags = fcntl(fd, F_GETFL, 0);
        fcntl(fd, F_SETFL, flags | O_NONBLOCK);
        int rc = connect(fd, ai->ai_addr, ai->ai_addrlen);
        if (rc < 0 && errno == EINPROGRESS) {
            struct pollfd p = { fd, POLLOUT, 0 };
            int err = 0; socklen_t len = sizeof err;
            rc = poll(&p, 1, timeout_ms ? (int)timeout_ms : -1) == 1
                 && getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &len) == 0 && err == 0 ? 0 : -1;
        }
        if (rc == 0) {
            int one = 1;
            fcntl(fd, F_SETFL, flags);
            setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
            break;
        }
        close(fd);
        fd = -1;
    }
    freeaddrinfo(res);
    return fd;
}

/* ---------- callbacks, delivered on the link's own dispatcher thread ---------- */

static void enqueue(link_t *l, int is_connect, uint32_t value, const uint8_t *data, int32_t length)
{
    queued_t *q = malloc(sizeof(queued_t) + (size_t)length);
    if (!q) return;
    q->next = NULL;
    q->is_connect = is_connect;
    q->value = value;
    q->length = length;
    if (length) memcpy(q->data, data, (size_t)length);
    pthread_mutex_lock(&l->lock);
    if (l->queue_tail) l->queue_tail->next = q; else l->queue_head = q;
    l->queue_tail = q;
    pthread_cond_broadcast(&l->cond);
    pthread_mutex_unlock(&l->lock);
}

static void *dispatcher_main(void *arg)
{
    link_t *l = arg;
    pthread_mutex_lock(&l->lock);
    for (;;) {
        while (!l->queue_head && !l->closing)
            pthread_cond_wait(&l->cond, &l->lock);
        if (l->closing) break;
        queued_t *q = l->queue_head;
        l->queue_head = q->next;
        if (!l->queue_head) l->queue_tail = NULL;
        event_cb ev = l->on_event;
        connect_cb con = l->on_connect;
        if (!q->is_connect) {
            int i;
            for (i = 0; i < MAX_DEVICES; i++)
                if (l->devices[i].used && l->devices[i].address == q->value && l->devices[i].cb)
                    ev = l->devices[i].cb;
        }
        pthread_mutex_unlock(&l->lock);
        if (q->is_connect) { if (con) con(q->value); }
        else if (ev) ev(q->value, q->length, q->data);
        free(q);
        pthread_mutex_lock(&l->lock);
    }
    while (l->queue_head) { queued_t *q = l->queue_head; l->queue_head = q->next; free(q); }
    l->queue_tail = NULL;
    pthread_mutex_unlock(&l->lock);
    return NULL;
}

/* ---------- receiving ---------- */

/* Fills every waiting request with a response header of the given status and a GenericError. */
static void fail_pending(link_t *l, uint8_t status, const char *text)
{
    pending_t *p;
    for (p = l->pending; p; p = p->next) {
        if (p->done) continue;
        uint8_t *b = p->buffer;
        int32_t n = (int32_t)strlen(text);
        b[0] = p->iface; b[1] = FI_RESPONSE; b[2] = p->msg; put16(b + 3, 0); b[5] = p->handle;
        b[6] = status; b[7] = 0;
        b[8] = 0;                       /* GenericError: TU8 code, TStringA text */
        put32(b + 9, (uint32_t)n);
        memcpy(b + 13, text, (size_t)n);
        p->length = 13 + n;
        p->done = -1;
    }
    pthread_cond_broadcast(&l->cond);
}

static void handle_package(link_t *l, uint8_t *x, uint32_t size)
{
    uint16_t from = get16(x + 4);
    uint8_t *body = x + XNP_HEADER;
    uint32_t length = size - XNP_HEADER;

    if (x[1] == PKG_ROUTER) {
        if (length >= 3 && (body[0] == RT_ADD_ACK || body[0] == RT_ADD_NACK)) {
            pthread_mutex_lock(&l->lock);
            if (body[0] == RT_ADD_ACK) { l->client_address = get16(body + 1); l->acked = 1; }
            else l->nacked = 1;
            pthread_cond_broadcast(&l->cond);
            pthread_mutex_unlock(&l->lock);
        }
        return;
    }
    if (length < FI_HEADER) return;
    if (body[1] == FI_RESPONSE) {
        pending_t *p;
        pthread_mutex_lock(&l->lock);
        for (p = l->pending; p; p = p->next) {
            if (!p->done && p->from == from && p->iface == body[0] && p->msg == body[2] && p->handle == body[5]) {
                p->length = (int32_t)(length < MAX_PACKAGE ? length : MAX_PACKAGE);
                memcpy(p->buffer, body, (size_t)p->length);
                p->done = 1;
                pthread_cond_broadcast(&l->cond);
                break;
            }
        }
        pthread_mutex_unlock(&l->lock);
    } else if (body[1] == FI_DEVICE_EVENT) {
        enqueue(l, 0, from, body, (int32_t)length);
    }
}

/* Reads one frame; returns -1 when the link is gone. */
static int read_frame(link_t *l)
{
    uint8_t th[4], *x;
    if (recv_all(l->fd, th, 4) < 0 || th[0] != 0x4D || th[1] != 0x53) return -1;
    clock_gettime(CLOCK_MONOTONIC, &l->last_recv);
    if (th[2] == TCP_CTRL) {
        uint8_t cmd;
        if (recv_all(l->fd, &cmd, 1) < 0) return -1;
        if (cmd == CMD_GOODBYE) return -1;
        if (cmd == CMD_GREET) {
            uint8_t n4[4], v2[2];
            char tag[64];
            uint32_t n;
            if (recv_all(l->fd, n4, 4) < 0) return -1;
            n = get32(n4);
            if (n >= sizeof tag) return -1;
            if (recv_all(l->fd, (uint8_t *)tag, n) < 0 || recv_all(l->fd, v2, 2) < 0) return -1;
            tag[n] = 0;
            pthread_mutex_lock(&l->lock);
            strcpy(l->protocol_tag, tag);
            l->protocol_version = get16(v2);
            l->greeted = 1;
            pthread_cond_broadcast(&l->cond);
            pthread_mutex_unlock(&l->lock);
        }
        return 0;
    }
    if (th[2] != TCP_XNP) return -1;
    uint8_t h[XNP_HEADER];
    if (recv_all(l->fd, h, XNP_HEADER) < 0) return -1;
    uint32_t size = get16(h + 6), sum = 0, i;
    if (size < XNP_HEADER) return -1;
    x = malloc(size);
    if (!x) return -1;
    memcpy(x, h, XNP_HEADER);
    if (recv_all(l->fd, x + XNP_HEADER, size - XNP_HEADER) < 0) { free(x); return -1; }
    if (l->on_raw_receive) {
        int32_t modLength = 0;
        uint8_t *modBuffer = NULL;
        l->on_raw_receive((int32_t)size, x, &modLength, &modBuffer);
        if (modBuffer && modLength >= XNP_HEADER && modLength <= MAX_PACKAGE) {
            uint8_t *y = malloc((size_t)modLength);
            if (y) { memcpy(y, modBuffer, (size_t)modLength); free(x); x = y; size = (uint32_t)modLength; put16(x + 6, (uint16_t)size); }
            for (i = 0; i < size; i++) if (i < 10 || i > 13) sum += x[i];
            put32(x + 10, sum);
            sum = 0;
        }
    }
    for (i = 0; i < size; i++) if (i < 10 || i > 13) sum += x[i];
    if (sum == get32(x + 10)) handle_package(l, x, size);   /* a damaged package is dropped */
    free(x);
    return 0;
}

static void close_socket(link_t *l)
{
    pthread_mutex_lock(&l->send_lock);
    if (l->fd >= 0) { shutdown(l->fd, SHUT_RDWR); close(l->fd); l->fd = -1; }
    pthread_mutex_unlock(&l->send_lock);
}

/* Connects (within timeout_ms), greets and asks the instrument's router for an address; the reader thread takes the replies. */
static int link_up(link_t *l, uint32_t timeout_ms)
{
    int fd = open_socket(l->host, l->port, timeout_ms ? timeout_ms : 10000);
    if (fd < 0) return XR_NOT_CONNECTED;
    pthread_mutex_lock(&l->send_lock);
    l->fd = fd;
    pthread_mutex_unlock(&l->send_lock);
    pthread_mutex_lock(&l->lock);
    l->acked = l->nacked = l->greeted = 0;
    pthread_mutex_unlock(&l->lock);
    clock_gettime(CLOCK_MONOTONIC, &l->last_recv);
    if (send_ctrl(l, CMD_WHO_ARE_YOU) != 0 || send_router(l, RT_ADD, l->client_address) != XR_OK)
        return XR_NOT_CONNECTED;
    return XR_OK;
}

static int wait_acked(link_t *l, uint32_t timeout_ms)
{
    struct timespec deadline;
    int rc = 0;
    deadline_after(&deadline, timeout_ms ? timeout_ms : 10000);
    pthread_mutex_lock(&l->lock);
    while (!(l->acked && l->greeted) && !l->nacked && !l->closing && l->fd >= 0 && rc != ETIMEDOUT)
        rc = pthread_cond_timedwait(&l->cond, &l->lock, &deadline);
    int ok = l->acked && l->greeted;
    if (ok) l->active = 1;
    pthread_mutex_unlock(&l->lock);
    return ok ? XR_OK : XR_NOT_CONNECTED;
}

/* Reads frames, pings, and after a lost link keeps trying to bring it back. */
static void *link_main(void *arg)
{
    link_t *l = arg;
    for (;;) {
        if (l->closing || l->stopping) break;
        if (l->fd < 0) {
            sleep(1);
            if (l->closing || l->stopping) break;
            if (link_up(l, 3000) == XR_OK) {
                /* the reply is read below; activation is noticed when the ack arrives */
                pthread_mutex_lock(&l->lock);
                l->active = 2;   /* reconnecting */
                pthread_mutex_unlock(&l->lock);
            } else {
                close_socket(l);
            }
            continue;
        }
        struct pollfd p = { l->fd, POLLIN, 0 };
        int r = poll(&p, 1, 200);
        if (l->closing || l->stopping) break;
        if (r == 1 && read_frame(l) < 0) r = -1;
        if (r >= 0 && l->ping_ms) {
            if (ms_since(&l->last_recv) > (long)l->ping_ms) r = -1;
            else if (ms_since(&l->last_send) > (long)l->ping_ms / 3 && send_ctrl(l, CMD_LINK_OK) != 0) r = -1;
        }
        pthread_mutex_lock(&l->lock);
        if (r >= 0 && l->active == 2 && l->acked && l->greeted) {
            l->active = 1;
            pthread_mutex_unlock(&l->lock);
            enqueue(l, 1, l->client_address, NULL, 0);
            continue;
        }
        if (r < 0 && !l->closing) {
            int was_active = l->active == 1;
            l->active = 0;
            fail_pending(l, ST_LINK_DOWN, "XnpClient: link down");
            pthread_mutex_unlock(&l->lock);
            close_socket(l);
            if (was_active) enqueue(l, 1, 0, NULL, 0);
            continue;
        }
        pthread_mutex_unlock(&l->lock);
    }
    return NULL;
}

static int activate(link_t *l, uint32_t timeout, uint32_t *clientAddress)
{
    int rc;
    if (l->active == 1) { if (clientAddress) *clientAddress = l->client_address; return XR_OK; }
    rc = link_up(l, timeout);
    if (rc == XR_OK) {
        if (!l->dispatcher_running && pthread_create(&l->dispatcher, NULL, dispatcher_main, l) == 0)
            l->dispatcher_running = 1;
        if (!l->thread_running && pthread_create(&l->thread, NULL, link_main, l) == 0)
            l->thread_running = 1;
        rc = l->thread_running ? wait_acked(l, timeout) : XR_EXCEPTION;
    }
    if (rc != XR_OK) {
        /* leave the link inactive: the reader thread must not bring it back on its own */
        pthread_mutex_lock(&l->lock);
        l->active = 0;
        pthread_mutex_unlock(&l->lock);
        if (l->thread_running) {
            l->stopping = 1;
            close_socket(l);
            pthread_join(l->thread, NULL);
            l->thread_running = 0;
            l->stopping = 0;
        }
        close_socket(l);
        if (clientAddress) *clientAddress = 0;
        return rc;
    }
    if (clientAddress) *clientAddress = l->client_address;
    return XR_OK;
}

/* ---------- exported API (009 XnpClientApi) ---------- */

EXPORT int XnpCreateLinkTcp(const char *ipAddress, const char *ipPort, event_cb eventCallback,
                            connect_cb connectCallback, uint32_t *linkHandle, uint32_t pingTimeout)
{
    if (!ipAddress || !ipPort || !linkHandle) return XR_INVALID_POINTER;
    link_t *l = new_link(ipAddress, ipPort, eventCallback, connectCallback, pingTimeout);
    if (!l) return XR_ALLOCATION_ERROR;
    *linkHandle = l->handle;
    return XR_OK;
}

EXPORT int XnpActivateLink(uint32_t linkHandle, uint32_t timeout, uint32_t *clientAddress)
{
    link_t *l = find_link(linkHandle);
    if (!l || l->closing) return XR_INVALID_LINK;
    return activate(l, timeout, clientAddress);
}

EXPORT int XnpConnectLinkEx(const char *ipAddress, const char *ipPort, uint32_t timeout, event_cb eventCallback,
                            connect_cb connectCallback, uint32_t *linkHandle, uint32_t *clientAddress,
                            uint32_t tcpPingTimeout)
{
    int rc = XnpCreateLinkTcp(ipAddress, ipPort, eventCallback, connectCallback, linkHandle, tcpPingTimeout);
    return rc != XR_OK ? rc : XnpActivateLink(*linkHandle, timeout, clientAddress);
}

EXPORT int XnpConnectLink(const char *ipAddress, const char *ipPort, uint32_t timeout, event_cb eventCallback,
                          connect_cb connectCallback, uint32_t *linkHandle, uint32_t *clientAddress)
{
    return XnpConnectLinkEx(ipAddress, ipPort, timeout, eventCallback, connectCallback, linkHandle,
                            clientAddress, 9000);
}

/* Radio links need the serial radio modem, which this stand-in does not have. */
EXPORT int XnpConnectLinkCirronet(const uint16_t *comPortName, int8_t networkNumber, uint8_t lockoutKey,
                                  uint32_t timeout, event_cb eventCallback, connect_cb connectCallback,
                                  uint32_t *linkHandle, uint32_t *clientAddress, uint32_t pingTimeout,
                                  int32_t carrierDetectMethod)
{
    return XR_NOT_CONNECTED;
}

EXPORT int XnpCreateLinkCirronet(const uint16_t *comPortName, int8_t networkNumber, uint8_t lockoutKey,
                                 event_cb eventCallback, connect_cb connectCallback, uint32_t *linkHandle,
                                 uint32_t pingTimeout, int32_t carrierDetectMethod)
{
    return XR_NOT_CONNECTED;
}

EXPORT int SwitchLinkToCirronet(uint32_t linkHandle, const uint16_t *comPortName, int8_t networkNumber,
                                uint8_t lockoutKey, uint32_t connectTimeout, uint32_t pingTimeout,
                                int32_t carrierDetectMethod)
{
    return find_link(linkHandle) ? XR_NOT_CONNECTED : XR_INVALID_LINK;
}

/* Moves the link to another TCP address; the connect callback reports the new link. */
EXPORT int SwitchLinkToTcp(uint32_t linkHandle, const char *ipAddress, const char *ipPort,
                           uint32_t connectTimeout, uint32_t pingTimeout)
{
    link_t *l = find_link(linkHandle);
    uint32_t address;
    int rc;
    if (!l || l->closing) return XR_INVALID_LINK;
    if (!ipAddress || !ipPort) return XR_INVALID_POINTER;
    if (l->thread_running) {
        l->stopping = 1;
        close_socket(l);
        pthread_join(l->thread, NULL);
        l->thread_running = 0;
        l->stopping = 0;
    }
    pthread_mutex_lock(&l->lock);
    l->active = 0;
    fail_pending(l, ST_LINK_DOWN, "XnpClient: link switched");
    strncpy(l->host, ipAddress, sizeof(l->host) - 1);
    strncpy(l->port, ipPort, sizeof(l->port) - 1);
    l->ping_ms = pingTimeout;
    pthread_mutex_unlock(&l->lock);
    rc = activate(l, connectTimeout, &address);
    if (rc == XR_OK) enqueue(l, 1, address, NULL, 0);
    return rc;
}

EXPORT int XnpDisconnectLink(uint32_t linkHandle)
{
    link_t *l = find_link(linkHandle);
    if (!l) return XR_INVALID_LINK;
    if (l->closing) return XR_OK;
    if (l->active == 1) {
        send_router(l, RT_REMOVE, l->client_address);
        send_ctrl(l, CMD_GOODBYE);
    }
    pthread_mutex_lock(&l->lock);
    l->closing = 1;
    l->active = 0;
    fail_pending(l, ST_LINK_DOWN, "XnpClient: link closed");
    pthread_cond_broadcast(&l->cond);
    pthread_mutex_unlock(&l->lock);
    close_socket(l);
    if (l->thread_running) { pthread_join(l->thread, NULL); l->thread_running = 0; }
    if (l->dispatcher_running) {
        /* called from a callback: the dispatcher ends by itself after that callback returns */
        if (pthread_equal(pthread_self(), l->dispatcher)) pthread_detach(l->dispatcher);
        else pthread_join(l->dispatcher, NULL);
        l->dispatcher_running = 0;
    }
    return XR_OK;
}

EXPORT int XnpSetupConnection(uint32_t linkHandle, uint32_t deviceAddress, event_cb eventCallback)
{
    link_t *l = find_link(linkHandle);
    int i, free_slot = -1, rc = XR_OK;
    if (!l || l->closing) return XR_INVALID_LINK;
    if (deviceAddress == 0 || deviceAddress > 0xFFFF) return XR_WRONG_ADDRESS;
    pthread_mutex_lock(&l->lock);
    for (i = 0; i < MAX_DEVICES; i++) {
        if (l->devices[i].used && l->devices[i].address == deviceAddress) { free_slot = i; break; }
        if (!l->devices[i].used && free_slot < 0) free_slot = i;
    }
    if (free_slot < 0) rc = XR_ALLOCATION_ERROR;
    else {
        l->devices[free_slot].used = 1;
        l->devices[free_slot].address = deviceAddress;
        l->devices[free_slot].cb = eventCallback;
    }
    pthread_mutex_unlock(&l->lock);
    return rc;
}

EXPORT int XnpDeleteConnection(uint32_t linkHandle, uint32_t deviceAddress)
{
    link_t *l = find_link(linkHandle);
    int i;
    if (!l) return XR_INVALID_LINK;
    pthread_mutex_lock(&l->lock);
    for (i = 0; i < MAX_DEVICES; i++)
        if (l->devices[i].used && l->devices[i].address == deviceAddress) l->devices[i].used = 0;
    pthread_mutex_unlock(&l->lock);
    return XR_OK;
}

/* Sends one FI request and blocks until the device's response, the timeout, or a lost link. */
EXPORT int XnpSendRequest(uint32_t linkHandle, uint32_t deviceAddress, int32_t requestLength, uint8_t *requestBuffer,
                          int32_t *responseLength, uint8_t *responseBuffer, int32_t useXnpCounter)
{
    link_t *l = find_link(linkHandle);
    pending_t me, **pp;
    struct timespec deadline;
    int rc, wait = 0;
    if (responseLength) *responseLength = 0;
    if (!l || l->closing) return XR_INVALID_LINK;
    if (!requestBuffer || !responseLength || !responseBuffer) return XR_INVALID_POINTER;
    if (requestLength < FI_HEADER) return XR_INVALID_PARAMETER;
    if (deviceAddress == 0 || deviceAddress > 0xFFFF) return XR_WRONG_ADDRESS;
    if (l->active != 1) return XR_NOT_CONNECTED;

    memset(&me, 0, sizeof me);
    me.from = (uint16_t)deviceAddress;
    me.iface = requestBuffer[0];
    me.msg = requestBuffer[2];
    me.handle = requestBuffer[5];
    me.buffer = responseBuffer;
    uint16_t timeout_s = get16(requestBuffer + 3);

    pthread_mutex_lock(&l->lock);
    me.next = l->pending;
    l->pending = &me;
    pthread_mutex_unlock(&l->lock);

    rc = send_package(l, PKG_XNP, (uint16_t)deviceAddress, requestBuffer, requestLength, useXnpCounter != 0);

    pthread_mutex_lock(&l->lock);
    if (rc == XR_OK) {
        /* the device answers Timeout itself; the client waits a little longer before giving up */
        long ms = timeout_s == 0xFFFF ? -1 : (timeout_s ? timeout_s : 10) * 1000L + 2000L;
        if (ms > 0) deadline_after(&deadline, ms);
        while (!me.done && wait != ETIMEDOUT)
            wait = ms < 0 ? pthread_cond_wait(&l->cond, &l->lock) : pthread_cond_timedwait(&l->cond, &l->lock, &deadline);
        if (!me.done) {
            pending_t *saved = l->pending;
            me.next = NULL;
            l->pending = &me;
            fail_pending(l, ST_TIMEOUT, "XnpClient: no response from the device");
            l->pending = saved;
        }
    }
    for (pp = &l->pending; *pp; pp = &(*pp)->next)
        if (*pp == &me) { *pp = me.next; break; }
    pthread_mutex_unlock(&l->lock);

    if (rc != XR_OK) return rc;
    *responseLength = me.length;
    return me.done == -1 && l->active != 1 ? XR_NOT_CONNECTED : XR_OK;
}

EXPORT int XnpSendEvent(uint32_t linkHandle, uint32_t deviceAddress, int32_t eventLength, uint8_t *eventBuffer,
                        int32_t useXnpCounter)
{
    link_t *l = find_link(linkHandle);
    if (!l || l->closing) return XR_INVALID_LINK;
    if (!eventBuffer) return XR_INVALID_POINTER;
    if (eventLength < FI_HEADER) return XR_INVALID_PARAMETER;
    if (l->active != 1) return XR_NOT_CONNECTED;
    return send_package(l, PKG_XNP, (uint16_t)deviceAddress, eventBuffer, eventLength, useXnpCounter != 0);
}

EXPORT int SetRawCallbacks(uint32_t linkHandle, raw_cb rawReceiveCallback, raw_cb rawSendCallback)
{
    link_t *l = find_link(linkHandle);
    if (!l) return XR_INVALID_LINK;
    pthread_mutex_lock(&l->send_lock);
    l->on_raw_receive = rawReceiveCallback;
    l->on_raw_send = rawSendCallback;
    pthread_mutex_unlock(&l->send_lock);
    return XR_OK;
}

/* Kept for the caller; this stand-in writes no trace records of its own. */
EXPORT int SetClientTraceCallbacks(uint32_t linkHandle, trace_active_cb isTraceActiveCallback,
                                   trace_event_cb traceEventCallback)
{
    link_t *l = find_link(linkHandle);
    if (!l) return XR_INVALID_LINK;
    l->on_trace_active = isTraceActiveCallback;
    l->on_trace_event = traceEventCallback;
    return XR_OK;
}

EXPORT int XnpGetServerProtocolInfo(uint32_t linkHandle, char *protocolTag, int32_t *protocolTagSize,
                                    uint16_t *protocolVersion)
{
    link_t *l = find_link(linkHandle);
    int32_t n;
    if (!l) return XR_INVALID_LINK;
    if (!protocolTag || !protocolTagSize || !protocolVersion) return XR_INVALID_POINTER;
    if (!l->greeted) return XR_NOT_CONNECTED;
    pthread_mutex_lock(&l->lock);
    n = (int32_t)strlen(l->protocol_tag);
    if (*protocolTagSize > 0) {
        int32_t c = n < *protocolTagSize - 1 ? n : *protocolTagSize - 1;
        memcpy(protocolTag, l->protocol_tag, (size_t)c);
        protocolTag[c] = 0;
    }
    *protocolTagSize = n;
    *protocolVersion = l->protocol_version;
    pthread_mutex_unlock(&l->lock);
    return XR_OK;
}

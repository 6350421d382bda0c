/* Stand-in for the ZLG-type USB-CAN / CAN-Ethernet driver library ControlCAN (a Windows DLL that
   can't be had here), built as libControlCAN.so. Only the VCI_* calls that PCMaster's
   CanDrvInterface makes. There is no bus: each CAN frame travels as one UDP datagram to the
   stand-in board on 127.0.0.1 (ID 4 bytes big-endian, DLC 1 byte, data 8 bytes).
   The port is CONTROLCAN_PORT (default 5030), or what VCI_SetReference sets (CHGDESIPANDPORT of
   the Ethernet box). VCI_StartCAN probes with a one-byte datagram and fails when nothing echoes it. */
#include <arpa/inet.h>
#include <errno.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

typedef struct {
    uint32_t ID, TimeStamp;
    uint8_t TimeFlag, SendType, RemoteFlag, ExternFlag, DataLen, Data[8], Reserved[3];
} VCI_CAN_OBJ;

typedef struct {
    char szpwd[10];
    char szdesip[20];
    int32_t desport;
} CHGDESIPANDPORT;

#define DEVICES 4
static int fds[DEVICES] = { -1, -1, -1, -1 };
static struct sockaddr_in dest[DEVICES];

static int device(uint32_t index) { return index < DEVICES ? (int)index : -1; }

uint32_t VCI_OpenDevice(uint32_t type, uint32_t index, uint32_t reserved)
{
    int d = device(index);
    const char *port = getenv("CONTROLCAN_PORT");
    (void)type; (void)reserved;
    if (d < 0 || fds[d] >= 0) return 0;
    fds[d] = socket(AF_INET, SOCK_DGRAM, 0);
    memset(&dest[d], 0, sizeof dest[d]);
    dest[d].sin_family = AF_INET;
    dest[d].sin_port = htons(port ? atoi(port) : 5030);
    dest[d].sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    return fds[d] >= 0;
}

uint32_t VCI_CloseDevice(uint32_t type, uint32_t index)
{
    int d = device(index);
    (void)type;
    if (d < 0 || fds[d] < 0) return 0;
    close(fds[d]);
    fds[d] = -1;
    return 1;
}

uint32_t VCI_SetReference(uint32_t type, uint32_t index, uint32_t can, uint32_t ref, void *data)
{
    int d = device(index);
    const CHGDESIPANDPORT *p = data;
    char ip[21] = { 0 };
    (void)type; (void)can; (void)ref;
    if (d < 0 || fds[d] < 0 || !p) return 0;
    memcpy(ip, p->szdesip, 20);
    dest[d].sin_port = htons((uint16_t)p->desport);
    return inet_pton(AF_INET, ip, &dest[d].sin_addr) == 1;
}

uint32_t VCI_InitCAN(uint32_t type, uint32_t index, uint32_t can, void *config)
{
    (void)type; (void)can; (void)config;
    return device(index) >= 0 && fds[device(index)] >= 0;
}

/* The board echoes a one-byte probe; no answer means no adapter behind. */
uint32_t VCI_StartCAN(uint32_t type, uint32_t index, uint32_t can)
{
    int d = device(index);
    char b[16] = { 0 };
    struct pollfd p;
    int ready;
    (void)type; (void)can;
    if (d < 0 || fds[d] < 0) return 0;
    if (connect(fds[d], (struct sockaddr *)&dest[d], sizeof dest[d]) < 0 || send(fds[d], b, 1, 0) < 0)
        return 0;
    p.fd = fds[d];
    p.events = POLLIN;
    do ready = poll(&p, 1, 2000); /* the runtime's signals interrupt the wait */
    while (ready < 0 && errno == EINTR);
    return ready == 1 && recv(fds[d], b, sizeof b, 0) == 1;
}

uint32_t VCI_Transmit(uint32_t type, uint32_t index, uint32_t can, const VCI_CAN_OBJ *objs, uint32_t len)
{
    int d = device(index);
    uint32_t n;
    uint8_t b[13];
    (void)type; (void)can;
    if (d < 0 || fds[d] < 0) return 0;
    for (n = 0; n < len; n++) {
        uint32_t id = htonl(objs[n].ID);
        memcpy(b, &id, 4);
        b[4] = objs[n].DataLen > 8 ? 8 : objs[n].DataLen;
        memcpy(b + 5, objs[n].Data, 8);
        if (send(fds[d], b, sizeof b, 0) != sizeof b) break;
    }
    return n;
}

/* Waits up to wait ms for the first frame, then takes what is already there (at most len). */
uint32_t VCI_Receive(uint32_t type, uint32_t index, uint32_t can, VCI_CAN_OBJ *objs, uint32_t len, int32_t wait)
{
    int d = device(index);
    uint32_t n = 0;
    uint8_t b[16];
    struct pollfd p;
    (void)type; (void)can;
    if (d < 0 || fds[d] < 0) return 0;
    p.fd = fds[d];
    p.events = POLLIN;
    while (n < len && poll(&p, 1, n == 0 ? wait : 0) == 1 && !(p.revents & POLLNVAL)) {
        uint32_t id;
        ssize_t got = recv(p.fd, b, sizeof b, 0);
        if (got < 0 && errno != ECONNREFUSED) break;
        if (got != 13) continue;
        memset(&objs[n], 0, sizeof objs[n]);
        memcpy(&id, b, 4);
        objs[n].ID = ntohl(id);
        objs[n].ExternFlag = 1;
        objs[n].DataLen = b[4];
        memcpy(objs[n].Data, b + 5, 8);
        n++;
    }
    return n;
}

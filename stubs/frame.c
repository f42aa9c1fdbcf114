/* Stand-in for the host CAD program's frame: a small native COM object that is a connection point
 * container with one connection point for each of the three CADDYFRAMELib event interfaces. It
 * advises and unadvises sinks like the host does, and raises an event on request by calling a
 * vtable slot of every sink advised at a point. It is not the host program. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef struct Unknown { void **vtbl; } Unknown;
typedef HRESULT (*QueryInterfaceFn)(void *self, const GUID *iid, void **out);
typedef uint32_t (*RefFn)(void *self);

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define CONNECT_E_CANNOTCONNECT ((HRESULT)0x80040202)

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IConnectionPointContainer = { 0xB196B284, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };
static const GUID IID_IConnectionPoint = { 0xB196B286, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };
/* _ICADdyActionEvents, _ICADdyCommandEvents, _ICADdyUndoRedoEvents */
static const GUID SOURCE_IIDS[3] = {
    { 0x6087CD01, 0x2BF4, 0x11D4, { 0xAC, 0x8F, 0x00, 0x10, 0x5A, 0x49, 0x25, 0xFC } },
    { 0x44D5CA01, 0x2BF6, 0x11D4, { 0xAC, 0x8F, 0x00, 0x10, 0x5A, 0x49, 0x25, 0xFC } },
    { 0x3819D135, 0xC445, 0x11D4, { 0xAD, 0x49, 0x00, 0x10, 0x5A, 0x49, 0x25, 0xFC } },
};

typedef struct Frame Frame;
typedef struct { uint32_t cookie; Unknown *sink; } Connection;
typedef struct
{
    void **vtbl;
    Frame *frame;
    GUID iid;
    Connection *connections;
    int count;
} Point;
struct Frame
{
    void **vtbl;
    uint32_t refs;
    uint32_t lastCookie;
    Point points[3];
};

static int same(const GUID *a, const GUID *b) { return memcmp(a, b, sizeof(GUID)) == 0; }
static uint32_t release(Unknown *unknown) { return ((RefFn)unknown->vtbl[2])(unknown); }

static Point *find_point(Frame *frame, const GUID *iid)
{
    for (int i = 0; i < 3; i++)
        if (same(&frame->points[i].iid, iid))
            return &frame->points[i];
    return NULL;
}

/* IUnknown and IConnectionPointContainer of the frame */
static uint32_t frame_AddRef(Frame *self) { return ++self->refs; }

static uint32_t frame_Release(Frame *self)
{
    uint32_t refs = --self->refs;
    if (refs == 0)
    {
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < self->points[i].count; j++)
                release(self->points[i].connections[j].sink);
            free(self->points[i].connections);
        }
        free(self);
    }
    return refs;
}

static HRESULT frame_QueryInterface(Frame *self, const GUID *iid, void **out)
{
    if (!same(iid, &IID_IUnknown) && !same(iid, &IID_IConnectionPointContainer))
    {
        *out = NULL;
        return E_NOINTERFACE;
    }
    frame_AddRef(self);
    *out = self;
    return S_OK;
}

static HRESULT frame_EnumConnectionPoints(Frame *self, void **out) { return E_NOTIMPL; }

static HRESULT frame_FindConnectionPoint(Frame *self, const GUID *iid, Point **out)
{
    *out = find_point(self, iid);
    if (*out == NULL)
        return CONNECT_E_NOCONNECTION;
    frame_AddRef(self);
    return S_OK;
}

/* IConnectionPoint; a point lives inside its frame and counts its references there */
static uint32_t point_AddRef(Point *self) { return frame_AddRef(self->frame); }
static uint32_t point_Release(Point *self) { return frame_Release(self->frame); }

static HRESULT point_QueryInterface(Point *self, const GUID *iid, void **out)
{
    if (!same(iid, &IID_IUnknown) && !same(iid, &IID_IConnectionPoint))
    {
        *out = NULL;
        return E_NOINTERFACE;
    }
    point_AddRef(self);
    *out = self;
    return S_OK;
}

static HRESULT point_GetConnectionInterface(Point *self, GUID *iid)
{
    *iid = self->iid;
    return S_OK;
}

static HRESULT point_GetConnectionPointContainer(Point *self, Frame **out)
{
    frame_AddRef(self->frame);
    *out = self->frame;
    return S_OK;
}

static HRESULT point_Advise(Point *self, Unknown *sink, uint32_t *cookie)
{
    Unknown *source = NULL;
    if (sink == NULL || ((QueryInterfaceFn)sink->vtbl[0])(sink, &self->iid, (void **)&source) < 0 || source == NULL)
        return CONNECT_E_CANNOTCONNECT;
    self->connections = realloc(self->connections, (self->count + 1) * sizeof(Connection));
    self->connections[self->count].cookie = *cookie = ++self->frame->lastCookie;
    self->connections[self->count++].sink = source;
    return S_OK;
}

static HRESULT point_Unadvise(Point *self, uint32_t cookie)
{
    for (int i = 0; i < self->count; i++)
    {
        if (self->connections[i].cookie != cookie)
            continue;
        Unknown *sink = self->connections[i].sink;
        memmove(&self->connections[i], &self->connections[i + 1], (self->count - i - 1) * sizeof(Connection));
        self->count--;
        release(sink);
        return S_OK;
    }
    return CONNECT_E_NOCONNECTION;
}

static HRESULT point_EnumConnections(Point *self, void **out) { return E_NOTIMPL; }

static void *frame_vtbl[] = { frame_QueryInterface, frame_AddRef, frame_Release, frame_EnumConnectionPoints, frame_FindConnectionPoint };
static void *point_vtbl[] = { point_QueryInterface, point_AddRef, point_Release, point_GetConnectionInterface,
                              point_GetConnectionPointContainer, point_Advise, point_Unadvise, point_EnumConnections };

/* Exported to the C# shim */
void *frame_create(void)
{
    Frame *frame = calloc(1, sizeof(Frame));
    frame->vtbl = frame_vtbl;
    frame->refs = 1;
    for (int i = 0; i < 3; i++)
    {
        frame->points[i].vtbl = point_vtbl;
        frame->points[i].frame = frame;
        frame->points[i].iid = SOURCE_IIDS[i];
    }
    return frame;
}

/* Calls slot `slot` of every sink advised at the point of `iid`, as HRESULT (this, [eventObject,]
 * int *ErrorCode). Returns how many sinks it called, or the first failing HRESULT. */
int frame_fire(Frame *frame, const GUID *iid, int slot, void *eventObject, int *errorCode)
{
    Point *point = find_point(frame, iid);
    *errorCode = 0;
    if (point == NULL)
        return CONNECT_E_NOCONNECTION;
    for (int i = 0; i < point->count; i++)
    {
        Unknown *sink = point->connections[i].sink;
        int code = 0;
        HRESULT hr = eventObject == NULL
            ? ((HRESULT (*)(void *, int *))sink->vtbl[slot])(sink, &code)
            : ((HRESULT (*)(void *, void *, int *))sink->vtbl[slot])(sink, eventObject, &code);
        if (hr < 0)
            return hr;
        if (*errorCode == 0)
            *errorCode = code;
    }
    return point->count;
}

int frame_sinks(Frame *frame, const GUID *iid)
{
    Point *point = find_point(frame, iid);
    return point == NULL ? 0 : point->count;
}

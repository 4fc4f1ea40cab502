// Stand-in of the CAD host's native structural objects: not the host. It keeps plain state for
// each native object, answers from it, and gives a failing status where the host would refuse.
// It exports the entry points that the library's Module1, NativeMethods and aecsp declare, and
// the host_* calls through which the example and the tests do the host's part.
#include <algorithm>
#include <cmath>
#include <map>
#include <string>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))

enum Status { eOk = 0, eInvalidInput = 3, eNullPtr = 5, eInvalidIndex = 9, eNotApplicable = 11, eNotOpenForWrite = 12 };

// Every object the stand-in hands out is registered with its native class name, so that
// RXObject.Create can find its wrapper and an owner can free it.
struct Entry { const char* cls; void (*free)(void*); };
static std::map<void*, Entry>& registry() { static std::map<void*, Entry> m; return m; }

template <class T> static T* make(const char* cls)
{
    T* p = new T();
    registry()[p] = {cls, [](void* q) { delete static_cast<T*>(q); }};
    return p;
}

static void destroy(void* p)
{
    auto it = registry().find(p);
    if (it == registry().end()) return;
    auto free = it->second.free;
    registry().erase(it);
    free(p);
}

static bool inRange(int value, int low, int high) { return value >= low && value <= high; }

struct Pt { double x, y; };

// A box that the library's BoundBox2d reads back: min x, min y, max x, max y.
struct AecGeBoundBox2d { double minX, minY, maxX, maxY; };

// Curves, polylines and profiles are all a list of vertices here.
struct Path { std::vector<Pt> pts; };

struct AcGePlane { double a, b, c, d; };
struct Body { double volume; };
struct AecDbLayoutGrid2d { std::vector<Pt> nodes; };
struct AecDbColumnGrid : AecDbLayoutGrid2d { bool enhanced; };
struct AecsDictMemberStyle { std::vector<void*> records; };
struct AecsDictMemberNodeShape { std::vector<void*> records; };

// The enhanced flag is the first byte, as the library reads it; the block is 96 bytes.
struct AecEnhancedColumnGridData { bool enhanced; bool cleanedUp; char data[94]; };
static_assert(sizeof(AecEnhancedColumnGridData) == 96, "the library frees 96 bytes");

struct AecsMemberNodeId { int end; short index; };

struct AecsMemberNodeComponent
{
    double scale = 1, rotation = 0;
    bool mirror = false;
    AecsMemberNodeId reference = {0, 0};
};

struct AecsMemberComponent
{
    std::u16string name;
    unsigned short id = 0, priority = 0;
    double startOffset = 0, endOffset = 0;
    AecsMemberNodeComponent* startNode = nullptr;
    AecsMemberNodeComponent* endNode = nullptr;
    ~AecsMemberComponent() { destroy(startNode); destroy(endNode); }
};

struct AecsDbMemberStyle
{
    bool autoTrim = false, openForWrite = true;
    std::vector<AecsMemberComponent*> components;
    ~AecsDbMemberStyle() { for (auto c : components) destroy(c); }
};

struct AecsTrimPlane { AcGePlane plane = {0, 0, 0, 0}; int end = 1; };

struct AecsMemberBodyModifier
{
    Body* body = nullptr;
    unsigned short componentId = 0;
    int operation = 0;
    ~AecsMemberBodyModifier() { destroy(body); }
};

struct AecsMemberInterference
{
    int shrinkWrap = 0;
    bool fromBlockReference = false, broken = false;
    std::vector<long long> path;
};

// The member's internal block keeps the trim plane count as an int at byte 28.
struct MemberInternal { char data[28]; int trimPlaneCount; };

struct AecsDbMember
{
    AecsDbMemberStyle* style = nullptr;
    double start[3] = {0, 0, 0}, end[3] = {0, 0, 0};
    int geometry = 0, justification = 0, type = 0, autoTrim = 0, overall = 0, components = 0;
    double startOffset = 0, endOffset = 0, roll = 0;
    MemberInternal internal = {};
    std::vector<AecsTrimPlane*> planes;
    std::vector<AecsMemberBodyModifier*> modifiers;
    std::vector<AecsMemberInterference*> interferences;
    ~AecsDbMember()
    {
        for (auto p : planes) destroy(p);
        for (auto m : modifiers) destroy(m);
        for (auto i : interferences) destroy(i);
    }
};

struct AecsDbMemberNodeShape
{
    Path* profiles[3] = {nullptr, nullptr, nullptr};
    std::vector<Path*> curves[3];
    ~AecsDbMemberNodeShape()
    {
        for (int level = 0; level < 3; level++)
        {
            destroy(profiles[level]);
            for (auto c : curves[level]) destroy(c);
        }
    }
};

// ---- host side: what the host program does, for the example and the tests ----

#define CREATE(T) if (name == #T) return make<T>(#T);

API void* host_create(const char* cls)
{
    std::string name = cls;
    CREATE(AecsDbMember) CREATE(AecsDbMemberStyle) CREATE(AecsMemberComponent) CREATE(AecsMemberNodeComponent)
    CREATE(AecsMemberNodeId) CREATE(AecsDbMemberNodeShape) CREATE(AecsTrimPlane) CREATE(AecsMemberBodyModifier)
    CREATE(AecsMemberInterference) CREATE(AecDbColumnGrid) CREATE(AecDbLayoutGrid2d) CREATE(AecEnhancedColumnGridData)
    CREATE(AecsDictMemberStyle) CREATE(AecsDictMemberNodeShape) CREATE(AecGeBoundBox2d) CREATE(AcGePlane) CREATE(Body)
    if (name == "AcDbObjectIdArray") return make<std::vector<long long>>("AcDbObjectIdArray");
    for (const char* path : {"AcGeCurve2d", "AcDbPolyline", "AcDb2dPolyline", "AecGeProfile"})
        if (name == path) return make<Path>(path);
    return nullptr;
}

API const char* host_class(void* p)
{
    auto it = registry().find(p);
    return it == registry().end() ? nullptr : it->second.cls;
}

API void host_delete(void* p) { destroy(p); }

API bool host_alive(void* p) { return registry().count(p) != 0; }

API void host_set_member(AecsDbMember* m, AecsDbMemberStyle* style, const double* start, const double* end, int geometry)
{
    m->style = style;
    std::copy(start, start + 3, m->start);
    std::copy(end, end + 3, m->end);
    m->geometry = geometry;
}

// A style that the host has not opened for write refuses changes to its component list.
API void host_set_open_for_write(AecsDbMemberStyle* s, bool open) { s->openForWrite = open; }

API void host_set_name(AecsMemberComponent* c, const char16_t* name) { c->name = name; }

API void host_set_path(AecsMemberInterference* i, const long long* ids, int count) { i->path.assign(ids, ids + count); }

API void host_set_enhanced(AecDbColumnGrid* g, bool enhanced) { g->enhanced = enhanced; }

API void host_set_plane(AcGePlane* p, double a, double b, double c, double d) { *p = {a, b, c, d}; }

API void host_set_volume(Body* b, double volume) { b->volume = volume; }

API void host_add_vertex(Path* p, double x, double y) { p->pts.push_back({x, y}); }

API int host_vertex_count(Path* p) { return (int)p->pts.size(); }

API void host_vertex(Path* p, int index, double* xy) { xy[0] = p->pts[index].x; xy[1] = p->pts[index].y; }

API int host_ids_count(std::vector<long long>* ids) { return (int)ids->size(); }

API long long host_ids_at(std::vector<long long>* ids, int index) { return ids->at(index); }

// Reads a fact that the library only writes, so that a test can see it was stored.
API double host_get(void* p, const char* field)
{
    std::string cls = host_class(p), f = field;
    if (cls == "AecsTrimPlane")
    {
        auto t = (AecsTrimPlane*)p;
        return f == "end" ? t->end : f == "a" ? t->plane.a : f == "b" ? t->plane.b : f == "c" ? t->plane.c : t->plane.d;
    }
    if (cls == "AecsMemberBodyModifier") return ((AecsMemberBodyModifier*)p)->body ? ((AecsMemberBodyModifier*)p)->body->volume : NAN;
    if (cls == "AecsMemberComponent") return ((AecsMemberComponent*)p)->priority;
    if (cls == "AecsMemberNodeComponent")
        return f == "end" ? ((AecsMemberNodeComponent*)p)->reference.end : ((AecsMemberNodeComponent*)p)->reference.index;
    return NAN;
}

// ---- helpers shared by the entry points ----

template <class T> static int removeAt(std::vector<T*>& list, int index)
{
    if (index < 0 || index >= (int)list.size()) return eInvalidIndex;
    destroy(list[index]);
    list.erase(list.begin() + index);
    return eOk;
}

template <class T> static T* itemAt(std::vector<T*>& list, int index)
{
    return index >= 0 && index < (int)list.size() ? list[index] : nullptr;
}

template <class T> static int setEnum(int& field, T value, int low, int high)
{
    if (!inRange((int)value, low, high)) return eInvalidInput;
    field = (int)value;
    return eOk;
}

static AecGeBoundBox2d unite(const AecGeBoundBox2d& a, const AecGeBoundBox2d& b)
{
    return {std::min(a.minX, b.minX), std::min(a.minY, b.minY), std::max(a.maxX, b.maxX), std::max(a.maxY, b.maxY)};
}

static void syncTrimPlaneCount(AecsDbMember* m) { m->internal.trimPlaneCount = (int)m->planes.size(); }

// The node's outline is the unit square; mirror flips it across the y axis, then it is rotated
// about the origin and scaled. The box bounds the result.
static int nodeExtents(AecsMemberNodeComponent* n, int level, AecGeBoundBox2d* box)
{
    if (!inRange(level, 0, 2)) return eInvalidInput;
    if (!box) return eNullPtr;
    const Pt square[4] = {{0, 0}, {1, 0}, {1, 1}, {0, 1}};
    for (int i = 0; i < 4; i++)
    {
        double x = n->mirror ? -square[i].x : square[i].x, y = square[i].y;
        double rx = (x * std::cos(n->rotation) - y * std::sin(n->rotation)) * n->scale;
        double ry = (x * std::sin(n->rotation) + y * std::cos(n->rotation)) * n->scale;
        AecGeBoundBox2d corner = {rx, ry, rx, ry};
        *box = i == 0 ? corner : unite(*box, corner);
    }
    return eOk;
}

static int componentExtents(AecsMemberComponent* c, AecsMemberNodeComponent* node, int level, AecGeBoundBox2d* box)
{
    if (!c) return eNullPtr;
    return node ? nodeExtents(node, level, box) : eNotApplicable;
}

// ---- Module1 ----

API int Module1_GetJustification(AecsDbMember* m) { return m->justification; }
API int Module1_SetJustification(AecsDbMember* m, int v) { return setEnum(m->justification, v, 0, 9); }
API int Module1_GetMemberType(AecsDbMember* m) { return m->type; }
API int Module1_SetMemberType(AecsDbMember* m, int v) { return setEnum(m->type, v, 0, 2); }
API double Module1_GetStartOffset(AecsDbMember* m) { return m->startOffset; }
API int Module1_SetStartOffset(AecsDbMember* m, double v) { m->startOffset = v; return eOk; }
API double Module1_GetEndOffset(AecsDbMember* m) { return m->endOffset; }
API int Module1_SetEndOffset(AecsDbMember* m, double v) { m->endOffset = v; return eOk; }
API int Module1_SetStartEndOffset(AecsDbMember* m, double start, double end) { m->startOffset = start; m->endOffset = end; return eOk; }
API double Module1_GetRoll(AecsDbMember* m) { return m->roll; }
API int Module1_SetRoll(AecsDbMember* m, double v) { m->roll = v; return eOk; }
API int Module1_GetAutoTrim(AecsDbMember* m) { return m->autoTrim; }
API int Module1_SetAutoTrim(AecsDbMember* m, int v) { return setEnum(m->autoTrim, v, -1, 1); }
API int Module1_GetJustificationOverallExtents(AecsDbMember* m) { return m->overall; }
API int Module1_SetJustificationOverallExtents(AecsDbMember* m, int v) { return setEnum(m->overall, v, 0, 1); }
API int Module1_GetJustificationComponentsExtents(AecsDbMember* m) { return m->components; }
API int Module1_SetJustificationComponentsExtents(AecsDbMember* m, int v) { return setEnum(m->components, v, 0, 1); }
API int Module1_GetGeometryType(AecsDbMember* m) { return m->geometry; }
API bool Module1_SupportsBaseCurveCommands(AecsDbMember* m) { return m->geometry != 2; }
API bool Module1_IsSimple(AecsDbMember* m) { return !m->style || m->style->components.size() <= 1; }

API double Module1_GetLength(AecsDbMember* m)
{
    double dx = m->end[0] - m->start[0], dy = m->end[1] - m->start[1], dz = m->end[2] - m->start[2];
    return std::sqrt(dx * dx + dy * dy + dz * dz) + m->startOffset + m->endOffset;
}

// Extents at node 0 (start) or 1 (end): the union over the style's components whose priority is
// at most the given one and that have that node.
API int Module1_FindExtentsAtNode(AecsDbMember* m, int level, int index, AecGeBoundBox2d* box, int priority)
{
    if (!inRange(level, 0, 2)) return eInvalidInput;
    if (!inRange(index, 0, 1)) return eInvalidIndex;
    if (!box || !m->style) return eNullPtr;
    bool found = false;
    for (auto c : m->style->components)
    {
        AecGeBoundBox2d one;
        if (c->priority > priority || componentExtents(c, index == 0 ? c->startNode : c->endNode, level, &one) != eOk) continue;
        *box = found ? unite(*box, one) : one;
        found = true;
    }
    return found ? eOk : eNotApplicable;
}

API int Module1_GetBodyModifierCount(AecsDbMember* m) { return (int)m->modifiers.size(); }
API int Module1_GetInterferenceCount(AecsDbMember* m) { return (int)m->interferences.size(); }

API int Module1_AddBodyModifier(AecsDbMember* m, AecsMemberBodyModifier* b)
{
    if (!b) return eNullPtr;
    m->modifiers.push_back(b);
    return eOk;
}
API AecsMemberBodyModifier* Module1_GetBodyModifierAt(AecsDbMember* m, int index) { return itemAt(m->modifiers, index); }
API int Module1_RemoveBodyModifierAt(AecsDbMember* m, int index) { return removeAt(m->modifiers, index); }

API AecsMemberInterference* Module1_GetInterferenceAt(AecsDbMember* m, int index) { return itemAt(m->interferences, index); }
API int Module1_RemoveInterferenceAt(AecsDbMember* m, int index) { return removeAt(m->interferences, index); }

API bool Module1_GetStyleAutoTrim(AecsDbMemberStyle* s) { return s->autoTrim; }
API int Module1_SetStyleAutoTrim(AecsDbMemberStyle* s, bool v) { s->autoTrim = v; return eOk; }

API int Module1_GetShrinkWrapEffect(AecsMemberInterference* i) { return i->shrinkWrap; }
API int Module1_SetShrinkWrapEffect(AecsMemberInterference* i, int v) { return setEnum(i->shrinkWrap, v, 0, 2); }
API int Module1_GetEntityBlockRefPath(AecsMemberInterference* i, std::vector<long long>* ids)
{
    if (!ids) return eNullPtr;
    *ids = i->path;
    return eOk;
}
// The body of an interference comes from the entity behind its block reference, which a broken
// reference no longer reaches.
API int Module1_UpdateBody(AecsMemberInterference* i) { return i->broken ? eNotApplicable : eOk; }
API bool Module1_GetFromBlockReference(AecsMemberInterference* i) { return i->fromBlockReference; }
API void Module1_SetFromBlockReference(AecsMemberInterference* i, bool v) { i->fromBlockReference = v; }
API bool Module1_GetBlockReferenceBroken(AecsMemberInterference* i) { return i->broken; }
API void Module1_SetBlockReferenceBroken(AecsMemberInterference* i, bool v) { i->broken = v; }

// Clean-up before the block is freed; delete frees only a cleaned-up block of the right size.
API void Module1_DestroyEnhancedColumnGridData(AecEnhancedColumnGridData* d) { d->cleanedUp = true; }
API void Module1_delete(void* p, unsigned long long size)
{
    const char* cls = host_class(p);
    if (!cls || (std::string(cls) == "AecEnhancedColumnGridData" && (size != 96 || !((AecEnhancedColumnGridData*)p)->cleanedUp))) return;
    destroy(p);
}

// ---- NativeMethods ----

API MemberInternal* GetMemberInternal(AecsDbMember* m) { return &m->internal; }

API AecsTrimPlane* GetTrimPlaneAt(AecsDbMember* m, int index) { return itemAt(m->planes, index); }

API int InsertTrimPlane(AecsDbMember* m, int index, AecsTrimPlane* p)
{
    if (!p) return eNullPtr;
    if (index < 0 || index > (int)m->planes.size()) return eInvalidIndex;
    m->planes.insert(m->planes.begin() + index, p);
    syncTrimPlaneCount(m);
    return eOk;
}

API int AddTrimPlane(AecsDbMember* m, AecsTrimPlane* p) { return InsertTrimPlane(m, (int)m->planes.size(), p); }

API int RemoveTrimPlaneAt(AecsDbMember* m, int index)
{
    int status = removeAt(m->planes, index);
    syncTrimPlaneCount(m);
    return status;
}

API int AddInterference(AecsDbMember* m, AecsMemberInterference* i)
{
    if (!i) return eNullPtr;
    m->interferences.push_back(i);
    return eOk;
}

API int ColumnGrid_convertFrom(AecDbColumnGrid* g, AecDbLayoutGrid2d* layout)
{
    if (!layout) return eNullPtr;
    g->nodes = layout->nodes;
    g->enhanced = false;
    return eOk;
}

API bool ColumnGrid_isEnhancedCustomColumnGridGet(AecDbColumnGrid* g) { return g->enhanced; }

// ---- aecsp ----

API int aecsp_aecsDbMemberStyle_ComponentCount(AecsDbMemberStyle* s) { return (int)s->components.size(); }

// The new component takes the lowest id, from 1 up, that no component of the style holds.
API int aecsp_aecsDbMemberStyle_AddComponent(AecsDbMemberStyle* s, AecsMemberComponent* c)
{
    if (!c) return eNullPtr;
    if (!s->openForWrite) return eNotOpenForWrite;
    unsigned short id = 1;
    while (std::any_of(s->components.begin(), s->components.end(), [id](AecsMemberComponent* o) { return o->id == id; })) id++;
    c->id = id;
    s->components.push_back(c);
    return eOk;
}

API AecsMemberComponent* aecsp_aecsDbMemberStyle_GetComponent(AecsDbMemberStyle* s, int index) { return itemAt(s->components, index); }

API AecsMemberComponent* aecsp_aecsDbMemberStyle_GetComponentByID(AecsDbMemberStyle* s, unsigned short id)
{
    for (auto c : s->components)
        if (c->id == id) return c;
    return nullptr;
}

API int aecsp_aecsDbMemberStyle_RemoveComponent(AecsDbMemberStyle* s, int index)
{
    return s->openForWrite ? removeAt(s->components, index) : eNotOpenForWrite;
}

API int aecsp_aecsDbMemberStyle_SwapComponent(AecsDbMemberStyle* s, int index1, int index2)
{
    int last = (int)s->components.size() - 1;
    if (!inRange(index1, 0, last) || !inRange(index2, 0, last)) return eInvalidInput;
    if (!s->openForWrite) return eNotOpenForWrite;
    std::swap(s->components[index1], s->components[index2]);
    return eOk;
}

static int setNode(AecsMemberNodeComponent*& field, AecsMemberNodeComponent* node)
{
    if (!node) return eNullPtr;
    if (field != node) destroy(field);
    field = node;
    return eOk;
}

API int aecsp_aecsMemberComponent_SetStartNode(AecsMemberComponent* c, AecsMemberNodeComponent* n) { return setNode(c->startNode, n); }
API int aecsp_aecsMemberComponent_SetEndNode(AecsMemberComponent* c, AecsMemberNodeComponent* n) { return setNode(c->endNode, n); }
API const char16_t* aecsp_aecsMemberComponent_Name(AecsMemberComponent* c) { return c->name.c_str(); }
API int aecsp_aecsMemberComponent_SetPriority(AecsMemberComponent* c, unsigned short v) { c->priority = v; return eOk; }
API double aecsp_aecsMemberComponent_StartOffset(AecsMemberComponent* c) { return c->startOffset; }
API int aecsp_aecsMemberComponent_SetStartOffset(AecsMemberComponent* c, double v) { c->startOffset = v; return eOk; }
API double aecsp_aecsMemberComponent_EndOffset(AecsMemberComponent* c) { return c->endOffset; }
API int aecsp_aecsMemberComponent_SetEndOffset(AecsMemberComponent* c, double v) { c->endOffset = v; return eOk; }
API int aecsp_aecsMemberComponent_ExtentsAtStart(AecsMemberComponent* c, int level, AecGeBoundBox2d* box)
{
    return componentExtents(c, c->startNode, level, box);
}
API int aecsp_aecsMemberComponent_ExtentsAtEnd(AecsMemberComponent* c, int level, AecGeBoundBox2d* box)
{
    return componentExtents(c, c->endNode, level, box);
}

API int aecsp_aecsMemberNodeComponent_SetReferenceNodeId(AecsMemberNodeComponent* n, AecsMemberNodeId* id)
{
    if (!id) return eNullPtr;
    n->reference = *id;
    return eOk;
}
API int aecsp_aecsMemberNodeComponent_Extents(AecsMemberNodeComponent* n, int level, AecGeBoundBox2d* box) { return nodeExtents(n, level, box); }
API int aecsp_aecsMemberNodeComponent_SetScale(AecsMemberNodeComponent* n, double v) { n->scale = v; return eOk; }
API int aecsp_aecsMemberNodeComponent_SetRotation(AecsMemberNodeComponent* n, double v) { n->rotation = v; return eOk; }
API int aecsp_aecsMemberNodeComponent_SetMirror(AecsMemberNodeComponent* n, bool v) { n->mirror = v; return eOk; }

API int aecsp_aecsMemberNodeId_RelativeEnd(AecsMemberNodeId* id) { return id->end; }
API int aecsp_aecsMemberNodeId_SetRelativeEnd(AecsMemberNodeId* id, int v) { return setEnum(id->end, v, 0, 1); }
API short aecsp_aecsMemberNodeId_Index(AecsMemberNodeId* id) { return id->index; }
API int aecsp_aecsMemberNodeId_SetIndex(AecsMemberNodeId* id, short v) { id->index = v; return eOk; }

API int aecsp_aecsTrimPlane_SetPlane(AecsTrimPlane* t, AcGePlane* p)
{
    if (!p) return eNullPtr;
    t->plane = *p;
    return eOk;
}
API int aecsp_aecsTrimPlane_SetEnd(AecsTrimPlane* t, int v) { return setEnum(t->end, v, 1, 3); }

API int aecsp_aecsMemberBodyModifier_SetBody(AecsMemberBodyModifier* m, Body* b)
{
    if (!b) return eNullPtr;
    destroy(m->body);
    m->body = make<Body>("Body");
    *m->body = *b;
    return eOk;
}
API unsigned short aecsp_aecsMemberBodyModifier_ComponentId(AecsMemberBodyModifier* m) { return m->componentId; }
API int aecsp_aecsMemberBodyModifier_SetComponentId(AecsMemberBodyModifier* m, unsigned short v) { m->componentId = v; return eOk; }
API int aecsp_aecsMemberBodyModifier_OperationType(AecsMemberBodyModifier* m) { return m->operation; }
API int aecsp_aecsMemberBodyModifier_SetOperationType(AecsMemberBodyModifier* m, int v) { return setEnum(m->operation, v, 0, 2); }

API int aecsp_aecsDbMemberNodeShape_SetProfile(AecsDbMemberNodeShape* s, int level, Path* profile)
{
    if (!inRange(level, 0, 2)) return eInvalidInput;
    if (!profile) return eNullPtr;
    if (s->profiles[level] != profile) destroy(s->profiles[level]);
    s->profiles[level] = profile;
    return eOk;
}
API bool aecsp_aecsDbMemberNodeShape_IsProfileDefined(AecsDbMemberNodeShape* s, int level)
{
    return inRange(level, 0, 2) && s->profiles[level] != nullptr;
}
API int aecsp_aecsDbMemberNodeShape_GetCurveCount(AecsDbMemberNodeShape* s, int level)
{
    return inRange(level, 0, 2) ? (int)s->curves[level].size() : 0;
}
API Path* aecsp_aecsDbMemberNodeShape_GetCurveAt(AecsDbMemberNodeShape* s, int level, int index)
{
    return inRange(level, 0, 2) ? itemAt(s->curves[level], index) : nullptr;
}

// The shape keeps the curve itself; a polyline is copied into a new curve.
API int aecsp_aecsDbMemberNodeShape_AddCurve(AecsDbMemberNodeShape* s, int level, Path* curve)
{
    if (!inRange(level, 0, 2)) return eInvalidInput;
    if (!curve) return eNullPtr;
    s->curves[level].push_back(curve);
    return eOk;
}
API int aecsp_aecsDbMemberNodeShape_AddCurveFromPolyline(AecsDbMemberNodeShape* s, int level, Path* polyline)
{
    if (!inRange(level, 0, 2)) return eInvalidInput;
    if (!polyline) return eNullPtr;
    Path* curve = make<Path>("AcGeCurve2d");
    curve->pts = polyline->pts;
    return aecsp_aecsDbMemberNodeShape_AddCurve(s, level, curve);
}
API int aecsp_aecsDbMemberNodeShape_RemoveCurveAt(AecsDbMemberNodeShape* s, int level, int index)
{
    return inRange(level, 0, 2) ? removeAt(s->curves[level], index) : eInvalidInput;
}
API int aecsp_aecsDbMemberNodeShape_RemoveAllCurves(AecsDbMemberNodeShape* s, int level)
{
    if (!inRange(level, 0, 2)) return eInvalidInput;
    while (!s->curves[level].empty()) removeAt(s->curves[level], 0);
    return eOk;
}

/* Stand-in for the COM runtime's CoCreateInstance (ole32.dll) and the COM server dsofile.dll's OleDocumentProperties
   (OLE document properties), with only the members Spirit's Backup (FileNameMgr) calls. Under Mono,
   Activator.CreateInstance(Type.GetTypeFromCLSID(...)) calls CoCreateInstance of ole32.dll, which Mono finds as
   libole32.dll.so on the library path. This library answers for dsofile's CLSID. Each custom property is kept with the
   file itself, as the user extended attribute user.<name>, so that it stays with the file through a rename; Add and
   Remove change the open document, Save (or Close(true)) writes them.
   The vtables follow stubs/DSOFile/DSOFile.cs: IUnknown's 3 slots, IDispatch's 4 (not implemented), then the
   interface's members in declaration order, each returning an HRESULT with its result in a last out pointer (bool as
   VARIANT_BOOL, string as BSTR, object as VARIANT).
   Build: gcc -shared -fPIC -O2 -o libole32.dll.so dsofile.c */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/xattr.h>

typedef int32_t HRESULT;
typedef uint16_t *BSTR;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { uint16_t vt, r1, r2, r3; union { int32_t lVal; BSTR bstrVal; void *record[2]; }; } VARIANT;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_FAIL ((HRESULT)0x80004005)
#define E_ACCESSDENIED ((HRESULT)0x80070005)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define E_FILENOTFOUND ((HRESULT)0x80070002)
#define DISP_E_TYPEMISMATCH ((HRESULT)0x80020005)
#define DISP_E_BADINDEX ((HRESULT)0x8002000B)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define VT_I4 3
#define VT_BSTR 8
#define PREFIX "user."

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID CLSID_OleDocumentProperties = { 0xC1425E09, 0x0788, 0x44C9, { 0xA9, 0xEE, 0xA8, 0xB4, 0xAD, 0xDD, 0xE9, 0x9B } };
static const GUID IID_OleDocumentProperties = { 0x0AECBAB7, 0xAECF, 0x4A72, { 0xAB, 0x0E, 0x68, 0xDB, 0x92, 0x5C, 0x62, 0xE1 } };
static const GUID IID_CustomProperties = { 0xB8893240, 0x7FF5, 0x4C48, { 0xA3, 0xA1, 0xE4, 0x23, 0x25, 0xF9, 0xB5, 0xC9 } };
static const GUID IID_CustomProperty = { 0x90447A5D, 0xD066, 0x43FD, { 0x90, 0x74, 0x70, 0xC4, 0x82, 0xD1, 0x19, 0x42 } };
static const GUID IID_CustomPropertiesEnumerator = { 0x746C0454, 0xE603, 0x4C4B, { 0x9D, 0x37, 0x8E, 0xEF, 0xAA, 0x53, 0x37, 0x96 } };

/* Every object starts with this: its vtable, the interface it answers for, its reference count and what frees it. */
typedef struct Object { void *const *vtbl; const GUID *iid; int refs; void (*destroy)(struct Object *); } Object;

/* A custom property of the open document; kept until the document is freed, as the objects handed out point to it. */
typedef struct Entry { char *name, *value; int changed, removed, closed; struct Entry *next; } Entry;

typedef struct { Object base; char *path; Entry *first, **last; int open; } Document;
/* A CustomProperty, or the CustomProperties (no entry), or their enumerator (the entry it stands on) of a document. */
typedef struct { Object base; Document *doc; Entry *entry; int started; } Property;

static uint32_t AddRef(Object *self)
{
	return __atomic_add_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
}

static HRESULT QueryInterface(Object *self, const GUID *riid, void **out)
{
	if (memcmp(riid, &IID_IUnknown, sizeof(GUID)) && memcmp(riid, &IID_IDispatch, sizeof(GUID)) && memcmp(riid, self->iid, sizeof(GUID)))
	{
		*out = NULL;
		return E_NOINTERFACE;
	}
	AddRef(self);
	*out = self;
	return S_OK;
}

static uint32_t Release(Object *self)
{
	int refs = __atomic_sub_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
	if (refs == 0)
	{
		self->destroy(self);
		free(self);
	}
	return refs;
}

static HRESULT NotImplemented(void)
{
	return E_NOTIMPL;
}

#define IUNKNOWN_IDISPATCH (void *)QueryInterface, (void *)AddRef, (void *)Release, (void *)NotImplemented, \
	(void *)NotImplemented, (void *)NotImplemented, (void *)NotImplemented

static void *New(size_t size, void *const *vtbl, const GUID *iid, void (*destroy)(Object *))
{
	Object *self = calloc(1, size);
	self->vtbl = vtbl;
	self->iid = iid;
	self->refs = 1;
	self->destroy = destroy;
	return self;
}

static HRESULT FromErrno(void)
{
	return errno == ENOENT ? E_FILENOTFOUND : errno == EACCES || errno == EPERM ? E_ACCESSDENIED : E_FAIL;
}

/* UTF-16 (BSTR) to a malloc'ed UTF-8 string. */
static char *ToUtf8(const uint16_t *text)
{
	size_t length = 0, n = 0;
	while (text && text[length]) length++;
	char *out = malloc(length * 3 + 1);
	for (size_t i = 0; i < length; i++)
	{
		uint32_t c = text[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < length && text[i + 1] >= 0xDC00 && text[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (text[++i] - 0xDC00);
		if (c < 0x80) out[n++] = c;
		else if (c < 0x800) { out[n++] = 0xC0 | c >> 6; out[n++] = 0x80 | (c & 0x3F); }
		else if (c < 0x10000) { out[n++] = 0xE0 | c >> 12; out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
		else { out[n++] = 0xF0 | c >> 18; out[n++] = 0x80 | (c >> 12 & 0x3F); out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
	}
	out[n] = 0;
	return out;
}

/* UTF-8 to a BSTR as Mono frees it: UTF-16 with its byte length in the 4 bytes before it, allocated with malloc. */
static BSTR ToBstr(const char *text)
{
	size_t length = strlen(text), n = 0;
	uint32_t *block = malloc(4 + (length + 1) * 2);
	uint16_t *out = (uint16_t *)(block + 1);
	for (const unsigned char *p = (const unsigned char *)text; *p;)
	{
		uint32_t c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		c &= more ? 0x3F >> more : 0x7F;
		for (; more && (*p & 0xC0) == 0x80; more--) c = c << 6 | (*p++ & 0x3F);
		if (c >= 0x10000) { out[n++] = 0xD800 + ((c - 0x10000) >> 10); out[n++] = 0xDC00 + (c & 0x3FF); }
		else out[n++] = c;
	}
	out[n] = 0;
	*block = n * 2;
	return out;
}

/* The properties a caller sees: those read or added since Open, not removed, of a document not closed since. */
static Entry *Live(Entry *entry)
{
	while (entry && (entry->removed || entry->closed)) entry = entry->next;
	return entry;
}

static Entry *Append(Document *doc, char *name, char *value, int changed)
{
	Entry *entry = calloc(1, sizeof(Entry));
	entry->name = name;
	entry->value = value;
	entry->changed = changed;
	*doc->last = entry;
	doc->last = &entry->next;
	return entry;
}

static char *AttributeName(const char *name)
{
	char *attribute = malloc(strlen(PREFIX) + strlen(name) + 1);
	return strcat(strcpy(attribute, PREFIX), name);
}

/* ---- CustomProperty: string Name { get; }, object Value { get; }, void Remove() ---- */

static void DestroyProperty(Object *self)
{
	Release(&((Property *)self)->doc->base);
}

static HRESULT Property_Name(Property *self, BSTR *name)
{
	*name = ToBstr(self->entry->name);
	return S_OK;
}

static HRESULT Property_Value(Property *self, VARIANT *value)
{
	memset(value, 0, sizeof(VARIANT));
	value->vt = VT_BSTR;
	value->bstrVal = ToBstr(self->entry->value);
	return S_OK;
}

static HRESULT Property_Remove(Property *self)
{
	self->entry->removed = 1;
	return S_OK;
}

static void *const PropertyVtbl[] = { IUNKNOWN_IDISPATCH, (void *)Property_Name, (void *)Property_Value, (void *)Property_Remove };

static Property *NewProperty(Document *doc, Entry *entry, void *const *vtbl, const GUID *iid)
{
	Property *property = New(sizeof(Property), vtbl, iid, DestroyProperty);
	AddRef(&doc->base);
	property->doc = doc;
	property->entry = entry;
	return property;
}

/* ---- CustomPropertiesEnumerator: CustomProperty Current { get; }, bool MoveNext() ---- */

static HRESULT Enumerator_Current(Property *self, Property **current)
{
	if (!self->entry) return DISP_E_BADINDEX;
	*current = NewProperty(self->doc, self->entry, PropertyVtbl, &IID_CustomProperty);
	return S_OK;
}

static HRESULT Enumerator_MoveNext(Property *self, int16_t *moved)
{
	self->entry = Live(self->started ? (self->entry ? self->entry->next : NULL) : self->doc->first);
	self->started = 1;
	*moved = self->entry ? -1 : 0;
	return S_OK;
}

static void *const EnumeratorVtbl[] = { IUNKNOWN_IDISPATCH, (void *)Enumerator_Current, (void *)Enumerator_MoveNext };

/* ---- CustomProperties: int Count { get; }, CustomProperty this[object] { get; }, Add(string, ref object), GetEnumerator() ---- */

static HRESULT Properties_Count(Property *self, int32_t *count)
{
	*count = 0;
	for (Entry *entry = Live(self->doc->first); entry; entry = Live(entry->next)) ++*count;
	return S_OK;
}

static HRESULT Properties_Item(Property *self, VARIANT index, Property **item)
{
	if (index.vt != VT_I4) return DISP_E_TYPEMISMATCH;
	Entry *entry = Live(self->doc->first);
	for (int32_t i = 0; entry && i < index.lVal; i++) entry = Live(entry->next);
	if (!entry || index.lVal < 0) return DISP_E_BADINDEX;
	*item = NewProperty(self->doc, entry, PropertyVtbl, &IID_CustomProperty);
	return S_OK;
}

static HRESULT Properties_Add(Property *self, BSTR name, VARIANT *value, Property **item)
{
	if (!self->doc->open) return E_FAIL;
	if (!name || !name[0]) return E_INVALIDARG;
	if (value->vt != VT_BSTR) return DISP_E_TYPEMISMATCH;
	char *key = ToUtf8(name);
	Entry *entry = Live(self->doc->first);
	while (entry && strcmp(entry->name, key)) entry = Live(entry->next);
	if (entry)
	{	/* a name already there takes the new value */
		free(key);
		free(entry->value);
		entry->value = ToUtf8(value->bstrVal);
		entry->changed = 1;
	}
	else entry = Append(self->doc, key, ToUtf8(value->bstrVal), 1);
	*item = NewProperty(self->doc, entry, PropertyVtbl, &IID_CustomProperty);
	return S_OK;
}

static HRESULT Properties_GetEnumerator(Property *self, Property **enumerator)
{
	*enumerator = NewProperty(self->doc, NULL, EnumeratorVtbl, &IID_CustomPropertiesEnumerator);
	return S_OK;
}

static void *const PropertiesVtbl[] = { IUNKNOWN_IDISPATCH, (void *)Properties_Count, (void *)Properties_Item, (void *)Properties_Add,
	(void *)Properties_GetEnumerator };

/* ---- _OleDocumentProperties: Open(string, bool, dsoFileOpenOptions), Close(bool), Save(), CustomProperties { get; } ---- */

static HRESULT Document_Save(Document *self)
{
	if (!self->open) return E_FAIL;
	for (Entry *entry = self->first; entry; entry = entry->next)
	{
		if (entry->closed) continue;
		char *attribute = AttributeName(entry->name);
		int failed = entry->removed ? removexattr(self->path, attribute) != 0 && errno != ENODATA
			: entry->changed && setxattr(self->path, attribute, entry->value, strlen(entry->value), 0) != 0;
		HRESULT hr = failed ? FromErrno() : S_OK;
		free(attribute);
		if (failed) return hr;
		entry->changed = 0;
		entry->closed = entry->removed;
	}
	return S_OK;
}

static HRESULT Document_Close(Document *self, int16_t saveBeforeClose)
{
	HRESULT hr = self->open && saveBeforeClose ? Document_Save(self) : S_OK;
	for (Entry *entry = self->first; entry; entry = entry->next) entry->closed = 1;
	self->open = 0;
	return hr;
}

static HRESULT Document_Open(Document *self, BSTR fileName, int16_t readOnly, int32_t options)
{
	(void)readOnly; (void)options; /* the file's own permissions decide whether Save can write */
	Document_Close(self, 0);
	free(self->path);
	self->path = ToUtf8(fileName);
	ssize_t size = listxattr(self->path, NULL, 0);
	char *names = size > 0 ? malloc(size) : NULL;
	if (size < 0 || (size > 0 && (size = listxattr(self->path, names, size)) < 0))
	{
		HRESULT hr = FromErrno();
		free(names);
		return hr;
	}
	for (char *name = names; name < names + size; name += strlen(name) + 1)
	{
		if (strncmp(name, PREFIX, strlen(PREFIX))) continue;
		ssize_t length = getxattr(self->path, name, NULL, 0);
		char *value = malloc(length > 0 ? length + 1 : 1);
		length = length > 0 ? getxattr(self->path, name, value, length) : 0;
		value[length > 0 ? length : 0] = 0;
		Append(self, strdup(name + strlen(PREFIX)), value, 0);
	}
	free(names);
	self->open = 1;
	return S_OK;
}

static HRESULT Document_CustomProperties(Document *self, Property **properties)
{
	*properties = NewProperty(self, NULL, PropertiesVtbl, &IID_CustomProperties);
	return S_OK;
}

static void DestroyDocument(Object *self)
{
	Document *doc = (Document *)self;
	for (Entry *entry = doc->first, *next; entry; entry = next)
	{
		next = entry->next;
		free(entry->name);
		free(entry->value);
		free(entry);
	}
	free(doc->path);
}

static void *const DocumentVtbl[] = { IUNKNOWN_IDISPATCH, (void *)Document_Open, (void *)Document_Close, (void *)Document_Save,
	(void *)Document_CustomProperties };

/* ole32's CoCreateInstance, for dsofile's OleDocumentProperties only. */
HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *riid, void **out)
{
	(void)outer; (void)context;
	*out = NULL;
	if (memcmp(clsid, &CLSID_OleDocumentProperties, sizeof(GUID))) return REGDB_E_CLASSNOTREG;
	Document *doc = New(sizeof(Document), DocumentVtbl, &IID_OleDocumentProperties, DestroyDocument);
	doc->last = &doc->first;
	HRESULT hr = QueryInterface(&doc->base, riid, out);
	Release(&doc->base);
	return hr;
}

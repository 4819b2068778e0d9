/* Stand-in for COM activation (ole32's CoCreateInstance) and for the media player's equalizer
 * object, so that Interop.WMPLib's equalizer runs on a machine with no COM. Built as libole32.so,
 * which Mono loads for "ole32.dll". It serves one class, the equalizer settings control: a plain
 * list of preset titles and a current preset. Vtable: IUnknown, IDispatch (E_NOTIMPL), then
 * reset, nextPreset, previousPreset, get_presetTitle. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

static const GUID CLSID_Equalizer = { 0x93EB32F5, 0x87B1, 0x45AD, { 0xAC, 0xC6, 0x0F, 0x24, 0x83, 0xDB, 0x83, 0xBB } };
static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_Equalizer = { 0x2BD3716F, 0xA914, 0x49FB, { 0x86, 0x55, 0x99, 0x6D, 0x5F, 0x49, 0x54, 0x98 } };

static const char *presets[] = { "Default", "Rock", "Jazz", "Classical", "Speech" };
#define PRESET_COUNT ((int)(sizeof(presets) / sizeof(presets[0])))

typedef struct Equalizer { void **vtbl; int refs; int current; } Equalizer;

static HRESULT QueryInterface(Equalizer *self, const GUID *iid, void **out)
{
  if (!out) return E_POINTER;
  if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IDispatch, sizeof(GUID)) && memcmp(iid, &IID_Equalizer, sizeof(GUID)))
  {
    *out = NULL;
    return E_NOINTERFACE;
  }
  self->refs++;
  *out = self;
  return S_OK;
}

static uint32_t AddRef(Equalizer *self) { return ++self->refs; }

static uint32_t Release(Equalizer *self)
{
  int refs = --self->refs;
  if (refs == 0) free(self);
  return refs;
}

static HRESULT NotImplemented(void) { return E_NOTIMPL; }

static HRESULT Reset(Equalizer *self) { self->current = 0; return S_OK; }
static HRESULT NextPreset(Equalizer *self) { self->current = (self->current + 1) % PRESET_COUNT; return S_OK; }
static HRESULT PreviousPreset(Equalizer *self) { self->current = (self->current + PRESET_COUNT - 1) % PRESET_COUNT; return S_OK; }

/* The title comes back as a BSTR: a malloc'd block holding the byte count, the UTF-16 characters
 * and a 0, the pointer set on the characters. */
static HRESULT GetPresetTitle(Equalizer *self, int32_t index, uint16_t **title)
{
  if (!title) return E_POINTER;
  if (index < 0 || index >= PRESET_COUNT) return E_INVALIDARG;
  const char *text = presets[index];
  uint32_t length = (uint32_t)strlen(text);
  uint32_t *block = malloc(4 + 2 * (length + 1));
  if (!block) return E_OUTOFMEMORY;
  block[0] = 2 * length;
  uint16_t *chars = (uint16_t *)(block + 1);
  for (uint32_t i = 0; i <= length; i++) chars[i] = (uint8_t)text[i];
  *title = chars;
  return S_OK;
}

static void *EqualizerVtbl[] = {
  (void *)QueryInterface, (void *)AddRef, (void *)Release,
  (void *)NotImplemented, (void *)NotImplemented, (void *)NotImplemented, (void *)NotImplemented,
  (void *)Reset, (void *)NextPreset, (void *)PreviousPreset, (void *)GetPresetTitle
};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
  if (!out) return E_POINTER;
  *out = NULL;
  if (memcmp(clsid, &CLSID_Equalizer, sizeof(GUID))) return REGDB_E_CLASSNOTREG;
  Equalizer *self = calloc(1, sizeof(Equalizer));
  if (!self) return E_OUTOFMEMORY;
  self->vtbl = EqualizerVtbl;
  HRESULT result = QueryInterface(self, iid, out);
  if (result != S_OK) free(self);
  return result;
}

/* Stand-in for the game's native plug-in "unity_ar": Debian's Lua 5.3 (linked in, so the lua_* and luaL_* symbols
   resolve through this library), the native half of the SLua object cache, MD5 by libcrypto, and the daldarel_register_*
   module registrations. No Lua of this project requires those modules (lpeg, sproto, lib, conf, ...): each registration
   puts an empty module table in package.loaded under its name and returns 0.

   Object cache (agrees with stubs/SLua/ObjectCache.cs): a C# object crosses into Lua as a full userdata holding one int,
   its index in the C# cache (-1 once destroyed). registry[cref] is the weak-valued table index -> userdata. */
#include <string.h>
#include <stdio.h>
#include <lua.h>
#include <lauxlib.h>
#include <openssl/evp.h>

#define EXPORT __attribute__((visibility("default")))

/* Pushes the userdata for cache index `index` with metatable registry[mtref] (or, if mtref <= 0, the one at stack
   index mtindex when non-zero, else luaL_getmetatable(t)); when gco, remembers it in the cache table registry[cref]. */
EXPORT void pluaX_pushobject(lua_State *L, int index, const char *t, int gco, int cref, int mtref, int mtindex) {
    if (mtindex != 0) mtindex = lua_absindex(L, mtindex);
    int *ud = (int *)lua_newuserdata(L, sizeof(int));
    *ud = index;
    if (mtref > 0) lua_rawgeti(L, LUA_REGISTRYINDEX, mtref);
    else if (mtindex != 0) lua_pushvalue(L, mtindex);
    else luaL_getmetatable(L, t);
    lua_setmetatable(L, -2);
    if (gco) {
        lua_rawgeti(L, LUA_REGISTRYINDEX, cref);
        lua_pushvalue(L, -2);
        lua_rawseti(L, -2, index);
        lua_pop(L, 1);
    }
}

/* Pushes the cached userdata of `index` and returns 1, or pushes nothing and returns 0. */
EXPORT int pluaX_getcacheud(lua_State *L, int index, int cref) {
    lua_rawgeti(L, LUA_REGISTRYINDEX, cref);
    lua_rawgeti(L, -1, index);
    if (lua_type(L, -1) == LUA_TUSERDATA) { lua_remove(L, -2); return 1; }
    lua_pop(L, 2);
    return 0;
}

/* Marks the cached userdata of `index` dead (its int becomes -1) and drops it from the cache. */
EXPORT int pluaX_destroyobject(lua_State *L, int index, int cref) {
    int r = 0;
    lua_rawgeti(L, LUA_REGISTRYINDEX, cref);
    lua_rawgeti(L, -1, index);
    if (lua_type(L, -1) == LUA_TUSERDATA) {
        *(int *)lua_touserdata(L, -1) = -1;
        lua_pushnil(L);
        lua_rawseti(L, -3, index);
        r = 1;
    }
    lua_pop(L, 2);
    return r;
}

/* 1 when the value at stack `index` is an object userdata not destroyed and still the cached one of its cache index. */
EXPORT int pluaX_is_obj_alive(lua_State *L, int index, int cref) {
    index = lua_absindex(L, index);
    if (lua_type(L, index) != LUA_TUSERDATA || lua_rawlen(L, index) != sizeof(int)) return 0;
    int i = *(int *)lua_touserdata(L, index);
    if (i < 0) return 0;
    lua_rawgeti(L, LUA_REGISTRYINDEX, cref);
    lua_rawgeti(L, -1, i);
    int alive = lua_rawequal(L, -1, index);
    lua_pop(L, 2);
    return alive;
}

static void md5(const void *data, size_t sz, unsigned char out[16]) {
    unsigned int n = 16;
    EVP_Digest(data, sz, out, &n, EVP_md5(), NULL);
}

static void hex32(const unsigned char d[16], char *sig) {
    static const char *h = "0123456789abcdef";
    for (int i = 0; i < 16; i++) { sig[2 * i] = h[d[i] >> 4]; sig[2 * i + 1] = h[d[i] & 15]; }
}

/* MD5 of data[0..sz) as 32 lowercase hex characters into sig (32 bytes, no terminator). */
EXPORT void daldarel_md5_signature(const unsigned char *data, int sz, char *sig) {
    unsigned char d[16];
    md5(data, (size_t)sz, d);
    hex32(d, sig);
}

/* MD5 of a file's bytes as 32 hex characters into sig; returns 1, or 0 if the file can't be read. */
EXPORT int daldarel_md5_file(const char *filename, char *sig) {
    FILE *f = fopen(filename, "rb");
    if (!f) return 0;
    EVP_MD_CTX *ctx = EVP_MD_CTX_new();
    EVP_DigestInit_ex(ctx, EVP_md5(), NULL);
    unsigned char buf[65536], d[16];
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, f)) > 0) EVP_DigestUpdate(ctx, buf, n);
    unsigned int len = 16;
    EVP_DigestFinal_ex(ctx, d, &len);
    EVP_MD_CTX_free(ctx);
    fclose(f);
    hex32(d, sig);
    return 1;
}

static int register_empty(lua_State *L, const char *name) {
    luaL_getsubtable(L, LUA_REGISTRYINDEX, LUA_LOADED_TABLE);
    lua_newtable(L);
    lua_setfield(L, -2, name);
    lua_pop(L, 1);
    return 0;
}

#define REG(name) EXPORT int daldarel_register_##name(lua_State *L) { return register_empty(L, #name); }
REG(lpeg) REG(sproto) REG(lib) REG(conf) REG(clonefunc) REG(socket) REG(rc4) REG(crypt) REG(buffer_queue)
REG(profiler) REG(elpack) REG(ctable) REG(stat) REG(timer)

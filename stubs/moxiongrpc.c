/* Stand-in for the gRPC library moxiongrpc.dll that Models/DormebexGrpcModel.cs calls: it keeps a
   context with the transfer engine's handle and serves nothing. */
#include <stdlib.h>

#ifdef _WIN32
#define EXPORT __declspec(dllexport)
#else
#define EXPORT
#endif

typedef struct { void *transferContext; } context;

EXPORT context *dormebexGrpc_createWithTransfer(const char *configDir, void *transferContext)
{
    context *c = calloc(1, sizeof *c);
    (void)configDir;
    c->transferContext = transferContext;
    return c;
}

EXPORT context *dormebexGrpc_create(const char *configDir) { return dormebexGrpc_createWithTransfer(configDir, NULL); }

EXPORT int dormebexGrpc_initGrpcServer(context *c)
{
    (void)c;
    return 0;
}

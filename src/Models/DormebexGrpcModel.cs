/*
 * Creates a native context that ties the configuration directory to a transfer context passed in,
 * and keeps it in a static field. Creation happens at most once. Later calls return without
 * touching native code, even when they pass a different transfer context.
 */
using System.Runtime.InteropServices;

namespace Flow_Capture_Connect.Models;

public class DormebexGrpcModel
{

     const string LIB_NAME = "moxiongrpc.dll";
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern IntPtr dormebexGrpc_create(IntPtr configDir);

    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern IntPtr dormebexGrpc_createWithTransfer(IntPtr configDir, 
        IntPtr transferContextPtr);
    
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebexGrpc_initGrpcServer(IntPtr grpcContextPtr);
    
        
    public static nint dormebexGrpcContext = IntPtr.Zero;

    public static void DormebexGrpc_CreateContext(IntPtr transferContextPtr)
    {
        if (dormebexGrpcContext == IntPtr.Zero)
        {
           
            // This runs before ConfigurationDir is read, so whatever setup it does is in place
            // when the path is sent to native code.
            StreamConfigurationModel.EnsureConfigurationDirectory();
            Console.WriteLine($"GRPC: creating context\n");

            
            // The directory path crosses as a UTF-8 string in COM task memory, and the transfer
            // pointer is passed through unchanged.
            dormebexGrpcContext = dormebexGrpc_createWithTransfer(
                Marshal.StringToCoTaskMemUTF8(StreamConfigurationModel.ConfigurationDir),
                transferContextPtr);
        }
    }
}

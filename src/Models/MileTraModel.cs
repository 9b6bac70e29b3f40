/*
 * Talks to a native library whose context is created with a base API URL and this app's version,
 * by exchanging protobuf-serialized requests and responses as byte buffers. MileTra_GetContext
 * lazily creates one context and keeps it in a static field, and every other call passes that
 * field in, so those calls hand native code a zero context until it has run. A typical call
 * serializes a request and passes its bytes and length. It gets back a native buffer pointer and
 * size, then copies, frees and parses that buffer through ReadResp. Most failures come back as
 * null, empty arrays or false.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Google.Protobuf;
using MileTra;

namespace Flow_Capture_Connect.Models;

public class MileTraModel
{
    const string LIB_NAME = "miletra.dll";
    
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern void raygun_registerSignalHandlers();
    /// <summary>
    /// Each response buffer from the calls below is released through this once its bytes have been
    /// copied out.
    /// </summary>
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_freeResp(IntPtr respBuffer);
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern IntPtr dormebex_create(
        byte[] reqBuffer,
        uint reqBufferLen);
    
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_disconnect(IntPtr contextPtr);
   
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_authenticateDevice(
        IntPtr contextPtr,
        ref IntPtr respBuffer,
        ref uint respBufferLen);
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_authenticateDeviceToken(
        IntPtr contextPtr, 
        byte[] reqBuffer,
        uint reqBufferLen, 
        ref IntPtr respBuffer,
        ref uint respBufferLen);
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_isAuthenticated(IntPtr contextPtr);

    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_getProjectsAndAssets(IntPtr contextPtr, 
        byte[] reqBuffer,
        uint reqBufferLen,                  
        ref IntPtr respBuffer,
        ref uint respBufferLen);   
    
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_downloadAssetThumbnail(IntPtr contextp, byte[] req, uint req_size, ref IntPtr resp, ref uint resp_size);
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_downloadGroupPoster(IntPtr contextp, byte[] req, uint req_size, ref IntPtr resp, ref uint resp_size);
    [DllImport(LIB_NAME, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int dormebex_checkVersionConnect(IntPtr contextp, byte[] req, uint req_size, ref IntPtr resp, ref uint resp_size);

    /// <summary>
    /// This stays zero until a native create returns a non-zero pointer. If create returns zero,
    /// the next MileTra_GetContext call simply tries again.
    /// </summary>
    public static nint mileTraContext = IntPtr.Zero;
     public static nint MileTra_GetContext()
     {
         if (mileTraContext == IntPtr.Zero)
         {
             // The app version comes from the assembly that called this method.
             // MileTra_CheckVersion instead reads the executing assembly's version.
             var createReq = new dormebex_createReq()
             {
                 BaseApiUrl = "https://api.service.example",
                 AppVersion = Assembly.GetCallingAssembly().GetName().Version.ToString()
             };
             // The request crosses as its serialized protobuf bytes plus their length.
             var reqBytes = createReq.ToByteArray();
             var reqBytesLen = (uint)reqBytes.Length;
             mileTraContext = dormebex_create(reqBytes, reqBytesLen);
         }
         
         return mileTraContext;
     }
     /// <summary>
     /// This only forwards to the native handler registration and does not use the context.
     /// </summary>
     public static void RegisterSignalHandlers()
     {
         raygun_registerSignalHandlers();
     }
     
     /// <summary>
     /// Requires MileTra_GetContext to have run first; otherwise this passes a zero context.
     /// The native side fills the buffer and size, and the bytes are copied into managed memory
     /// before the buffer is freed, so the parsed object never points at native memory. A failed call
     /// gives null.
     /// </summary>
     public static dormebex_authenticateDeviceResp GetAuthenticationDeviceObject()
     {
         var resp = IntPtr.Zero;
         uint respSize = 0;
         var result = dormebex_authenticateDevice(mileTraContext, ref resp, ref respSize);
         // Unlike ReadResp, a zero buffer pointer also yields null here. Any non-negative result
         // with a buffer counts as success.
         if (result < 0 || resp == IntPtr.Zero) return null;
         
         var managedBytes = new byte[(int)respSize];
         Marshal.Copy(resp, managedBytes, 0, (int)respSize);
         
         dormebex_authenticateDeviceResp respResult = new();
         respResult.MergeFrom(managedBytes);
         dormebex_freeResp(resp);
         
         return respResult;
     }
     
     /// <summary>
     /// True once the user has signed in with the device code; a failed call counts as not yet.
     /// </summary>
     public static bool MileTra_AuthenticateDeviceToken(string deviceCode)
     {
         var reqBytes = new dormebex_authenticateDeviceTokenReq { DeviceCode = deviceCode }.ToByteArray();
         var resp = IntPtr.Zero;
         uint respSize = 0;
         var result = dormebex_authenticateDeviceToken(mileTraContext, reqBytes, (uint)reqBytes.Length, ref resp, ref respSize);

         // With ?., a null response makes the comparison with true false, so a failed call returns
         // false.
         return ReadResp<dormebex_authenticateDeviceTokenResp>(result, resp, respSize)?.Authenticated == true;
     }

     /// <summary>
     /// Sends parent type None with no parent ID and keeps only Companies and Breadcrumbs from the
     /// response. A failed call gives two empty arrays.
     /// </summary>
     public static (dormebex_company_t[], dormebex_breadcrumb_t[]) MileTra_GetCompanies()
     {
         var resp = GetProjectsAndAssets(new dormebex_getProjectsAndAssetsReq
         {
             ParentType = dormebex_getProjectsAndAssetsReq.Types.ParentType.None
         });

         if (resp == null) return (Array.Empty<dormebex_company_t>(), Array.Empty<dormebex_breadcrumb_t>());

         return (resp.Companies.ToArray(), resp.Breadcrumbs.ToArray());
     }

     /// <summary>
     /// Sends the same request with the company ID as a Company parent. The response's Groups are
     /// returned as productions, and a failure gives two empty arrays.
     /// </summary>
     public static (dormebex_group_t[], dormebex_breadcrumb_t[]) MileTra_GetProductions(string companyId)
     {
         var resp = GetProjectsAndAssets(new dormebex_getProjectsAndAssetsReq
         {
             ParentId = companyId,
             ParentType = dormebex_getProjectsAndAssetsReq.Types.ParentType.Company
         });

         if (resp == null) return (Array.Empty<dormebex_group_t>(), Array.Empty<dormebex_breadcrumb_t>());

         return (resp.Groups.ToArray(), resp.Breadcrumbs.ToArray());
     }

     /// <summary>
     /// parentIsGroup chooses Group or Project as the parent type for the same ID. For example,
     /// false sends the ID as a Project parent. A failure gives three empty arrays.
     /// </summary>
     public static (dormebex_project_t[] projects, dormebex_asset_t[] assets, dormebex_breadcrumb_t[] breadcrumb)
         MileTra_GetProjectsAndAssets(string parentId, bool parentIsGroup)
     {
         var resp = GetProjectsAndAssets(new dormebex_getProjectsAndAssetsReq
         {
             ParentId = parentId,
             ParentType = parentIsGroup
                 ? dormebex_getProjectsAndAssetsReq.Types.ParentType.Group
                 : dormebex_getProjectsAndAssetsReq.Types.ParentType.Project
         });

         if (resp == null)
             return (Array.Empty<dormebex_project_t>(), Array.Empty<dormebex_asset_t>(), Array.Empty<dormebex_breadcrumb_t>());

         return (resp.Projects.ToArray(), resp.Assets.ToArray(), resp.Breadcrumbs.ToArray());
     }

     /// <summary>
     /// The image is null when the call fails or no image data came back.
     /// </summary>
     public static (byte[] image, int length) MileTra_GetAssetsThumbnail(string assetId)
     {
         var reqBytes = new dormebex_downloadAssetThumbnailReq { AssetId = assetId }.ToByteArray();
         var resp = IntPtr.Zero;
         uint respSize = 0;
         var result = dormebex_downloadAssetThumbnail(mileTraContext, reqBytes, (uint)reqBytes.Length, ref resp, ref respSize);

         // ToByteArray copies the ByteString, and the length is its byte count. For example, a
         // 2048-byte image returns a 2048-byte array and 2048.
         var image = ReadResp<dormebex_downloadAssetThumbnailResp>(result, resp, respSize)?.ThumbnailImage;
         if (image == null || image.IsEmpty) return (null, 0);

         return (image.ToByteArray(), image.Length);
     }

     /// <summary>
     /// Mirrors the thumbnail call for a group's poster: it returns null and 0 when the call fails
     /// or the image is empty.
     /// </summary>
     public static (byte[] image, int length) MileTra_GetProductionPoster(string groupId)
     {
         var reqBytes = new dormebex_downloadGroupPosterReq { GroupId = groupId }.ToByteArray();
         var resp = IntPtr.Zero;
         uint respSize = 0;
         var result = dormebex_downloadGroupPoster(mileTraContext, reqBytes, (uint)reqBytes.Length, ref resp, ref respSize);

         var image = ReadResp<dormebex_downloadGroupPosterResp>(result, resp, respSize)?.PosterImage;
         if (image == null || image.IsEmpty) return (null, 0);

         return (image.ToByteArray(), image.Length);
     }

     /// <summary>
     /// Reports the platform as windows along with the executing assembly's version, and returns
     /// null when the native call fails.
     /// </summary>
     public static dormebex_checkVersionConnectResp MileTra_CheckVersion()
     {
         var reqBytes = new dormebex_checkVersionConnectReq
         {
             Platform = "windows",
             AppVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString()
         }.ToByteArray();
         var resp = IntPtr.Zero;
         uint respSize = 0;
         var result = dormebex_checkVersionConnect(mileTraContext, reqBytes, (uint)reqBytes.Length, ref resp, ref respSize);

         return ReadResp<dormebex_checkVersionConnectResp>(result, resp, respSize);
     }

     /// <summary>
     /// The three listing methods above share this; they differ only in the request's parent
     /// fields.
     /// </summary>
     private static dormebex_getProjectsAndAssetsResp GetProjectsAndAssets(dormebex_getProjectsAndAssetsReq req)
     {
         var reqBytes = req.ToByteArray();
         var resp = IntPtr.Zero;
         uint respSize = 0;
         var result = dormebex_getProjectsAndAssets(mileTraContext, reqBytes, (uint)reqBytes.Length, ref resp, ref respSize);

         return ReadResp<dormebex_getProjectsAndAssetsResp>(result, resp, respSize);
     }

     /// <summary>
     /// A negative result gives null; otherwise the native buffer is copied into managed memory,
     /// freed, and parsed.
     /// </summary>
     private static T ReadResp<T>(int result, IntPtr resp, uint respSize) where T : class, IMessage<T>, new()
     {
         if (result < 0) return null;

         // A zero size skips the copy but still parses an empty message with default fields. So a
         // successful call with no payload gives a non-null object, not null.
         var managedBytes = new byte[(int)respSize];
         if (respSize > 0) Marshal.Copy(resp, managedBytes, 0, (int)respSize);

         T respResult = new();
         respResult.MergeFrom(managedBytes);
         // Runs after parsing for every non-negative result, even when the size is zero.
         dormebex_freeResp(resp);

         return respResult;
     }

     /// <summary>
     /// Only a native result of exactly 1 counts as authenticated. 0, negatives and every other
     /// value give false.
     /// </summary>
     public static bool DeviceAuthenticated()
     {
         if (dormebex_isAuthenticated(mileTraContext) == 1) return true;
       
       return false;
     }

     /// <summary>
     /// Passes the stored context to the native disconnect but leaves mileTraContext unchanged, so
     /// later calls still pass the same pointer.
     /// </summary>
     public static void Disconnect()
     {
         dormebex_disconnect(mileTraContext);
     }
}

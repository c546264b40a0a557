/*
 * Exposes two of the runtime's predefined blob formats, the elliptic-curve private-key and
 * public-key blobs, as managed wrappers. The static constructor resolves and initializes the
 * native class, then caches one method handle for each getter. Each getter calls its native static
 * getter with no instance and no arguments, rethrows any native exception, and wraps the format
 * object it gets back. The result serves as the format argument to CngKey.Import, which passes it
 * on to the native import.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Common;
using Il2CppInterop.Common.XrefScans;
using Il2CppInterop.Common.Attributes;
namespace Il2CppSystem.Security.Cryptography
{
    public sealed class CngKeyBlobFormat : Il2CppSystem.Object
    {
        static CngKeyBlobFormat()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.CngKeyBlobFormat>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("System.Security.Cryptography.Cng.dll", "System.Security.Cryptography", "CngKeyBlobFormat");
            // Initializing the native class first puts its static state in place before either
            // getter is invoked.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.CngKeyBlobFormat>.NativeClassPtr);
            // Each getter has its own token-resolved handle, so the private and public formats
            // come from separate native methods.
            Il2CppSystem.Security.Cryptography.CngKeyBlobFormat.NativeMethodInfoPtr_get_EccPrivateBlob_Public_Static_get_CngKeyBlobFormat_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.CngKeyBlobFormat>.NativeClassPtr, 100663303);
            Il2CppSystem.Security.Cryptography.CngKeyBlobFormat.NativeMethodInfoPtr_get_EccPublicBlob_Public_Static_get_CngKeyBlobFormat_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.CngKeyBlobFormat>.NativeClassPtr, 100663304);
        }

        private static readonly IntPtr NativeMethodInfoPtr_get_EccPrivateBlob_Public_Static_get_CngKeyBlobFormat_0;
        
        /// <summary>
        /// Format for a blob that holds an elliptic-curve private key. Pass it to CngKey.Import
        /// together with a blob in that layout.
        /// </summary>
        public static unsafe Il2CppSystem.Security.Cryptography.CngKeyBlobFormat EccPrivateBlob
        {
            
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199224, XrefRangeEnd = 2199232, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
            get
            {
                // Holds any exception raised by the native getter, so it can be rethrown before
                // the result is used.
                var __0 = IntPtr.Zero;
                var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.Security.Cryptography.CngKeyBlobFormat.NativeMethodInfoPtr_get_EccPrivateBlob_Public_Static_get_CngKeyBlobFormat_0, IntPtr.Zero, null, ref __0);
                Il2CppException.RaiseExceptionIfNecessary(__0);
                // The result is null only if the native getter returns a null pointer. Each read
                // goes back to the native side.
                return __result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppSystem.Security.Cryptography.CngKeyBlobFormat>(__result);
            }
            
        }

        private static readonly IntPtr NativeMethodInfoPtr_get_EccPublicBlob_Public_Static_get_CngKeyBlobFormat_0;
        
        /// <summary>
        /// Public-key counterpart of EccPrivateBlob, fetched in the same way.
        /// </summary>
        public static unsafe Il2CppSystem.Security.Cryptography.CngKeyBlobFormat EccPublicBlob
        {
            
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199232, XrefRangeEnd = 2199240, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
            get
            {
                var __0 = IntPtr.Zero;
                var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.Security.Cryptography.CngKeyBlobFormat.NativeMethodInfoPtr_get_EccPublicBlob_Public_Static_get_CngKeyBlobFormat_0, IntPtr.Zero, null, ref __0);
                Il2CppException.RaiseExceptionIfNecessary(__0);
                // Same null handling as EccPrivateBlob: a zero pointer yields null, anything else
                // a pooled wrapper.
                return __result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppSystem.Security.Cryptography.CngKeyBlobFormat>(__result);
            }
            
        }
        
        /// <summary>
        /// Wraps an existing native format object pointer.
        /// </summary>
        public CngKeyBlobFormat(System.IntPtr pointer) : base(pointer)
        {
        }
        
    }
}

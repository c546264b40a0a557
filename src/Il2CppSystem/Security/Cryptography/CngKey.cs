/*
 * Exposes the runtime's CngKey class through one operation, Import, which turns a byte blob and a
 * blob format into a native key object. The static constructor resolves the class, initializes it
 * and caches the Import method handle. Import then passes both arguments as native object pointers
 * to the static method and wraps the key it gets back. A key obtained this way is what the
 * ECDsaCng constructor takes.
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
    public sealed class CngKey : Il2CppSystem.Object
    {
        static CngKey()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.CngKey>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("System.Security.Cryptography.Cng.dll", "System.Security.Cryptography", "CngKey");
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.CngKey>.NativeClassPtr);
            Il2CppSystem.Security.Cryptography.CngKey.NativeMethodInfoPtr_Import_Public_Static_CngKey_Il2CppStructArray_1_Byte_CngKeyBlobFormat_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.CngKey>.NativeClassPtr, 100663302);
        }

        /// <summary>
        /// Handle for the native static Import method. It is set once in the static constructor and
        /// used by every Import call.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_Import_Public_Static_CngKey_Il2CppStructArray_1_Byte_CngKeyBlobFormat_0;
        
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199216, XrefRangeEnd = 2199224, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public static unsafe Il2CppSystem.Security.Cryptography.CngKey Import(Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppStructArray<byte> keyBlob, Il2CppSystem.Security.Cryptography.CngKeyBlobFormat format)
        {
            var __0 = IntPtr.Zero;
            // Both arguments are reference types, so their native object pointers go into the
            // buffer directly, blob first and then format. A null argument becomes a zero pointer,
            // and the native method decides what happens.
            var __1 = stackalloc IntPtr[2];
            *__1 = IL2CPP.Il2CppObjectBaseToPtr(keyBlob);
            *(__1 + 1) = IL2CPP.Il2CppObjectBaseToPtr(format);
            var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.Security.Cryptography.CngKey.NativeMethodInfoPtr_Import_Public_Static_CngKey_Il2CppStructArray_1_Byte_CngKeyBlobFormat_0, IntPtr.Zero, (void**)__1, ref __0);
            // A native failure, such as a blob that does not match the format, comes out here as a
            // managed exception instead of a null result.
            Il2CppException.RaiseExceptionIfNecessary(__0);
            // Returns null if the native call yields a null pointer; otherwise it returns the
            // pooled CngKey wrapper.
            return __result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppSystem.Security.Cryptography.CngKey>(__result);
        }
        
        /// <summary>
        /// Wraps an existing native key pointer. No constructor here creates a new key; keys come
        /// from Import or from wrapping a pointer.
        /// </summary>
        public CngKey(System.IntPtr pointer) : base(pointer)
        {
        }
        
    }
}

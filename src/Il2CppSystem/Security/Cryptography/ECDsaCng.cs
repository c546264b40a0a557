/*
 * Wraps the runtime's Cng-backed ECDSA signer so managed code can build one from an imported key,
 * sign and verify hashes, load curve parameters and read the key size. The static constructor
 * resolves and initializes the native class and caches the method handles by token. Construction
 * first allocates a native object and then runs the native constructor on it with the key. Every
 * instance method passes this wrapper's native pointer as the instance through
 * Il2CppObjectBaseToPtrNotNull, which throws rather than pass a null instance. Value-type results
 * are unboxed, and array results are wrapped through the object pool.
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
    /// <summary>
    /// Overrides the ECDsa wrapper's virtual members so that calls reach this class's native
    /// methods.
    /// </summary>
    public sealed class ECDsaCng : Il2CppSystem.Security.Cryptography.ECDsa
    {
        static ECDsaCng(){
            Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("System.Security.Cryptography.Cng.dll", "System.Security.Cryptography", "ECDsaCng");
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr);
            Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr__ctor_Public_Void_CngKey_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr, 100663305);
            Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_get_KeySize_Public_Virtual_get_Int32_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr, 100663306);
            Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_set_KeySize_Public_Virtual_set_Void_Int32_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr, 100663307);
            Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_Dispose_Protected_Virtual_Void_Boolean_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr, 100663308);
            Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_ExportParameters_Public_Virtual_ECParameters_Boolean_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr, 100663309);
            Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_ImportParameters_Public_Virtual_Void_ECParameters_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr, 100663310);
            Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_SignHash_Public_Virtual_Il2CppStructArray_1_Byte_Il2CppStructArray_1_Byte_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr, 100663311);
            Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_VerifyHash_Public_Virtual_Boolean_Il2CppStructArray_1_Byte_Il2CppStructArray_1_Byte_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr, 100663312);
        }
        
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_CngKey_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_set_KeySize_Public_Virtual_set_Void_Int32_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_Dispose_Protected_Virtual_Void_Boolean_0;
        
        private static readonly IntPtr NativeMethodInfoPtr_ExportParameters_Public_Virtual_ECParameters_Boolean_0;
        
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199240, XrefRangeEnd = 2199248, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe ECDsaCng(Il2CppSystem.Security.Cryptography.CngKey key) : this(IL2CPP.il2cpp_object_new(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.Security.Cryptography.ECDsaCng>.NativeClassPtr))
        {
            var __0 = IntPtr.Zero;
            var __1 = stackalloc IntPtr[1];
            *__1 = IL2CPP.Il2CppObjectBaseToPtr(key);
            var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr__ctor_Public_Void_CngKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)__1, ref __0);
            // If the native constructor throws, the exception surfaces here, so the new expression
            // does not complete and no wrapper reaches the caller.
            Il2CppException.RaiseExceptionIfNecessary(__0);
        }
        
        private static readonly IntPtr NativeMethodInfoPtr_get_KeySize_Public_Virtual_get_Int32_0;
        
        /// <summary>
        /// Key size in bits, read from the native getter on each access.
        /// </summary>
        public override unsafe int KeySize
        {
            
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199248, XrefRangeEnd = 2199256, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
            get
            {
                var __0 = IntPtr.Zero;
                var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_get_KeySize_Public_Virtual_get_Int32_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref __0);
                Il2CppException.RaiseExceptionIfNecessary(__0);
                // il2cpp_runtime_invoke returns value-type results boxed, so the int is read out
                // of the box's payload.
                return *(int*) IL2CPP.il2cpp_object_unbox(__result);
            }
        }
        
        private static readonly IntPtr NativeMethodInfoPtr_ImportParameters_Public_Virtual_Void_ECParameters_0;
        
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199272, XrefRangeEnd = 2199280, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public override unsafe void ImportParameters(Il2CppSystem.Security.Cryptography.ECParameters parameters)
        {
            var __0 = IntPtr.Zero;
            var __1 = stackalloc IntPtr[1];
            *__1 = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(parameters));
            var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_ImportParameters_Public_Virtual_Void_ECParameters_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)__1, ref __0);
            Il2CppException.RaiseExceptionIfNecessary(__0);
        }
        
        private static readonly IntPtr NativeMethodInfoPtr_SignHash_Public_Virtual_Il2CppStructArray_1_Byte_Il2CppStructArray_1_Byte_0;
        
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199280, XrefRangeEnd = 2199288, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public override unsafe Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppStructArray<byte> SignHash(Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppStructArray<byte> hash)
        {
            var __0 = IntPtr.Zero;
            var __1 = stackalloc IntPtr[1];
            *__1 = IL2CPP.Il2CppObjectBaseToPtr(hash);
            var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_SignHash_Public_Virtual_Il2CppStructArray_1_Byte_Il2CppStructArray_1_Byte_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)__1, ref __0);
            Il2CppException.RaiseExceptionIfNecessary(__0);
            // The result is null only if the native side returns no array; otherwise the signature
            // is wrapped through the object pool.
            return __result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppStructArray<byte>>(__result);
        }
        
        private static readonly IntPtr NativeMethodInfoPtr_VerifyHash_Public_Virtual_Boolean_Il2CppStructArray_1_Byte_Il2CppStructArray_1_Byte_0;
        
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199288, XrefRangeEnd = 2199296, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public override unsafe bool VerifyHash(Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppStructArray<byte> hash, Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppStructArray<byte> signature)
        {
            var __0 = IntPtr.Zero;
            // Arguments must follow the native parameter order: the hash first, then the
            // signature. Swapping them changes what is verified.
            var __1 = stackalloc IntPtr[2];
            *__1 = IL2CPP.Il2CppObjectBaseToPtr(hash);
            *(__1 + 1) = IL2CPP.Il2CppObjectBaseToPtr(signature);
            var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.Security.Cryptography.ECDsaCng.NativeMethodInfoPtr_VerifyHash_Public_Virtual_Boolean_Il2CppStructArray_1_Byte_Il2CppStructArray_1_Byte_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)__1, ref __0);
            Il2CppException.RaiseExceptionIfNecessary(__0);
            // The bool result comes back boxed and is read from the box's payload, as with
            // KeySize.
            return *(bool*) IL2CPP.il2cpp_object_unbox(__result);
        }
        
        /// <summary>
        /// Wraps an existing native pointer. The key constructor also chains through here after
        /// allocating the native object.
        /// </summary>
        public ECDsaCng(System.IntPtr pointer) : base(pointer)
        {
        }
    }
}

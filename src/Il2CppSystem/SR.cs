/*
 * Exposes the runtime's internal resource-string helper for the Cng library to managed code. The
 * static constructor resolves the native class, initializes it, and then caches handles to two
 * static fields and four methods. Every accessor below depends on those handles, so they must be
 * set first, and the type initializer makes sure of that. Method wrappers put their arguments in a
 * stack buffer, call il2cpp_runtime_invoke with no instance, rethrow any native exception and wrap
 * any returned object. The two field properties read and write the static slots directly, without
 * calling the native getters.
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
namespace Il2CppSystem
{
    public abstract class SR : Il2CppSystem.Object
    {
        static SR()
        {
            // The class is looked up by assembly, namespace and name. The namespace here is
            // System, not the FxResources namespace used by the marker type.
            Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.SR>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("System.Security.Cryptography.Cng.dll", "System", "SR");
            // Runs the native class's static initializer so its static state is set up before any
            // field is read or method invoked.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.SR>.NativeClassPtr);
            // Field handles are looked up by their literal names. The second is the hidden backing
            // field of the ResourceType auto-property.
            Il2CppSystem.SR.NativeFieldInfoPtr_s_resourceManager = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.SR>.NativeClassPtr, "s_resourceManager");
            Il2CppSystem.SR.NativeFieldInfoPtr__ResourceType_k__BackingField = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.SR>.NativeClassPtr, "<ResourceType>k__BackingField");
            // Methods are resolved by metadata token rather than by name.
            Il2CppSystem.SR.NativeMethodInfoPtr_get_ResourceManager_Private_Static_get_ResourceManager_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.SR>.NativeClassPtr, 100663297);
            Il2CppSystem.SR.NativeMethodInfoPtr_GetResourceString_Internal_Static_String_String_String_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.SR>.NativeClassPtr, 100663298);
            Il2CppSystem.SR.NativeMethodInfoPtr_get_ResourceType_Internal_Static_get_Type_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.SR>.NativeClassPtr, 100663299);
            Il2CppSystem.SR.NativeMethodInfoPtr_get_PlatformNotSupported_CryptographyCng_Internal_Static_get_String_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<Il2CppSystem.SR>.NativeClassPtr, 100663300);
        }
        
        /// <summary>
        /// Handle for the native s_resourceManager static slot. It stays zero until the static
        /// constructor sets it.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_s_resourceManager;

        private static readonly IntPtr NativeFieldInfoPtr__ResourceType_k__BackingField;

        private static readonly IntPtr NativeMethodInfoPtr_get_ResourceManager_Private_Static_get_ResourceManager_0;
        
        /// <summary>
        /// Calls the native static getter and returns its ResourceManager, or null when the runtime
        /// hands back a null pointer.
        /// </summary>
        public static unsafe Il2CppSystem.Resources.ResourceManager ResourceManager
        {
            
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199149, XrefRangeEnd = 2199164, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
            get
            {
                // Receives any exception object the native call throws. RaiseExceptionIfNecessary
                // turns a non-zero value into a managed exception before the result is used.
                var __0 = IntPtr.Zero;
                // IntPtr.Zero is passed as the instance because the method is static, and the
                // argument array is null because the getter takes no parameters.
                var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.SR.NativeMethodInfoPtr_get_ResourceManager_Private_Static_get_ResourceManager_0, IntPtr.Zero, null, ref __0);
                Il2CppException.RaiseExceptionIfNecessary(__0);
                // A non-null native pointer is wrapped in a managed ResourceManager through the
                // object pool.
                return __result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppSystem.Resources.ResourceManager>(__result);
            }
            
        }

        private static readonly IntPtr NativeMethodInfoPtr_GetResourceString_Internal_Static_String_String_String_0;
        
        /// <summary>
        /// Looks up a localized string by key through the native helper, passing defaultString
        /// along with it. What comes back for a missing key is decided on the native side.
        /// </summary>
        [CallerCount(1)]
        [CachedScanResults(RefRangeStart = 2199185, RefRangeEnd = 2199186, XrefRangeStart = 2199164, XrefRangeEnd = 2199185, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public static unsafe string GetResourceString(string resourceKey, string defaultString)
        {
            var __0 = IntPtr.Zero;
            // A two-slot argument buffer on the stack, filled in the native parameter order: the
            // key first, then the default. Both managed strings are first converted to native
            // strings.
            var __1 = stackalloc IntPtr[2];
            *__1 = IL2CPP.ManagedStringToIl2Cpp(resourceKey);
            *(__1 + 1) = IL2CPP.ManagedStringToIl2Cpp(defaultString);
            var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.SR.NativeMethodInfoPtr_GetResourceString_Internal_Static_String_String_String_0, IntPtr.Zero, (void**)__1, ref __0);
            Il2CppException.RaiseExceptionIfNecessary(__0);
            // Converts the returned native string into a managed string.
            return IL2CPP.Il2CppStringToManaged(__result);
        }

        private static readonly IntPtr NativeMethodInfoPtr_get_ResourceType_Internal_Static_get_Type_0;
        
        /// <summary>
        /// Calls the native ResourceType getter and wraps the returned Type, or returns null for a
        /// null pointer.
        /// </summary>
        public static unsafe Il2CppSystem.Type ResourceType
        {
            
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2199186, XrefRangeEnd = 2199190, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
            get
            {
                var __0 = IntPtr.Zero;
                var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.SR.NativeMethodInfoPtr_get_ResourceType_Internal_Static_get_Type_0, IntPtr.Zero, null, ref __0);
                Il2CppException.RaiseExceptionIfNecessary(__0);
                return __result == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppSystem.Type>(__result);
            }
            
        }

        private static readonly IntPtr NativeMethodInfoPtr_get_PlatformNotSupported_CryptographyCng_Internal_Static_get_String_0;
        
        /// <summary>
        /// Message text for the platform-not-supported case. It is fetched through the native
        /// getter each time the property is read; nothing is cached on the managed side.
        /// </summary>
        public static unsafe string PlatformNotSupported_CryptographyCng
        {
            
            [CallerCount(10)]
            [CachedScanResults(RefRangeStart = 2199206, RefRangeEnd = 2199216, XrefRangeStart = 2199190, XrefRangeEnd = 2199206, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
            get
            {
                var __0 = IntPtr.Zero;
                var __result = IL2CPP.il2cpp_runtime_invoke(Il2CppSystem.SR.NativeMethodInfoPtr_get_PlatformNotSupported_CryptographyCng_Internal_Static_get_String_0, IntPtr.Zero, null, ref __0);
                Il2CppException.RaiseExceptionIfNecessary(__0);
                return IL2CPP.Il2CppStringToManaged(__result);
            }
            
        }
        
        /// <summary>
        /// Direct access to the static s_resourceManager slot, bypassing the ResourceManager getter
        /// above.
        /// </summary>
        public static unsafe Il2CppSystem.Resources.ResourceManager s_resourceManager
        {
            get
            {
                var __0 = default(IntPtr);
                // Copies the slot's object pointer into the local. Zero means the field is unset,
                // and the property then yields null.
                IL2CPP.il2cpp_field_static_get_value(Il2CppSystem.SR.NativeFieldInfoPtr_s_resourceManager, &__0);
                return __0 == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppSystem.Resources.ResourceManager>(__0);
            }
            
            set
            {
                // Converts the wrapper to its native pointer. A null value gives a zero pointer.
                var __0 = IL2CPP.Il2CppObjectBaseToPtr(value);
                IL2CPP.il2cpp_field_static_set_value(Il2CppSystem.SR.NativeFieldInfoPtr_s_resourceManager, (IntPtr*)__0);
            }
        }
        
        /// <summary>
        /// Direct access to the backing field of ResourceType. It is read and written the same way
        /// as s_resourceManager.
        /// </summary>
        public static unsafe Il2CppSystem.Type _ResourceType_k__BackingField
        {
            get
            {
                var __0 = default(IntPtr);
                IL2CPP.il2cpp_field_static_get_value(Il2CppSystem.SR.NativeFieldInfoPtr__ResourceType_k__BackingField, &__0);
                return __0 == IntPtr.Zero ? null : Il2CppObjectPool.Get<Il2CppSystem.Type>(__0);
            }
            
            set
            {
                var __0 = IL2CPP.Il2CppObjectBaseToPtr(value);
                IL2CPP.il2cpp_field_static_set_value(Il2CppSystem.SR.NativeFieldInfoPtr__ResourceType_k__BackingField, (IntPtr*)__0);
            }
        }
        
        /// <summary>
        /// Wraps an existing native object pointer without creating or initializing a native
        /// object.
        /// </summary>
        public SR(System.IntPtr pointer) : base(pointer)
        {
        }
        
    }
}

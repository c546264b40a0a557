/*
 * Binds a managed handle type to the runtime's resource-marker class in the Cng assembly. The
 * static constructor finds and initializes that native class once, before first use.
 */
namespace FxResources.System.Security.Cryptography.Cng
{
    public abstract class SR : Il2CppSystem.Object
    {
        static SR()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<SR>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("System.Security.Cryptography.Cng.dll", "FxResources.System.Security.Cryptography.Cng", "SR");
            // Running the native static initializer here means the class is ready before any
            // wrapper object is made.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<SR>.NativeClassPtr);
        }

        public SR(nint pointer) : base(pointer)
        {
        }
    }
}

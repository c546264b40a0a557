/*
 * Stand-in for the generated Il2Cppmscorlib wrappers that src/ names: Object, Type,
 * ResourceManager, the ECDsa base whose virtual members ECDsaCng overrides, and ECParameters, a
 * boxed native value with the members a caller fills to describe a named-curve key.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Type : Object
    {
        public Type(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.Resources
{
    public class ResourceManager : Il2CppSystem.Object
    {
        public ResourceManager(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.Security.Cryptography
{
    public abstract class ECDsa : Il2CppSystem.Object
    {
        protected ECDsa(IntPtr pointer) : base(pointer)
        {
        }

        public abstract int KeySize { get; }

        public abstract void ImportParameters(ECParameters parameters);

        public abstract Il2CppStructArray<byte> SignHash(Il2CppStructArray<byte> hash);

        public abstract bool VerifyHash(Il2CppStructArray<byte> hash, Il2CppStructArray<byte> signature);
    }

    /// <summary>A named curve, by its OID value or friendly name.</summary>
    public struct ECCurve
    {
        public string Oid;
    }

    public struct ECPoint
    {
        public Il2CppStructArray<byte> X;
        public Il2CppStructArray<byte> Y;
    }

    /// <summary>
    /// The boxed native value; its bytes are four pointers: Curve, Q.X, Q.Y and D.
    /// </summary>
    public sealed unsafe class ECParameters : Il2CppSystem.Object
    {
        static ECParameters()
        {
            Il2CppClassPointerStore<ECParameters>.NativeClassPtr = IL2CPP.GetIl2CppClass("System.Core.dll", "System.Security.Cryptography", "ECParameters");
        }

        public ECParameters() : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ECParameters>.NativeClassPtr))
        {
        }

        public ECParameters(IntPtr pointer) : base(pointer)
        {
        }

        private IntPtr* Slots => (IntPtr*)IL2CPP.il2cpp_object_unbox(Pointer);

        public ECCurve Curve
        {
            set => Slots[0] = IL2CPP.ManagedStringToIl2Cpp(value.Oid);
        }

        public ECPoint Q
        {
            set
            {
                Slots[1] = IL2CPP.Il2CppObjectBaseToPtr(value.X);
                Slots[2] = IL2CPP.Il2CppObjectBaseToPtr(value.Y);
            }
        }

        public Il2CppStructArray<byte> D
        {
            set => Slots[3] = IL2CPP.Il2CppObjectBaseToPtr(value);
        }
    }
}

/*
 * Stand-in for what Il2CppInterop's Runtime and Common libraries give the wrappers in src/: the
 * IL2CPP functions they call, the class pointer store, the object base, pool and exception, the
 * struct array and the two attributes. Written from those callers; each function hands on to the
 * runtime stand-in in Il2CppHost.cs.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common;
using Il2CppInterop.Common.XrefScans;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Runtime
{
    public static unsafe class IL2CPP
    {
        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className)
        {
            return Il2CppHost.Find(assemblyName, namespaze, className)?.Pointer ?? IntPtr.Zero;
        }

        public static void il2cpp_runtime_class_init(IntPtr klass) => NativeClass.FromPointer(klass).Initialize();

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) => NativeClass.FromPointer(clazz).FieldByName(fieldName);

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) => NativeClass.FromPointer(clazz).MethodByToken(token);

        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            return Il2CppHost.Invoke(method, obj, param, ref exc);
        }

        public static IntPtr ManagedStringToIl2Cpp(string str) => Il2CppHost.NewString(str);

        public static string Il2CppStringToManaged(IntPtr il2CppString) => Il2CppHost.ReadString(il2CppString);

        /// <summary>Copies the static slot into the memory that value points at.</summary>
        public static void il2cpp_field_static_get_value(IntPtr field, void* value) => *(IntPtr*)value = *(IntPtr*)field;

        /// <summary>Stores the object pointer it is given in the static slot.</summary>
        public static void il2cpp_field_static_set_value(IntPtr field, void* value) => *(IntPtr*)field = (IntPtr)value;

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
        {
            return obj?.Pointer ?? throw new NullReferenceException();
        }

        public static IntPtr il2cpp_object_new(IntPtr klass) => Il2CppHost.New(NativeClass.FromPointer(klass));

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => Il2CppHost.Data(obj);
    }

    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        // The first read runs T's static constructor, which resolves the native class.
        static Il2CppClassPointerStore() => RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
    }

    /// <summary>A native exception come back through exc, thrown as a managed one.</summary>
    public sealed class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception)
            : base($"{Il2CppHost.ClassOf(exception).Namespace}.{Il2CppHost.ClassOf(exception).Name}: {Il2CppHost.State<string>(exception)}")
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero) throw new Il2CppException(returnedException);
        }
    }
}

namespace Il2CppInterop.Runtime.Runtime
{
    public static class Il2CppObjectPool
    {
        public static T Get<T>(IntPtr ptr) where T : Il2CppObjectBase => (T)Activator.CreateInstance(typeof(T), ptr);
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer) => Pointer = pointer;

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public sealed class Il2CppStructArray<T> : Il2CppObjectBase where T : unmanaged
    {
        public Il2CppStructArray(IntPtr pointer) : base(pointer)
        {
        }

        public Il2CppStructArray(T[] values) : base(Il2CppHost.NewArray<T>(Il2CppHost.ArrayClass, values))
        {
        }

        public static implicit operator Il2CppStructArray<T>(T[] values) => values == null ? null : new Il2CppStructArray<T>(values);

        public T[] ToArray() => Il2CppHost.ReadArray<T>(Pointer).ToArray();
    }
}

namespace Il2CppInterop.Runtime.Attributes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count) => Count = count;

        public int Count { get; }
    }
}

namespace Il2CppInterop.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart;
        public int RefRangeEnd;
        public int XrefRangeStart;
        public int XrefRangeEnd;
        public long MetadataInitTokenRva;
        public long MetadataInitFlagRva;
    }
}

/*
 * Stand-in for the game's IL2CPP runtime, the host that the wrappers call into; it is not rebuilt,
 * only made to work. It keeps the native classes by assembly, namespace and name, each with its
 * static fields by name, its methods by token and its class initializer, and it lays out native
 * objects in unmanaged memory: a header of two pointers (the class, and a handle to the managed
 * state a native class keeps, if any), then the data. A box holds the value's bytes there, a
 * string or an array its length and then its elements. A native method that throws gives back a
 * native exception object named after the exception's type instead.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Il2CppInterop.Common.XrefScans;

namespace Il2CppInterop.Common
{
    public unsafe delegate IntPtr NativeMethod(IntPtr instance, void** args);

    public static unsafe class Il2CppHost
    {
        private const int Header = 2 * 8;

        private static readonly ConcurrentDictionary<(string, string, string), NativeClass> Classes = new();

        public static readonly NativeClass StringClass = Define("mscorlib.dll", "System", "String");
        public static readonly NativeClass ArrayClass = Define("mscorlib.dll", "System", "Array");
        public static readonly NativeClass Int32Class = Define("mscorlib.dll", "System", "Int32");
        public static readonly NativeClass BooleanClass = Define("mscorlib.dll", "System", "Boolean");
        public static readonly NativeClass TypeClass = Define("mscorlib.dll", "System", "Type");
        public static readonly NativeClass ResourceManagerClass = Define("mscorlib.dll", "System.Resources", "ResourceManager");

        static Il2CppHost()
        {
            // ECParameters is a value of four pointers: Curve (a string naming the curve), Q.X,
            // Q.Y and D (byte arrays).
            Define("System.Core.dll", "System.Security.Cryptography", "ECParameters", 4 * 8);
            CngAssembly.Load();
        }

        public static NativeClass Define(string assembly, string ns, string name, int size = 0)
        {
            return Classes.GetOrAdd((assembly, ns, name), _ => new NativeClass(ns, name, size));
        }

        public static NativeClass Find(string assembly, string ns, string name)
        {
            return Classes.TryGetValue((assembly, ns, name), out var klass) ? klass : null;
        }

        public static IntPtr New(NativeClass klass, object state = null, int size = -1)
        {
            var obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(Header + (size < 0 ? klass.Size : size)));
            ((IntPtr*)obj)[0] = klass.Pointer;
            SetState(obj, state);
            return obj;
        }

        public static NativeClass ClassOf(IntPtr obj) => NativeClass.FromPointer(((IntPtr*)obj)[0]);

        public static IntPtr Data(IntPtr obj) => obj + Header;

        public static T State<T>(IntPtr obj)
        {
            var handle = ((IntPtr*)obj)[1];
            return handle == IntPtr.Zero ? default : (T)GCHandle.FromIntPtr(handle).Target;
        }

        public static void SetState(IntPtr obj, object state)
        {
            ((IntPtr*)obj)[1] = state == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(state));
        }

        public static IntPtr Box<T>(NativeClass klass, T value) where T : unmanaged
        {
            var obj = New(klass, null, sizeof(T));
            *(T*)Data(obj) = value;
            return obj;
        }

        public static IntPtr NewString(string value)
        {
            return value == null ? IntPtr.Zero : NewArray<char>(StringClass, value);
        }

        public static string ReadString(IntPtr obj)
        {
            return obj == IntPtr.Zero ? null : new string(ReadArray<char>(obj));
        }

        public static IntPtr NewArray<T>(NativeClass klass, ReadOnlySpan<T> values) where T : unmanaged
        {
            var obj = New(klass, null, 8 + values.Length * sizeof(T));
            *(long*)Data(obj) = values.Length;
            values.CopyTo(new Span<T>((void*)(Data(obj) + 8), values.Length));
            return obj;
        }

        public static ReadOnlySpan<T> ReadArray<T>(IntPtr array) where T : unmanaged
        {
            return new ReadOnlySpan<T>((void*)(Data(array) + 8), (int)*(long*)Data(array));
        }

        public static IntPtr NewBytes(byte[] bytes) => NewArray<byte>(ArrayClass, bytes);

        public static byte[] ReadBytes(IntPtr obj) => obj == IntPtr.Zero ? null : ReadArray<byte>(obj).ToArray();

        public static IntPtr Invoke(IntPtr method, IntPtr instance, void** args, ref IntPtr exc)
        {
            try
            {
                return ((NativeMethod)GCHandle.FromIntPtr(method).Target)(instance, args);
            }
            catch (Exception e)
            {
                // Internal exception types are reported under their first public base type.
                var type = e.GetType();
                while (!type.IsPublic) type = type.BaseType;
                exc = New(Define("mscorlib.dll", type.Namespace, type.Name), e.Message);
                return IntPtr.Zero;
            }
        }
    }
}

namespace Il2CppInterop.Common.XrefScans
{
    /// <summary>
    /// A class of the host runtime: what the wrappers' look-ups of fields by name and of methods by
    /// token resolve against. Field handles point at the static slot itself.
    /// </summary>
    public sealed unsafe class NativeClass
    {
        private readonly Dictionary<string, IntPtr> fields = new();
        private readonly Dictionary<int, IntPtr> methods = new();
        private bool initialized;

        public NativeClass(string ns, string name, int size)
        {
            Namespace = ns;
            Name = name;
            Size = size;
            Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
        }

        public string Namespace { get; }
        public string Name { get; }
        public int Size { get; }
        public IntPtr Pointer { get; }
        public Action Initializer { get; set; }

        public static NativeClass FromPointer(IntPtr pointer) => (NativeClass)GCHandle.FromIntPtr(pointer).Target;

        public void Method(int token, NativeMethod method) => methods[token] = GCHandle.ToIntPtr(GCHandle.Alloc(method));

        public IntPtr MethodByToken(int token) => methods.TryGetValue(token, out var method) ? method : IntPtr.Zero;

        public IntPtr Field(string name)
        {
            if (!fields.TryGetValue(name, out var slot))
                fields[name] = slot = (IntPtr)NativeMemory.AllocZeroed((nuint)sizeof(IntPtr));
            return slot;
        }

        public ref IntPtr Static(string name) => ref *(IntPtr*)Field(name);

        public IntPtr FieldByName(string name) => fields.TryGetValue(name, out var slot) ? slot : IntPtr.Zero;

        public void Initialize()
        {
            lock (this)
            {
                if (initialized) return;
                initialized = true;
                Initializer?.Invoke();
            }
        }
    }
}

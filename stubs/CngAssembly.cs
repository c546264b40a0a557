/*
 * Stand-in for the native classes that the game's IL2CPP runtime holds for
 * System.Security.Cryptography.Cng.dll: CngKeyBlobFormat, CngKey, ECDsaCng, System.SR and the
 * FxResources marker, registered under the names and tokens that the wrappers resolve. They do
 * the real work by handing on to .NET's System.Security.Cryptography and
 * System.Resources.ResourceManager; .NET keeps the Cng strings in the resources of its
 * System.Security.Cryptography assembly.
 */
using System;
using System.Buffers.Binary;
using System.Security.Cryptography;
using Il2CppInterop.Common.XrefScans;

namespace Il2CppInterop.Common
{
    internal static unsafe class CngAssembly
    {
        private const string Assembly = "System.Security.Cryptography.Cng.dll";
        private const string EccPrivate = "ECCPRIVATEBLOB";
        private const string EccPublic = "ECCPUBLICBLOB";
        private const uint EcsMagic = 0x534345;
        private static readonly ECCurve[] Curves = { ECCurve.NamedCurves.nistP256, ECCurve.NamedCurves.nistP384, ECCurve.NamedCurves.nistP521 };
        private static readonly int[] KeyLengths = { 32, 48, 66 };

        public static void Load()
        {
            var format = Il2CppHost.Define(Assembly, "System.Security.Cryptography", "CngKeyBlobFormat");
            IntPtr eccPrivateBlob = IntPtr.Zero, eccPublicBlob = IntPtr.Zero;
            format.Initializer = () =>
            {
                eccPrivateBlob = Il2CppHost.New(format, EccPrivate);
                eccPublicBlob = Il2CppHost.New(format, EccPublic);
            };
            format.Method(100663303, (self, args) => eccPrivateBlob);
            format.Method(100663304, (self, args) => eccPublicBlob);

            var key = Il2CppHost.Define(Assembly, "System.Security.Cryptography", "CngKey");
            key.Method(100663302, (self, args) => Il2CppHost.New(key, Import((IntPtr)args[0], (IntPtr)args[1])));

            var signer = Il2CppHost.Define(Assembly, "System.Security.Cryptography", "ECDsaCng");
            signer.Method(100663305, (self, args) =>
            {
                var cngKey = (IntPtr)args[0];
                if (cngKey == IntPtr.Zero) throw new ArgumentNullException("key");
                Il2CppHost.SetState(self, Il2CppHost.State<ECDsa>(cngKey));
                return IntPtr.Zero;
            });
            signer.Method(100663306, (self, args) => Il2CppHost.Box(Il2CppHost.Int32Class, Il2CppHost.State<ECDsa>(self).KeySize));
            signer.Method(100663310, (self, args) =>
            {
                // The signer takes a key of its own, so the CngKey it was made over is left as it is.
                Il2CppHost.SetState(self, ECDsa.Create(ReadParameters((IntPtr*)args[0])));
                return IntPtr.Zero;
            });
            signer.Method(100663311, (self, args) =>
            {
                var hash = Il2CppHost.ReadBytes((IntPtr)args[0]) ?? throw new ArgumentNullException("hash");
                return Il2CppHost.NewBytes(Il2CppHost.State<ECDsa>(self).SignHash(hash));
            });
            signer.Method(100663312, (self, args) =>
            {
                var valid = Il2CppHost.State<ECDsa>(self).VerifyHash(Il2CppHost.ReadBytes((IntPtr)args[0]), Il2CppHost.ReadBytes((IntPtr)args[1]));
                return Il2CppHost.Box(Il2CppHost.BooleanClass, valid);
            });

            Il2CppHost.Define(Assembly, "FxResources.System.Security.Cryptography.Cng", "SR");
            var sr = Il2CppHost.Define(Assembly, "System", "SR");
            sr.Field("s_resourceManager");
            sr.Field("<ResourceType>k__BackingField");
            sr.Initializer = () =>
            {
                // The marker's Type is served by .NET's own resource marker of the same strings.
                var served = typeof(ECDsa).Assembly.GetType("FxResources.System.Security.Cryptography.SR");
                sr.Static("<ResourceType>k__BackingField") = Il2CppHost.New(Il2CppHost.TypeClass, served);
            };
            NativeMethod getResourceManager = (self, args) =>
            {
                ref var manager = ref sr.Static("s_resourceManager");
                if (manager == IntPtr.Zero)
                {
                    var type = Il2CppHost.State<Type>(sr.Static("<ResourceType>k__BackingField"));
                    manager = Il2CppHost.New(Il2CppHost.ResourceManagerClass, new System.Resources.ResourceManager(type));
                }
                return manager;
            };
            NativeMethod getResourceString = (self, args) =>
            {
                var manager = Il2CppHost.State<System.Resources.ResourceManager>(getResourceManager(IntPtr.Zero, null));
                var value = manager.GetString(Il2CppHost.ReadString((IntPtr)args[0]));
                return value == null ? (IntPtr)args[1] : Il2CppHost.NewString(value);
            };
            sr.Method(100663297, getResourceManager);
            sr.Method(100663298, getResourceString);
            sr.Method(100663299, (self, args) => sr.Static("<ResourceType>k__BackingField"));
            sr.Method(100663300, (self, args) =>
            {
                var arguments = stackalloc IntPtr[2];
                arguments[0] = Il2CppHost.NewString("PlatformNotSupported_CryptographyCng");
                return getResourceString(IntPtr.Zero, (void**)arguments);
            });
        }

        /// <summary>
        /// Reads an ECC key blob: magic and key length (4 bytes each, little-endian), then X and Y
        /// and, for a private blob, D, each of that length.
        /// </summary>
        private static ECDsa Import(IntPtr keyBlob, IntPtr format)
        {
            var blob = Il2CppHost.ReadBytes(keyBlob) ?? throw new ArgumentNullException("keyBlob");
            if (format == IntPtr.Zero) throw new ArgumentNullException("format");
            if (blob.Length < 8) throw new CryptographicException("The key blob is too short.");
            var isPrivate = Il2CppHost.State<string>(format) == EccPrivate;
            // An ECDSA magic is "ECS" and a digit from 1 to 6: public then private for P-256, P-384 and P-521.
            var magic = BinaryPrimitives.ReadUInt32LittleEndian(blob);
            var index = (int)(magic >> 24) - '1';
            if ((magic & 0xFFFFFF) != EcsMagic || index < 0 || index >= 2 * Curves.Length) throw new CryptographicException("The key blob's magic is not an ECDSA magic.");
            if ((index % 2 == 1) != isPrivate) throw new CryptographicException("The key blob does not match its format.");
            var length = KeyLengths[index / 2];
            if (BinaryPrimitives.ReadInt32LittleEndian(blob.AsSpan(4)) != length || blob.Length != 8 + length * (isPrivate ? 3 : 2))
                throw new CryptographicException("The key blob's length does not fit its key.");
            return ECDsa.Create(new ECParameters
            {
                Curve = Curves[index / 2],
                Q = new ECPoint { X = blob[8..(8 + length)], Y = blob[(8 + length)..(8 + 2 * length)] },
                D = isPrivate ? blob[(8 + 2 * length)..] : null,
            });
        }

        private static ECParameters ReadParameters(IntPtr* value)
        {
            return new ECParameters
            {
                Curve = ECCurve.CreateFromOid(new Oid(Il2CppHost.ReadString(value[0]))),
                Q = new ECPoint { X = Il2CppHost.ReadBytes(value[1]), Y = Il2CppHost.ReadBytes(value[2]) },
                D = Il2CppHost.ReadBytes(value[3]),
            };
        }
    }
}

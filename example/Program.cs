// Signs the SHA-256 of the text given on the command line through the Cng wrappers, the way a mod
// would call them: keys are imported from ECC key blobs, then swapped by ImportParameters.
using System;
using System.Linq;
using System.Text;
using Il2CppSystem.Security.Cryptography;
using Net = System.Security.Cryptography;

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <text>");
    return 1;
}

var hash = Net.SHA256.HashData(Encoding.UTF8.GetBytes(string.Join(" ", args)));
var p256 = Net.ECDsa.Create(Net.ECCurve.NamedCurves.nistP256).ExportParameters(true);
// An ECC key blob: magic ("ECS2" private, "ECS1" public P-256), key length, X, Y and D.
byte[] Blob(uint magic, bool withD) => BitConverter.GetBytes(magic).Concat(BitConverter.GetBytes(32)).Concat(p256.Q.X).Concat(p256.Q.Y).Concat(withD ? p256.D : new byte[0]).ToArray();
var signer = new ECDsaCng(CngKey.Import(Blob(0x32534345, true), CngKeyBlobFormat.EccPrivateBlob));
var verifier = new ECDsaCng(CngKey.Import(Blob(0x31534345, false), CngKeyBlobFormat.EccPublicBlob));
Console.WriteLine($"KeySize: private {signer.KeySize}, public {verifier.KeySize}");

var signature = signer.SignHash(hash);
Console.WriteLine($"Signature: {Convert.ToHexString(signature.ToArray())}");
Console.WriteLine($"Public key verifies it: {verifier.VerifyHash(hash, signature)}");
var changed = (byte[])hash.Clone();
changed[0] ^= 1;
Console.WriteLine($"Public key verifies it for a changed hash: {verifier.VerifyHash(changed, signature)}");

var p384 = Net.ECDsa.Create(Net.ECCurve.NamedCurves.nistP384).ExportParameters(true);
signer.ImportParameters(new ECParameters { Curve = new ECCurve { Oid = p384.Curve.Oid.Value }, Q = new ECPoint { X = p384.Q.X, Y = p384.Q.Y }, D = p384.D });
Console.WriteLine($"After ImportParameters of a P-384 key: KeySize {signer.KeySize}, signs and verifies: {signer.VerifyHash(hash, signer.SignHash(hash))}");

Console.WriteLine($"SR.PlatformNotSupported_CryptographyCng: {Il2CppSystem.SR.PlatformNotSupported_CryptographyCng}");
return 0;

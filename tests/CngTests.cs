using System;
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppSystem.Security.Cryptography;
using Xunit;
using Net = System.Security.Cryptography;

public class CngTests
{
    /// <summary>
    /// A 32-byte SHA-256 digest, shared by every test as the value to sign.
    /// </summary>
    private static readonly byte[] Hash = Net.SHA256.HashData(new byte[] { 1, 2, 3 });

    /// <summary>An ECC key blob of the key: magic, key length, X, Y and (private only) D.</summary>
    private static byte[] Blob(Net.ECParameters p, uint magic) =>
        BitConverter.GetBytes(magic).Concat(BitConverter.GetBytes(p.Q.X.Length)).Concat(p.Q.X).Concat(p.Q.Y).Concat(p.D ?? Array.Empty<byte>()).ToArray();

    /// <summary>
    /// Each call makes a new random key, so no two tests share key material.
    /// </summary>
    private static Net.ECParameters Fresh(Net.ECCurve curve, bool withPrivate = true) => Net.ECDsa.Create(curve).ExportParameters(withPrivate);

    private static CngKey PrivateP256(out Net.ECParameters p)
    {
        p = Fresh(Net.ECCurve.NamedCurves.nistP256);
        return CngKey.Import(Blob(p, 0x32534345), CngKeyBlobFormat.EccPrivateBlob);
    }

    [Fact]
    public void BlobFormatsAreTwoDistinctObjects()
    {
        // The format objects are made once by the class initializer, so each read returns the same
        // pointer; had it not run, both would be zero and the next assert would fail.
        Assert.Equal(CngKeyBlobFormat.EccPrivateBlob.Pointer, CngKeyBlobFormat.EccPrivateBlob.Pointer);
        Assert.NotEqual(CngKeyBlobFormat.EccPrivateBlob.Pointer, CngKeyBlobFormat.EccPublicBlob.Pointer);
    }

    [Fact]
    public void ImportsAPrivateBlobAsAKeyThatSigns()
    {
        var signer = new ECDsaCng(PrivateP256(out var p));
        Assert.Equal(256, signer.KeySize);
        Assert.True(Net.ECDsa.Create(p).VerifyHash(Hash, signer.SignHash(Hash).ToArray()));
    }

    [Fact]
    public void BadBlobsAreManagedExceptions()
    {
        var p = Fresh(Net.ECCurve.NamedCurves.nistP384);
        // Magic "ECS4" gives index 3: odd, so private, and curve P-384 with 48-byte fields; the
        // blob is 8 + 3 × 48 = 152 bytes.
        var good = Blob(p, 0x34534345);
        Assert.Contains("ArgumentNullException", Assert.Throws<Il2CppException>(() => CngKey.Import(null, CngKeyBlobFormat.EccPrivateBlob)).Message);
        Assert.Throws<Il2CppException>(() => CngKey.Import(good, null));
        // Index 3 is a private magic but the format is public, so Import rejects the pair before
        // looking at lengths.
        var mismatch = Assert.Throws<Il2CppException>(() => CngKey.Import(good, CngKeyBlobFormat.EccPublicBlob));
        Assert.StartsWith("System.Security.Cryptography.CryptographicException: The key blob does not match", mismatch.Message);
        // With no D this is a public P-384 blob ("ECS3", index 2, even) offered under the private
        // format.
        Assert.Throws<Il2CppException>(() => CngKey.Import(Blob(Fresh(Net.ECCurve.NamedCurves.nistP384, false), 0x33534345), CngKeyBlobFormat.EccPrivateBlob));
        // "ECS7" gives index 6, which equals 2 × Curves.Length and so falls outside the range.
        Assert.Contains("magic", Assert.Throws<Il2CppException>(() => CngKey.Import(Blob(p, 0x37534345), CngKeyBlobFormat.EccPrivateBlob)).Message);
        // 151 bytes where 152 are needed.
        Assert.Contains("length", Assert.Throws<Il2CppException>(() => CngKey.Import(good[..^1], CngKeyBlobFormat.EccPrivateBlob)).Message);
        // A P-256 private magic over P-384 data: the key length field reads 48, not 32.
        Assert.Contains("length", Assert.Throws<Il2CppException>(() => CngKey.Import(Blob(p, 0x32534345), CngKeyBlobFormat.EccPrivateBlob)).Message);
        // Fewer than 8 bytes leaves no room for the magic and the key length.
        Assert.Throws<Il2CppException>(() => CngKey.Import(new byte[4], CngKeyBlobFormat.EccPrivateBlob));
    }

    [Fact]
    public void VerifiesOnlyTheHashAndSignatureThatWereSigned()
    {
        var signer = new ECDsaCng(PrivateP256(out _));
        var signature = signer.SignHash(Hash).ToArray();
        Assert.True(signer.VerifyHash(Hash, signature));
        var changedHash = (byte[])Hash.Clone();
        changedHash[0] ^= 1;
        Assert.False(signer.VerifyHash(changedHash, signature));
        signature[^1] ^= 1;
        Assert.False(signer.VerifyHash(Hash, signature));
    }

    [Fact]
    public void PublicKeyVerifiesItsPrivateTwinButCannotSign()
    {
        var p = Fresh(Net.ECCurve.NamedCurves.nistP521);
        var signer = new ECDsaCng(CngKey.Import(Blob(p, 0x36534345), CngKeyBlobFormat.EccPrivateBlob));
        p.D = null;
        var verifier = new ECDsaCng(CngKey.Import(Blob(p, 0x35534345), CngKeyBlobFormat.EccPublicBlob));
        // P-521 reports 521 although its blob fields are 66 bytes long.
        Assert.Equal(521, verifier.KeySize);
        Assert.True(verifier.VerifyHash(Hash, signer.SignHash(Hash)));
        // The key was imported without D, so .NET's SignHash fails and the failure comes back as
        // an Il2CppException.
        Assert.Throws<Il2CppException>(() => verifier.SignHash(Hash));
    }

    [Fact]
    public void ImportParametersSwitchesTheSignerToAnotherKey()
    {
        var signer = new ECDsaCng(PrivateP256(out _));
        var before = signer.SignHash(Hash).ToArray();
        var p = Fresh(Net.ECCurve.NamedCurves.nistP384);
        signer.ImportParameters(new ECParameters { Curve = new ECCurve { Oid = p.Curve.Oid.Value }, Q = new ECPoint { X = p.Q.X, Y = p.Q.Y }, D = p.D });
        Assert.Equal(384, signer.KeySize);
        Assert.True(Net.ECDsa.Create(p).VerifyHash(Hash, signer.SignHash(Hash).ToArray()));
        // The signature from the old P-256 key does not verify under the swapped-in P-384 key.
        Assert.False(signer.VerifyHash(Hash, before));
    }

    [Fact]
    public void SignerErrorsAreManagedExceptions()
    {
        Assert.Contains("key", Assert.Throws<Il2CppException>(() => new ECDsaCng((CngKey)null)).Message);
        var signer = new ECDsaCng(PrivateP256(out var p));
        Assert.Throws<NullReferenceException>(() => signer.ImportParameters(null));
        // P-256 coordinates with a P-384 curve and no D do not fit together, so building the key
        // throws inside the native method.
        Assert.Throws<Il2CppException>(() => signer.ImportParameters(new ECParameters { Curve = new ECCurve { Oid = "nistP384" }, Q = new ECPoint { X = p.Q.X, Y = p.Q.Y } }));
        Assert.Throws<Il2CppException>(() => signer.SignHash(null));
        Assert.Throws<Il2CppException>(() => signer.VerifyHash(null, new byte[64]));
    }
}

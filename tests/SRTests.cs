using System.Security.Cryptography;
using Il2CppInterop.Runtime;
using Xunit;
using SR = Il2CppSystem.SR;

public class SRTests
{
    [Fact]
    public void ResourceStringsComeFromTheCngResources()
    {
        // The base name is the marker type that the SR initializer stores as the resource type.
        var resources = new System.Resources.ResourceManager("FxResources.System.Security.Cryptography.SR", typeof(ECDsa).Assembly);
        Assert.Equal(resources.GetString("PlatformNotSupported_CryptographyCng"), SR.PlatformNotSupported_CryptographyCng);
        Assert.Equal(SR.PlatformNotSupported_CryptographyCng, SR.GetResourceString("PlatformNotSupported_CryptographyCng", "fallback"));
        // A missing key makes GetString return null, so the fallback argument comes back
        // unchanged.
        Assert.Equal("fallback", SR.GetResourceString("NoSuchResourceKey", "fallback"));
    }

    [Fact]
    public void ResourceManagerAndResourceTypeUseTheirStaticSlots()
    {
        var manager = SR.ResourceManager;
        Assert.Equal(manager.Pointer, SR.s_resourceManager.Pointer);
        Assert.Equal(manager.Pointer, SR.ResourceManager.Pointer);
        // Clearing the slot makes the next ResourceManager read build a new manager and store it
        // there.
        SR.s_resourceManager = null;
        Assert.Null(SR.s_resourceManager);
        var created = SR.ResourceManager;
        Assert.NotEqual(manager.Pointer, created.Pointer);
        Assert.Equal(created.Pointer, SR.s_resourceManager.Pointer);

        var type = SR.ResourceType;
        Assert.Equal(type.Pointer, SR._ResourceType_k__BackingField.Pointer);
        try
        {
            // ResourceType just returns the slot and rebuilds nothing, so the slot is restored
            // afterwards for the other reads that depend on it.
            SR._ResourceType_k__BackingField = null;
            Assert.Null(SR.ResourceType);
        }
        finally
        {
            SR._ResourceType_k__BackingField = type;
        }
        Assert.Equal(type.Pointer, SR.ResourceType.Pointer);
    }

    [Fact]
    public void MarkerClassResolvesOnFirstRead()
    {
        // The first read runs the marker's static constructor, which resolves the class that
        // CngAssembly.Load defined.
        Assert.NotEqual(System.IntPtr.Zero, Il2CppClassPointerStore<FxResources.System.Security.Cryptography.Cng.SR>.NativeClassPtr);
    }
}

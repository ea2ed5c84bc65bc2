/*
 * Exposes one ProducerSkinManagerImpl, created on the first read of Instance and reused on every
 * later read.
 */
namespace NorvoFen.ExtendedControls.Core.SkinningConfiguration;

public static class ProducerSkinManager
{
    public static ProducerSkinManagerImpl Instance => coreInstance ??= new ProducerSkinManagerImpl();

    private static ProducerSkinManagerImpl coreInstance;
}

// The shared CmsTypeDetector.cs (compiled from 002) opens this namespace, which holds nothing it uses here.
namespace MireTix.Helper
{
}

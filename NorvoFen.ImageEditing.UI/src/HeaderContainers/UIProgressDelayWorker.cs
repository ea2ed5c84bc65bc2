/*
 * Defines a separate parameterless void callback type, which cannot be used directly in place of
 * the finished delegate.
 */
namespace NorvoFen.ImageEditing.UI.HeaderContainers {
  public delegate void UIProgressDelayWorkerInBackgroundThreadDelegate();
}

/*
 * Abstract base with only a protected parameterless constructor, for subclassing.
 */
namespace NorvoFen.Main.Code.App
{
  public abstract class BaseUpgradeConverter
  {
    protected BaseUpgradeConverter()
    {
    }
  }
}

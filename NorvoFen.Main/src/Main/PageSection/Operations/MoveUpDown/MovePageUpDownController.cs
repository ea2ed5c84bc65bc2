// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.Main.PageSection.Operations.MoveUpDown
{
  // intern sealed class 
  internal sealed class MovePageUpDownController
  {
    public MovePageUpDownController()
    {

    }
  }
}

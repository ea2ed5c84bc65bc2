#region Using

using System;

#endregion

namespace NorvoFen.Main.Annotations
{
  [Flags]
  public enum ImplicitUseKindFlags
  {
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    Access = 1,
    Assign = 2,
    InstantiatedWithFixedConstructorSignature = 4,
    InstantiatedNoFixedConstructorSignature = 8
  }

  /// <summary>
  /// Specify what is considered to be used implicitly when marked
  /// with <see cref="ImplicitUseAttribute"/> or <see cref="ImplicitUseAttribute"/>.
  /// </summary>
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    Default = Itself,
    Itself = 1,
    Members = 2,
    WithMembers = Itself | Members
  }
}

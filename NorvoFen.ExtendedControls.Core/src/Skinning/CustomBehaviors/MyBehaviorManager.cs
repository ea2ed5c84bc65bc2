/*
 * Behavior manager subclass whose constructors only pass through to the base, with or without a
 * component container.
 */
using System.ComponentModel;
using DevExpress.Utils.Behaviors;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBehaviors
{
    public sealed class MyBehaviorManager : BehaviorManager
    {
        public MyBehaviorManager()
        {

        }

        public MyBehaviorManager(IContainer container)
            : base(container)
        {

        }
    }
}

using System;
using System.Diagnostics;
using SolsaRel.Specialized.TabArticle.TopSelection.Configuration;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendBase;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendViewInfos;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendInfos
{
   [DebuggerDisplay("Layout index = {Index}")]
   internal sealed class BackendTabItemWrapper
   {
      public BackendTabItemWrapper()
      {
         this.Unique = Guid.NewGuid().ToString();
      }

      /// <summary>
      /// Eigenschaft Unique mit Get
      /// </summary>
      public string Unique { get; private set; }

      /// <summary>
      /// Eigenschaft UnderlyingInfo mit Get und Set
      /// Underlying Info des Viewmodels
      /// </summary>
      public BaseTabItemInfo UnderlyingInfo { get; set; }

      /// <summary>
      /// Eigenschaft Index mit Get und Set
      /// </summary>
      public int Index { get; set; }

      /// <summary>
      /// Eigenschaft Tag mit Get und Set
      /// Tag für das Viewmodel (also vom Client übergeben)
      /// </summary>
      public object Tag { get; set; }

      #region UI Eigenschaften

      /// <summary>
      /// Eigenschaft State mit Get und Set
      /// Aktuelle State (hover usw.) des Items
      /// </summary>
      public ItemState State { get; set; }

      /// <summary>
      /// Eigenschaft DragState mit Get und Set
      /// Drag-and-Drop-Status des Items
      /// </summary>
      public DragState DragState { get; set; }

      #endregion
   }
}

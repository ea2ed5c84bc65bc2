/*
 * Runs a caller-supplied action as a queueable background operation item and lets that action poll
 * for cooperative cancellation. The action is assigned through ActionToPerform and invoked by Run
 * with a Cancelable whose callback reports ForcedByUser once NotifyWantCancel has raised the flag,
 * and CanContinue before that. Each instance draws its own Guid, so its content ID differs from
 * every other instance, and several items may sit in the queue together.
 */
using System;

using EltaTor.Common.IO;

using NorvoFen.Main.BuildPublish.Central.BackgroundImplementations.Base;

namespace NorvoFen.Main.BuildPublish.Central.BackgroundImplementations
    {
    /// <summary>
    ///     This item performs a generic operation.
    /// </summary>
    internal class PerformGenericOperationItem : CommonOperationItemBase
        {
        /// <summary>
        /// Written by NotifyWantCancel, possibly from a background thread, and read by the callback
        /// created in Run; nothing in this class resets it, so once true it stays true for the
        /// instance.
        /// </summary>
        private bool _wantCancel;
        private readonly string _genericReason;

        /// <summary>
        ///     Constructor for PerformGenericOperationItem
        /// </summary>
        /// <param name="reason">reason that this item has been created</param>
        public PerformGenericOperationItem (string reason)
            {
            _genericReason = reason;
            }

        // May be invoked by a background thread
        protected override void NotifyWantCancel (string reason)
            {
            // The reason is kept publicly readable so the action or its caller can tell why the
            // run was asked to stop.
            CancelReason = reason;
            _wantCancel  = true;
            }

        protected override string GetUniqueContentID ()
            {
            // The per-instance Guid makes each content ID distinct, e.g. two items created back to
            // back yield two different IDs.
            return string.Format ("perform-generic-operation-{0}", _uniqueID);
            }

        /// <summary>
        /// Filled once by the field initializer when the instance is constructed.
        /// </summary>
        private readonly Guid _uniqueID = Guid.NewGuid ();

        /// <inheritdoc />
        public Action<Cancelable> ActionToPerform { private get; set; }

        /// <inheritdoc />
        protected override bool AllowDuplicatesInQueue
            {
            get
                {
                // Lets several items of this type be queued at the same time.
                return true;
                }
            }

        /// <inheritdoc />
        public override UIDelay AllowProgressUIDelayed
            {
            get
                {
                return UIDelay.Short;
                }
            }

        /// <inheritdoc />
        public override string Reason
            {
            get
                {
                // The constructor's reason is embedded verbatim; a null reason gives empty quotes,
                // because string concatenation treats null as empty.
                return "Generische Operation ('" + _genericReason + "').";
                }
            }

        /// <summary>
        ///     Reason of cooperative cancellation request
        /// </summary>
        public string CancelReason { get; private set; }

        /// <inheritdoc />
        protected override void Run ()
            {
            // Nothing runs if no action was assigned. The callback ignores its argument and reads
            // the flag on every query, so a cancel request that arrives while the action is
            // running is seen at its next check.
            ActionToPerform?.Invoke (new Cancelable (_ => _wantCancel ? CancelMode.ForcedByUser : CancelMode.CanContinue));
            }
        }
    }

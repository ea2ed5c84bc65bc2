// Stand-in for ZetaAsync: keeps order positions of a list strictly increasing, storing the
// items whose position changes, and runs a store in the mode the information asks for.
namespace ZetaAsync
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;

    public static class OrderPositionHelper
    {
        /// <summary>
        /// Walks the items in list order and gives each one that is not above its predecessor
        /// the next position (0,3,3,1 becomes 0,3,4,5). Returns whether any item was stored.
        /// </summary>
        public static bool EnsureOrderPositionsSet(IEnumerable items, OrderPositionStoreInformation information)
        {
            var changed = false;
            double? last = null;

            foreach (var item in items)
            {
                switch (item)
                {
                    case IOrderPosition p:
                        if (last.HasValue && p.OrderPosition <= last.Value)
                        {
                            p.OrderPosition = (int)Math.Floor(last.Value) + 1;
                            p.StoreOrderPosition(information);
                            changed = true;
                        }
                        last = p.OrderPosition;
                        break;

                    case IOrderPositionFloat f:
                        if (last.HasValue && f.OrderPosition <= last.Value)
                        {
                            f.OrderPosition = Math.Floor(last.Value) + 1;
                            f.StoreOrderPosition(information);
                            changed = true;
                        }
                        last = f.OrderPosition;
                        break;
                }
            }

            return changed;
        }

        /// <summary>
        /// Runs the store on this thread, on a pool thread or on the UI thread, as the mode says.
        /// A failing store is traced, not thrown: one position that could not be written must not
        /// break the list it belongs to.
        /// </summary>
        public static void SafeStoreOrderPosition(OrderPositionStoreInformation information, Action store)
        {
            void run()
            {
                try
                {
                    store();
                }
                catch (Exception x)
                {
                    Trace.TraceError($"Storing an order position failed: {x}");
                }
            }

            switch (information?.AsynchronousMode ?? AsynchronousMode.Synchronous)
            {
                case AsynchronousMode.Asynchronous:
                    ThreadPool.QueueUserWorkItem(_ => run());
                    break;

                case AsynchronousMode.AsynchronousOnMainThread:
                    var form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                    if (form != null && form.IsHandleCreated)
                    {
                        form.BeginInvoke(run);
                    }
                    else
                    {
                        run();
                    }
                    break;

                default:
                    run();
                    break;
            }
        }
    }
}

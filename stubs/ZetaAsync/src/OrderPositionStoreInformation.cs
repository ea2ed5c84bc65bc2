// Stand-in for ZetaAsync: what goes with one store of an order position. The context
// values are the caller's own objects (project, shop context, store flags, a
// post-execute callback), typed object here because this library does not know them.
namespace ZetaAsync
{
    public class OrderPositionStoreInformation
    {
        public AsynchronousMode AsynchronousMode { get; set; }

        public object StoreInformation { get; set; }

        public object PostExecuteCallback { get; set; }

        public object WebProject { get; set; }

        public object ShopContext { get; set; }

        public object Tag { get; set; }

        public object UserValue { get; set; }
    }
}

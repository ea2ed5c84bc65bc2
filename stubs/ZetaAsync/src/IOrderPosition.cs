// Stand-in for ZetaAsync: an item with a position in a list that it can store.
namespace ZetaAsync
{
    public interface IOrderPosition
    {
        int OrderPosition { get; set; }

        void StoreOrderPosition(OrderPositionStoreInformation information);
    }

    public interface IOrderPositionFloat
    {
        double OrderPosition { get; set; }

        void StoreOrderPosition(OrderPositionStoreInformation information);
    }
}

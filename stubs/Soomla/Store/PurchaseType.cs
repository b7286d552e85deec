// Stand-in for the store SDK (Soomla.Store): the base of the ways an item is priced. Nothing is bought here.
namespace Soomla.Store
{
    public abstract class PurchaseType
    {
    }
}

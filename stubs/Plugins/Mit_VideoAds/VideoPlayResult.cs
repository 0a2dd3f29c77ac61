// Stands in for the maker's video ads SDK (Mit_VideoAds): VideoPlayResult, how a shown video ended.
namespace Mit_VideoAds.Utils
{
    public enum VideoPlayResult
    {
        COMPLETED,
        INVALID_CACHE
    }
}

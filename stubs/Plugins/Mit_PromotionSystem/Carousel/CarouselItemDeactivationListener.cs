// Stands in for the maker's promotion SDK (Mit_PromotionSystem): the listener a carousel item tells when it is done being shown.
namespace Mit_PromotionSystem.Carousel
{
    public interface CarouselItemDeactivationListener
    {
        void OnItemDeactivated(CarouselItem item, bool advanceForward);
    }
}

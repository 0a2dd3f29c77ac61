// Stands in for the maker's promotion SDK (Mit_PromotionSystem): CarouselItem, one promo shown in turn by a Carousel.
namespace Mit_PromotionSystem.Carousel
{
    public abstract class CarouselItem
    {
        private CarouselItemDeactivationListener deactivationListener = null;

        protected CarouselItem(string itemId, int priority)
        {
            ItemId = itemId;
            Priority = priority;
        }

        public string ItemId { get; private set; }

        public int Priority { get; private set; }

        public void SetDeactivationListener(CarouselItemDeactivationListener listener)
        {
            deactivationListener = listener;
        }

        protected void OnDeactivated(bool advanceForward)
        {
            if (deactivationListener != null)
            {
                deactivationListener.OnItemDeactivated(this, advanceForward);
            }
        }

        public abstract void NotifyActivation(bool advanceForward);

        public abstract void ResetLogic();

        public abstract void PauseLogic();

        public abstract void ResumeLogic();

        public abstract void Update(float deltaTime);

        public abstract void DeactivateImmediately();

        public abstract void Dispose();
    }
}

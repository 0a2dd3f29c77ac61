// Stands in for the maker's promotion SDK (Mit_PromotionSystem): Carousel, which shows its items one at a time, highest priority first, moving on as each one deactivates.
using System.Collections.Generic;

namespace Mit_PromotionSystem.Carousel
{
    public class Carousel : CarouselItemDeactivationListener
    {
        private List<CarouselItem> items = new List<CarouselItem>();
        private int currentItemIndex = -1;

        public CarouselItem CurrentItem
        {
            get { return currentItemIndex >= 0 ? items[currentItemIndex] : null; }
        }

        public int CurrentItemIndex
        {
            get { return currentItemIndex; }
        }

        public List<CarouselItem> GetPresentableItems()
        {
            return new List<CarouselItem>(items);
        }

        // Items keep priority order (highest first); an item of the same priority goes after those already in.
        public void AddItem(CarouselItem item)
        {
            CarouselItem current = CurrentItem;
            int index = 0;
            while (index < items.Count && items[index].Priority >= item.Priority)
            {
                index++;
            }
            items.Insert(index, item);
            if (current != null)
            {
                currentItemIndex = items.IndexOf(current);
            }
        }

        public void RemoveItem(string itemId)
        {
            int index = items.FindIndex(item => item.ItemId == itemId);
            if (index < 0)
            {
                return;
            }

            CarouselItem removed = items[index];
            bool wasCurrent = index == currentItemIndex;
            items.RemoveAt(index);
            if (index < currentItemIndex)
            {
                currentItemIndex--;
            }

            if (wasCurrent)
            {
                currentItemIndex = -1;
                removed.DeactivateImmediately();
            }
            removed.Dispose();

            if (wasCurrent && items.Count > 0)
            {
                currentItemIndex = index % items.Count;
                items[currentItemIndex].NotifyActivation(true);
            }
        }

        // Starts showing the first item when nothing is shown yet.
        public void Refresh()
        {
            if (currentItemIndex < 0 && items.Count > 0)
            {
                currentItemIndex = 0;
                items[0].NotifyActivation(true);
            }
        }

        public void Reset()
        {
            foreach (CarouselItem item in items)
            {
                item.Dispose();
            }
            items.Clear();
            currentItemIndex = -1;
        }

        public void Update(float deltaTime)
        {
            CarouselItem current = CurrentItem;
            if (current != null)
            {
                current.Update(deltaTime);
            }
        }

        public void OnItemDeactivated(CarouselItem item, bool advanceForward)
        {
            if (item != CurrentItem)
            {
                return;
            }

            int count = items.Count;
            currentItemIndex = advanceForward ? (currentItemIndex + 1) % count : (currentItemIndex - 1 + count) % count;
            items[currentItemIndex].NotifyActivation(advanceForward);
        }
    }
}

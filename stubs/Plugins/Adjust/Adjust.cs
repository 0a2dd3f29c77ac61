// Stands in for the Adjust attribution SDK (com.adjust.sdk): Adjust, which tells where the install came from; a local install came from no campaign.
namespace com.adjust.sdk
{
    public class AdjustAttribution
    {
        public string trackerToken;
        public string trackerName;
        public string network;
        public string campaign;
        public string adgroup;
        public string creative;
    }

    public static class Adjust
    {
        private static readonly AdjustAttribution attribution = new AdjustAttribution { trackerToken = string.Empty, trackerName = "Organic", network = "Organic", campaign = string.Empty, adgroup = string.Empty, creative = string.Empty };

        public static AdjustAttribution getAttribution()
        {
            return attribution;
        }
    }
}

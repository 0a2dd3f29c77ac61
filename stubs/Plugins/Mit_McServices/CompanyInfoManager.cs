// Stands in for the maker's services SDK (Mit_McServices): CompanyInfoManager; with no browser to open, the privacy policy page is shown as a log line.
using UnityEngine;

namespace Mit_McServices.CompanyInfo
{
    public class CompanyInfoManager
    {
        private static CompanyInfoManager instance = new CompanyInfoManager();

        public static CompanyInfoManager Instance
        {
            get { return instance; }
        }

        public void DisplayPrivacyPolicy()
        {
            Debug.Log("Privacy policy page opened");
        }
    }
}

// Stands in for the maker's analytics SDK: AlertViewBindings, the native alert box; with no native view, the alert is shown as a log line and stays open until a click is dispatched.
using UnityEngine;

namespace com.miniclip.analytics
{
    public static class AlertViewBindings
    {
        public static void AlertBox(string title, string message, string cancelButtonTitle, string[] otherButtonTitles)
        {
            Debug.Log("Alert: " + title + " | " + message + " | [" + cancelButtonTitle + "] [" + string.Join("] [", otherButtonTitles) + "]");
        }
    }
}

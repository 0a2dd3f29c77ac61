// Stands in for the maker's analytics SDK: NativeDispatcher, which hands events from the native side to their registered handlers.
using System;
using System.Collections.Generic;

namespace com.miniclip.analytics
{
    public class NativeDispatcher
    {
        private static NativeDispatcher instance = new NativeDispatcher();

        private Dictionary<string, Action<string>> handlersByEvent = new Dictionary<string, Action<string>>();

        public static NativeDispatcher Instance
        {
            get { return instance; }
        }

        public void RegisterEvent(string eventName, Action<string> handler)
        {
            handlersByEvent[eventName] = handler;
        }

        public void RemoveEvent(string eventName)
        {
            handlersByEvent.Remove(eventName);
        }

        // The native side's entry: an alert's button click arrives as "alertButtonClicked" with the button's title.
        public void DispatchEvent(string eventName, string data)
        {
            Action<string> handler;
            if (handlersByEvent.TryGetValue(eventName, out handler))
            {
                handler(data);
            }
        }
    }
}

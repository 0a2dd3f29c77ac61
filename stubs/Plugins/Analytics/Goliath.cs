// Stands in for the maker's analytics SDK behind the game's SoccerGoliath: each event handed to it is written as one line to the log.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace AnalyticsSdk
{
    public class Goliath
    {
        private static Goliath instance = new Goliath();

        private bool stopped = false;
        private Dictionary<string, object> commonParameters = new Dictionary<string, object>();

        public static Goliath Instance
        {
            get { return instance; }
        }

        // Ends the analytics session: events handed to it afterwards are not written.
        public void Stop()
        {
            stopped = true;
        }

        // Added to every event posted after this call, e.g. the user id and payer status from a session state.
        public void SetCommonParameter(string key, object value)
        {
            commonParameters[key] = value;
        }

        public void PostEvent(string eventName, Dictionary<string, object> parameters)
        {
            if (stopped)
            {
                return;
            }

            StringBuilder line = new StringBuilder();
            line.Append("Goliath event ").Append(eventName);
            AppendParameters(line, commonParameters);
            if (parameters != null)
            {
                AppendParameters(line, parameters);
            }
            Debug.Log(line.ToString());
        }

        private static void AppendParameters(StringBuilder line, Dictionary<string, object> parameters)
        {
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                line.Append(' ').Append(parameter.Key).Append('=').Append(parameter.Value);
            }
        }
    }
}

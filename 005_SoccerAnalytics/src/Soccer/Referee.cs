using System;
using soccer;

namespace Soccer
{
    /// <summary>
    /// Replays the opponent's shot or save locally when the server asks this client to judge it;
    /// the verdict goes back through ServerConnection.SendRefereeResponse.
    /// </summary>
    public static class Referee
    {
        public static void OnRefereeRequest(referee_request data)
        {
            throw new NotImplementedException();
        }

        public static void OnrefereeGoalkeeperRequest(referee_request_goalkeeper data)
        {
            throw new NotImplementedException();
        }
    }
}

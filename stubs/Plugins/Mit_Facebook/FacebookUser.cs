// Stands in for the maker's Facebook SDK (Mit_Facebook): FacebookUser.
namespace Mit_Facebook.Utils
{
    public class FacebookUser
    {
        public FacebookUser(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }

        public string Name { get; private set; }
    }
}

// Stands in for the maker's services utilities SDK: Service, the services that ask an EnvironmentGetter for their environment.
public enum Service
{
    UnityAds,
    GDPR
}

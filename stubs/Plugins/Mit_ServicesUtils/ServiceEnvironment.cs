// Stands in for the maker's services utilities SDK: ServiceEnvironment.
public enum ServiceEnvironment
{
    PRODUCTION,
    Live
}

// Stands in for the maker's services utilities SDK: EnvironmentGetter, the game's source of each service's environment.
public interface EnvironmentGetter
{
    ServiceEnvironment GetEnvironment(Service service);
}

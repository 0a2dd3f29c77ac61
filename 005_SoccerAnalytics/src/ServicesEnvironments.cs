/*
 * Picks the backend environment for services by parsing the current build-configuration value as a
 * ServiceEnvironment name, with PRODUCTION when parsing fails; Awake publishes this component as
 * the shared Instance.
 */
using System;
using UnityEngine;

public class ServicesEnvironments : MonoBehaviour, EnvironmentGetter
{
    protected static ServicesEnvironments instance = null;

    public static ServicesEnvironments Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    public ServiceEnvironment GetEnvironment(Service service)
    {
        string env = BuildConfigurationHandling.ServicesData.GetCurrentValue();
        try
        {
            return (ServiceEnvironment)Enum.Parse(typeof(ServiceEnvironment), env);
        }
        catch (Exception)
        {
            return ServiceEnvironment.PRODUCTION;
        }
    }
}

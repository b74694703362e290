/*
 * Abstract base whose subclasses must implement IServiceProvider's lookup by type.
 */
using System;

namespace Statistica.Spotfire.Extensions
{
    public abstract class StatisticaEngineService : IServiceProvider
    {
        public abstract object GetService(Type serviceType);
    }
}

// Stand-in for MassTransit 5's Azure Service Bus transport (MassTransit.AzureServiceBus, not
// served; the served MassTransit 7 has no transport of this form): the bus factory, host and
// receive endpoint members that stat.exe's listen mode calls. No Azure Service Bus can be reached
// from here, so creating the bus refuses with NotSupportedException.
using System;

namespace MassTransit.AzureServiceBusTransport
{
    public interface IServiceBusHost
    {
        Uri Address { get; }
    }

    public interface IServiceBusHostConfigurator
    {
        TimeSpan OperationTimeout { set; }
    }

    public interface IServiceBusReceiveEndpointConfigurator : IReceiveEndpointConfigurator
    {
        int PrefetchCount { set; }
    }

    public interface IServiceBusBusFactoryConfigurator
    {
        IServiceBusHost Host(Uri serviceUri, Action<IServiceBusHostConfigurator> configure);

        void ReceiveEndpoint(IServiceBusHost host, string queueName, Action<IServiceBusReceiveEndpointConfigurator> configure);
    }
}

namespace MassTransit
{
    using MassTransit.AzureServiceBusTransport;

    public static class AzureBusFactoryConfiguratorExtensions
    {
        public static IBusControl CreateUsingAzureServiceBus(this IBusFactorySelector selector, Action<IServiceBusBusFactoryConfigurator> configure)
        {
            throw new NotSupportedException("No Azure Service Bus transport here: sb:// endpoints cannot be consumed");
        }
    }
}

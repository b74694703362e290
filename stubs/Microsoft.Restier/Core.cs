// Stands in for Restier's core (Microsoft.Restier.Core): the API base class, the model builder hook
// and the submit actions.
using System;
using System.Data.Entity;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OData.Edm;

namespace Microsoft.Restier.Core
{
    /// <summary>An API: its entity sets, operations and query filters, with its own services.</summary>
    public abstract class ApiBase : IDisposable
    {
        /// <summary>Adds the API's services (e.g. the query validation settings) to the route's container.</summary>
        protected virtual IServiceCollection ConfigureApi(IServiceCollection services)
        {
            return services;
        }

        internal IServiceCollection Configure(IServiceCollection services)
        {
            return ConfigureApi(services);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>Implemented by APIs over an Entity Framework context.</summary>
    public interface IDbContextApi
    {
        DbContext Context { get; }
    }
}

namespace Microsoft.Restier.Core.Model
{
    public class ModelContext
    {
        public ModelContext(IServiceProvider serviceProvider) { ServiceProvider = serviceProvider; }
        public IServiceProvider ServiceProvider { get; private set; }
    }

    public interface IModelBuilder
    {
        Task<IEdmModel> GetModelAsync(ModelContext context, CancellationToken cancellationToken);
    }
}

namespace Microsoft.Restier.Core.Submit
{
    public enum ChangeSetItemAction
    {
        Insert,
        Update,
        Remove
    }
}

namespace Microsoft.Restier.Providers.EntityFramework
{
    using Microsoft.Restier.Core;

    /// <summary>An API over the Entity Framework context TDbContext; its DbSets are the entity sets.</summary>
    public class EntityFrameworkApi<TDbContext> : ApiBase, IDbContextApi where TDbContext : DbContext, new()
    {
        TDbContext dbContext;

        protected TDbContext DbContext
        {
            get { return dbContext ?? (dbContext = new TDbContext()); }
        }

        DbContext IDbContextApi.Context { get { return DbContext; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dbContext != null)
            {
                dbContext.Dispose();
                dbContext = null;
            }
            base.Dispose(disposing);
        }
    }
}

namespace Microsoft.Restier.Publishers.OData.Model
{
    /// <summary>Marks an API method as an OData operation (a function unless HasSideEffects).</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
    public sealed class OperationAttribute : Attribute
    {
        public string Namespace { get; set; }
        public bool IsBound { get; set; }
        public bool IsComposable { get; set; }
        public bool HasSideEffects { get; set; }
        public string EntitySet { get; set; }
    }
}

namespace Microsoft.Restier.Publishers.OData.Batch
{
    using System.Web.Http;
    using Microsoft.AspNet.OData.Batch;

    public class RestierBatchHandler : DefaultODataBatchHandler
    {
        public RestierBatchHandler(HttpServer httpServer) : base(httpServer) { }
    }
}

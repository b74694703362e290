// Stands in for Restier's OData publisher (Microsoft.Restier.Publishers.OData): MapRestierRoute builds
// the API's model (entity sets from the DbContext's DbSets and the API's IQueryable properties, keys
// from the Entity Framework model, functions from [Operation] methods) and maps it as an OData 7
// route; RestierController answers GET/POST/PATCH/PUT/DELETE on the entity sets that no attribute
// route of the application takes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.OData.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Batch;
using Microsoft.AspNet.OData.Builder;
using Microsoft.AspNet.OData.Extensions;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNet.OData.Routing.Conventions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OData;
using Microsoft.OData.Edm;
using Microsoft.OData.UriParser;
using Microsoft.Restier.Core;
using Microsoft.Restier.Core.Submit;
using Microsoft.Restier.Publishers.OData.Batch;
using Microsoft.Restier.Publishers.OData.Model;
using Newtonsoft.Json;
using ServiceLifetime = Microsoft.OData.ServiceLifetime;

namespace Microsoft.Restier.Publishers.OData
{
    public static class HttpConfigurationExtensions
    {
        internal const string ApiTypeKey = "Microsoft.Restier.ApiType";

        public static Task<ODataRoute> MapRestierRoute<TApi>(this HttpConfiguration config, string routeName,
            string routePrefix, RestierBatchHandler batchHandler = null) where TApi : ApiBase, new()
        {
            IEdmModel model;
            var services = new ServiceCollection();
            using (var api = new TApi())
            {
                api.Configure(services);
                model = BuildModel(api);
            }
            var apiServices = services.BuildServiceProvider();
            var conventions = ODataRoutingConventions.CreateDefault();
            // The application's own attribute routes first, then Restier's entity set handling.
            conventions.Insert(0, new RestierRoutingConvention());
            conventions.Insert(0, new System.Web.OData.Routing.Conventions.AttributeRoutingConvention(routeName, config));
            var caseInsensitive = config.IsCaseInsensitive();
            var unqualified = config.IsUnqualifiedNameCall();
            var route = config.MapODataServiceRoute(routeName, routePrefix, builder =>
            {
                builder.AddService(ServiceLifetime.Singleton, sp => model);
                builder.AddService(ServiceLifetime.Singleton, sp => new DefaultQuerySettings
                {
                    EnableCount = true, EnableFilter = true, EnableOrderBy = true, EnableSelect = true, EnableExpand = true, MaxTop = null
                });
                builder.AddService<IEnumerable<IODataRoutingConvention>>(ServiceLifetime.Singleton, sp => conventions);
                builder.AddService<ODataUriResolver>(ServiceLifetime.Singleton, sp => unqualified
                    ? new UnqualifiedODataUriResolver { EnableCaseInsensitive = caseInsensitive }
                    : new ODataUriResolver { EnableCaseInsensitive = caseInsensitive });
                builder.AddService(ServiceLifetime.Singleton, sp => new ApiServices { Services = apiServices });
                if (batchHandler != null)
                    builder.AddService<ODataBatchHandler>(ServiceLifetime.Singleton, sp => batchHandler);
            });
            config.Properties[ApiTypeKey + "." + routeName] = typeof(TApi);
            return Task.FromResult(route);
        }

        static IEdmModel BuildModel(ApiBase api)
        {
            var builder = new ODataConventionModelBuilder();
            var apiType = api.GetType();
            var db = ((IDbContextApi)api).Context;
            var workspace = ((IObjectContextAdapter)db).ObjectContext.MetadataWorkspace;
            var objectItems = (ObjectItemCollection)workspace.GetItemCollection(DataSpace.OSpace);
            var types = new Dictionary<Type, EntityTypeConfiguration>();
            foreach (var entityType in workspace.GetItems<EntityType>(DataSpace.OSpace))
            {
                var clrType = objectItems.GetClrType(entityType);
                var configuration = builder.AddEntityType(clrType);
                foreach (var key in entityType.KeyMembers)
                    configuration.HasKey(clrType.GetProperty(key.Name));
                var mapped = new HashSet<string>(entityType.Members.Select(m => m.Name));
                foreach (var property in clrType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (!mapped.Contains(property.Name))
                        configuration.RemoveProperty(property);
                types[clrType] = configuration;
            }
            foreach (var property in db.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)
                    && types.ContainsKey(property.PropertyType.GetGenericArguments()[0]))
                    builder.AddEntitySet(property.Name, types[property.PropertyType.GetGenericArguments()[0]]);
            }
            foreach (var property in apiType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var element = QueryableElementType(property.PropertyType);
                if (element != null && types.ContainsKey(element))
                    builder.AddEntitySet(property.Name, types[element]);
                else if (types.ContainsKey(property.PropertyType))
                    builder.AddSingleton(property.Name, types[property.PropertyType]);
            }
            foreach (var method in apiType.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                var operation = method.GetCustomAttribute<OperationAttribute>();
                if (operation != null)
                    AddOperation(builder, types, method, operation);
            }
            return builder.GetEdmModel();
        }

        static Type QueryableElementType(Type type)
        {
            if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(IQueryable<>) || type.GetGenericTypeDefinition() == typeof(IEnumerable<>)))
                return type.GetGenericArguments()[0];
            return null;
        }

        static string EntitySetOf(ODataModelBuilder builder, EntityTypeConfiguration type)
        {
            var set = builder.EntitySets.FirstOrDefault(s => s.EntityType == type);
            return set == null ? null : set.Name;
        }

        static void AddOperation(ODataConventionModelBuilder builder, Dictionary<Type, EntityTypeConfiguration> types,
            MethodInfo method, OperationAttribute operation)
        {
            var parameters = method.GetParameters();
            var function = builder.Function(method.Name);
            if (operation.Namespace != null) function.Namespace = operation.Namespace;
            function.IsComposable = operation.IsComposable;
            int first = 0;
            if (operation.IsBound && parameters.Length > 0)
            {
                var bindingType = parameters[0].ParameterType;
                var element = QueryableElementType(bindingType);
                if (element != null && types.ContainsKey(element))
                    function.SetBindingParameter(parameters[0].Name, new CollectionTypeConfiguration(types[element], bindingType));
                else
                    function.SetBindingParameter(parameters[0].Name, types[bindingType]);
                first = 1;
            }
            for (int i = first; i < parameters.Length; i++)
                function.Parameter(parameters[i].ParameterType, parameters[i].Name);
            var returnType = method.ReturnType;
            var returnElement = QueryableElementType(returnType);
            if (returnElement != null && types.ContainsKey(returnElement))
                typeof(FunctionConfiguration).GetMethod("ReturnsCollectionFromEntitySet").MakeGenericMethod(returnElement)
                    .Invoke(function, new object[] { EntitySetOf(builder, types[returnElement]) });
            else if (types.ContainsKey(returnType))
                typeof(FunctionConfiguration).GetMethod("ReturnsFromEntitySet").MakeGenericMethod(returnType)
                    .Invoke(function, new object[] { EntitySetOf(builder, types[returnType]) });
            else
                function.Returns(returnType);
        }
    }

    /// <summary>The services the API added in ConfigureApi, kept in the route's container.</summary>
    public class ApiServices
    {
        public IServiceProvider Services { get; set; }
    }

    /// <summary>Sends every request on an entity set or singleton to RestierController.</summary>
    public class RestierRoutingConvention : IODataRoutingConvention
    {
        public string SelectController(Microsoft.AspNet.OData.Routing.ODataPath odataPath, HttpRequestMessage request)
        {
            if (odataPath.Segments.Count == 0) return null;
            var first = odataPath.Segments[0];
            return first is EntitySetSegment || first is SingletonSegment ? "Restier" : null;
        }

        public string SelectAction(Microsoft.AspNet.OData.Routing.ODataPath odataPath, HttpControllerContext controllerContext,
            ILookup<string, HttpActionDescriptor> actionMap)
        {
            if (controllerContext.ControllerDescriptor.ControllerType != typeof(RestierController)) return null;
            var method = controllerContext.Request.Method.Method.ToUpperInvariant();
            switch (method)
            {
                case "GET": return "Get";
                case "POST": return "Post";
                case "PATCH": case "MERGE": return "Patch";
                case "PUT": return "Put";
                case "DELETE": return "Delete";
                default: return null;
            }
        }
    }

    /// <summary>Reads and writes the API's entity sets through its Entity Framework context.</summary>
    public class RestierController : ODataController
    {
        ApiBase api;

        ApiBase Api
        {
            get
            {
                if (api == null)
                {
                    var routeName = Request.ODataProperties().RouteName;
                    api = (ApiBase)Activator.CreateInstance((Type)Configuration.Properties[HttpConfigurationExtensions.ApiTypeKey + "." + routeName]);
                    // Entities are written as plain objects, without change-tracking proxies.
                    ((IDbContextApi)api).Context.Configuration.ProxyCreationEnabled = false;
                }
                return api;
            }
        }

        DbContext Db { get { return ((IDbContextApi)Api).Context; } }

        Microsoft.AspNet.OData.Routing.ODataPath Path { get { return Request.ODataProperties().Path; } }

        IEdmNavigationSource NavigationSource
        {
            get
            {
                var first = Path.Segments[0];
                return first is EntitySetSegment ? (IEdmNavigationSource)((EntitySetSegment)first).EntitySet : ((SingletonSegment)first).Singleton;
            }
        }

        Type ClrType(IEdmNavigationSource source)
        {
            var model = Request.GetModel();
            var annotation = model.GetAnnotationValue<ClrTypeAnnotation>(source.EntityType());
            return annotation.ClrType;
        }

        /// <summary>The entity set as the API exposes it: its own property or the DbSet, through its OnFilter method.</summary>
        IQueryable Source(string name, Type clrType)
        {
            var apiProperty = Api.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            IQueryable source = apiProperty != null && typeof(IQueryable).IsAssignableFrom(apiProperty.PropertyType)
                ? (IQueryable)apiProperty.GetValue(Api)
                : (IQueryable)Db.Set(clrType);
            var filter = Api.GetType().GetMethod("OnFilter" + clrType.Name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (filter != null)
                source = (IQueryable)filter.Invoke(Api, new object[] { source });
            return source;
        }

        static IQueryable WhereKey(IQueryable source, Type clrType, KeySegment key)
        {
            var parameter = Expression.Parameter(clrType, "e");
            Expression body = null;
            foreach (var kv in key.Keys)
            {
                var property = Expression.Property(parameter, kv.Key);
                var value = kv.Value is ConstantNode ? ((ConstantNode)kv.Value).Value : kv.Value;
                var target = Nullable.GetUnderlyingType(property.Type) ?? property.Type;
                var equal = Expression.Equal(property, Expression.Convert(Expression.Constant(Convert.ChangeType(value, target)), property.Type));
                body = body == null ? equal : Expression.AndAlso(body, equal);
            }
            var where = typeof(Queryable).GetMethods().First(m => m.Name == "Where" && m.GetParameters()[1].ParameterType.GetGenericArguments()[0].GetGenericArguments().Length == 2)
                .MakeGenericMethod(clrType);
            return (IQueryable)where.Invoke(null, new object[] { source, Expression.Lambda(body, parameter) });
        }

        object FindEntity(out Type clrType)
        {
            clrType = ClrType(NavigationSource);
            var source = Source(NavigationSource.Name, clrType);
            var key = Path.Segments.OfType<KeySegment>().FirstOrDefault();
            if (key != null)
                source = WhereKey(source, clrType, key);
            foreach (var entity in source)
                return entity;
            return null;
        }

        HttpResponseMessage Respond(HttpStatusCode status, object value, Type declaredType)
        {
            var result = Configuration.Services.GetContentNegotiator().Negotiate(declaredType, Request, Configuration.Formatters);
            var response = Request.CreateResponse(status);
            response.Content = new ObjectContent(declaredType, value, result.Formatter, result.MediaType);
            return response;
        }

        public HttpResponseMessage Get()
        {
            var clrType = ClrType(NavigationSource);
            var segments = Path.Segments;
            if (NavigationSource is IEdmSingleton)
            {
                var value = Api.GetType().GetProperty(NavigationSource.Name).GetValue(Api);
                return Respond(HttpStatusCode.OK, value, clrType);
            }
            if (segments.Count > 1 && segments[1] is KeySegment)
            {
                if (segments.Count > 2)
                    return Request.CreateResponse(HttpStatusCode.NotImplemented);
                Type type;
                var entity = FindEntity(out type);
                if (entity == null) return Request.CreateResponse(HttpStatusCode.NotFound);
                return Respond(HttpStatusCode.OK, entity, clrType);
            }
            var source = Source(NavigationSource.Name, clrType);
            if (segments.Count > 1 && segments[1] is CountSegment)
                return Request.CreateResponse(HttpStatusCode.OK, (int)typeof(Queryable).GetMethods()
                    .First(m => m.Name == "Count" && m.GetParameters().Length == 1).MakeGenericMethod(clrType).Invoke(null, new object[] { source }));
            var context = new ODataQueryContext(Request.GetModel(), clrType, Path);
            var options = new ODataQueryOptions(context, Request);
            var apiServices = (ApiServices)Request.GetRequestContainer().GetService(typeof(ApiServices));
            var settings = apiServices.Services.GetService(typeof(System.Web.OData.Query.ODataValidationSettings)) as ODataValidationSettings;
            options.Validate(settings ?? new ODataValidationSettings());
            var result = options.ApplyTo(source, new ODataQuerySettings());
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(result.ElementType));
            foreach (var item in result) list.Add(item);
            return Respond(HttpStatusCode.OK, list, typeof(IEnumerable<>).MakeGenericType(result.ElementType));
        }

        public HttpResponseMessage Post()
        {
            var clrType = ClrType(NavigationSource);
            var entity = JsonConvert.DeserializeObject(Request.Content.ReadAsStringAsync().Result, clrType);
            Submit(ChangeSetItemAction.Insert, entity);
            return Respond(HttpStatusCode.Created, entity, clrType);
        }

        public HttpResponseMessage Patch()
        {
            Type clrType;
            var entity = FindEntity(out clrType);
            if (entity == null) return Request.CreateResponse(HttpStatusCode.NotFound);
            JsonConvert.PopulateObject(Request.Content.ReadAsStringAsync().Result, entity);
            Submit(ChangeSetItemAction.Update, entity);
            return Request.CreateResponse(HttpStatusCode.NoContent);
        }

        public HttpResponseMessage Put()
        {
            return Patch();
        }

        public HttpResponseMessage Delete()
        {
            Type clrType;
            var entity = FindEntity(out clrType);
            if (entity == null) return Request.CreateResponse(HttpStatusCode.NotFound);
            Submit(ChangeSetItemAction.Remove, entity);
            return Request.CreateResponse(HttpStatusCode.NoContent);
        }

        void Submit(ChangeSetItemAction action, object entity)
        {
            var set = Db.Set(entity.GetType());
            switch (action)
            {
                case ChangeSetItemAction.Insert: set.Add(entity); break;
                case ChangeSetItemAction.Update: Db.Entry(entity).State = EntityState.Modified; break;
                case ChangeSetItemAction.Remove: set.Remove(entity); break;
            }
            Db.SaveChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && api != null) api.Dispose();
            base.Dispose(disposing);
        }
    }
}

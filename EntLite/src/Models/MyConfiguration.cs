/*
 * Registers one command interceptor through a DbConfiguration subclass, which Entity Framework
 * picks up as its code-based configuration.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure.Interception;
using EntLite.Utils;

namespace EntLite.Models
{
    public class MyConfiguration : DbConfiguration
    {
        public MyConfiguration()
        {
            AddInterceptor(new StringTrimmerInterceptor());
        }
    }
}

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using STATISTICA;
using Xunit;

namespace Nodes.Tests
{
    // sta_net_DMModel turns the options chosen in a node's dialog into what the host or the database is
    // given: here the sample clause of an in-database query. The input's in-database information and
    // the node's parameters, which the stand-in application does not make, are objects here that answer
    // with the values given.
    public class DataMinerModelMappingTests
    {
        // A host object of interface T: it answers each read or call with the value given for its name,
        // else with its type's default.
        class Host<T> : RealProxy
        {
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

            public Host() : base(typeof(T)) { }

            public T Object => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var method = (MethodInfo)call.MethodBase;
                string name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
                object value;
                if (!Values.TryGetValue(name, out value) && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                    value = Activator.CreateInstance(method.ReturnType);
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TeradataStratifiedSampleTakesTheNumberOfCasesAsRows()
        {
            var info = new Host<InDBAnalyticsInfo>();
            info.Values["Query"] = "select * from sales";
            var input = new Host<InputDescriptor>();
            input.Values["InDBAnalyticsInfo"] = info.Object;
            var parameters = new Host<IInDBViewModelParameter>();
            parameters.Values["getVariablesList"] = new[] { "Region", "Units" };
            var query = new DataManagementTeradataQuery(input.Object, parameters.Object);

            string sql = query.RandomSampleStratifiedNumberOfCases(new[] { "Region" }, new[] { new[] { "North", "South" } }, new double[] { 50, 20 });

            Assert.Contains("\"Region\" = 'North' then 50 ", sql);
            Assert.Contains("\"Region\" = 'South' then 20 ", sql);
        }

        [Fact]
        public void SqlServerPercentilesKeepEachBatchOfVariablesWithinTheUnionLimit()
        {
            var info = new Host<InDBAnalyticsInfo>();
            info.Values["Query"] = "select * from sales";
            var input = new Host<InputDescriptor>();
            input.Values["InDBAnalyticsInfo"] = info.Object;
            var parameters = new Host<IInDBViewModelParameter>();
            var names = new string[101];
            for (int i = 0; i < names.Length; i++)
                names[i] = "x" + (i + 1);
            parameters.Values["getContVarNamesUsingMeasureTypes"] = names;
            var query = new DescriptiveStatsSQLQuery(input.Object, parameters.Object);

            List<string> batches = query.Percentiles(new List<double> { 0.5 });

            Assert.Equal(3, batches.Count);
            Assert.Contains("[v50_percentiles]", batches[0]);
            Assert.Contains("[v51_percentiles]", batches[1]);
            Assert.DoesNotContain("[v101_percentiles]", batches[1]);
            Assert.Contains("[v101_percentiles]", batches[2]);
        }
    }
}

using System.Reflection;
using PropertyGridHelper;
using WorkspacePub;
using Xunit;

namespace Nodes.Tests
{
    // WorkspacePub: the workspace publisher's own classes (WorkspacePubBaseWPF, the mask builder in
    // WorkspaceSupport) and the AmorphicObject XML name WPF types, which Mono lacks; they are followed
    // through the code. What runs: the rule that decides what goes back into the workspace, only the
    // fields the simplified UI changed.
    public class WorkspacePubTests
    {
        static AmorphicObject Diff(AmorphicObject original, AmorphicObject edited)
        {
            MethodInfo diff = typeof(WorkspacePubBaseWPF).Assembly.GetType("WorkspacePub.WorkspaceSupport").GetMethod("GenerateAODiffObject");
            return (AmorphicObject)diff.Invoke(null, new object[] { original, edited, 0 });
        }

        static AmorphicObject Node(int speed, string mode)
        {
            var fields = new AmorphicObject();
            fields.AddField("SPEED", speed, typeof(int), "Speed");
            fields.AddField("MODE", mode, typeof(string), "Mode");
            var node = new AmorphicObject();
            node.AddField("{NODE-1}", fields, typeof(AmorphicObject), "Fit");
            return node;
        }

        [Fact]
        public void OnlyChangedFieldsGoBack()
        {
            AmorphicObject current = Node(3, "fast");

            var nodeChanges = (AmorphicObject)Diff(current, Node(5, "fast"))["{NODE-1}"];
            Assert.True(nodeChanges.HasField("SPEED"));
            Assert.False(nodeChanges.HasField("MODE"));
            Assert.Empty(Diff(current, Node(3, "fast")).FieldValues);
        }
    }
}

using AlreRen.STATISTICA.Solution.Resources.WoE;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using Xunit;

namespace WoE.Tests
{
    // The WoE grouping bookkeeping that needs no WPF type: how a grouping is named in the predictor list and
    // numbered for the tree analysis, and what the reconcile store keeps when the variable selection changes.
    public class WoEGroupingTests
    {
        [Fact]
        public void GroupingsReadBackFromTheirNamesAndGoToTheTreeAnalysisByIndex()
        {
            foreach (GroupType type in new[] { GroupType.Custom, GroupType.Monotone, GroupType.NoRestrictions, GroupType.OneMinandOneMax, GroupType.OneMaxorMin })
            {
                Assert.Equal(type, WoEGroupTypes.FromName(WoEGroupTypes.Name(type)));
                Assert.Equal(type, WoEGroupTypes.FromInteger((int)type));
            }
            // PredictorResults.GetGroupTypeString names them in English; unknown names and 0 are no grouping.
            Assert.Equal(GroupType.NoRestrictions, WoEGroupTypes.FromName("No restrictions"));
            Assert.Equal(GroupType.None, WoEGroupTypes.FromName("Quadratic"));
            Assert.Equal(GroupType.None, WoEGroupTypes.FromInteger(0));
            Assert.Equal(Messages.ID_WOE_ONEMINORMAX, WoEGroupTypes.Name(GroupType.OneMaxorMin));

            // CreateGroupTypePredsLists passes m - 1 for its passes 0..4 (no restrictions, custom,
            // monotone, one min or max, one min and one max).
            Assert.Equal(new[] { -1, 0, 1, 2, 3 }, new[] {
                WoEGroupTypes.ITreesIndex(GroupType.NoRestrictions), WoEGroupTypes.ITreesIndex(GroupType.Custom),
                WoEGroupTypes.ITreesIndex(GroupType.Monotone), WoEGroupTypes.ITreesIndex(GroupType.OneMaxorMin),
                WoEGroupTypes.ITreesIndex(GroupType.OneMinandOneMax) });
        }

        [Fact]
        public void ReconcileStoreKnowsAPredictorByItsUngroupedEntryOnly()
        {
            var store = new WoEStructsToReconcile();
            var age = new PredictorVarInfo { Name = "Age", SelectedGrpType = Messages.ID_WOE_MONOTONE };

            // The entry kept for one grouping does not count as retained results.
            store.AddVariableInfo(age, GroupType.Monotone);
            Assert.False(store.ContainsResults("Age"));
            Assert.Null(store.GetVariableInfo("Age"));

            store.AddVariableInfo(age);
            Assert.True(store.ContainsResults("Age"));
            Assert.Same(age, store.GetVariableInfo("Age"));

            // Storing the same name again replaces the entry.
            var ageAgain = new PredictorVarInfo { Name = "Age" };
            store.AddVariableInfo(ageAgain);
            Assert.Same(ageAgain, store.GetVariableInfo("Age"));
        }
    }
}

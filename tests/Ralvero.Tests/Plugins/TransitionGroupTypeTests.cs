using System.Collections.Generic;
using Ralvero.VALVARIO.KMVL;
using Ralvero.VALVARIO.PowerTransitionPlugin;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    public class TransitionGroupTypeTests
    {
        /// <summary>Drilling down from the coarsest level walks every level in GetAll's order and stops at OPE_TYPE.</summary>
        [Fact]
        public void DrillDownFollowsGroupOrder()
        {
            var walked = new List<TransitionGroupType>();
            for (var types = new List<TransitionGroupType> { TransitionGroupTypeMixIn.GetAll()[0] }; types.Count > 0; types = types[0].ChildTypes())
            {
                Assert.Single(types);
                walked.Add(types[0]);
            }
            Assert.Equal(TransitionGroupTypeMixIn.GetAll(), walked);
        }
    }
}

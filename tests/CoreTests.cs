using System.Collections.Generic;
using Core;
using Xunit;

namespace Tests
{
    public class EventManagerTests
    {
        [Fact]
        public void InvokeRunsSubscribersInOrderAndRemoveStopsOne()
        {
            var seen = new List<string>();
            EventManager.CommandEventHandler a = o => seen.Add("a" + o);
            EventManager.CommandEventHandler b = o => seen.Add("b" + o);
            EventManager.Add("T.ORDER", a);
            EventManager.Add("T.ORDER", b);
            EventManager.Invoke("T.ORDER", 1);
            EventManager.Remove("T.ORDER", a);
            EventManager.Invoke("T.ORDER", 2);
            EventManager.Remove("T.ORDER", b);
            EventManager.Invoke("T.ORDER", 3);
            EventManager.Invoke("T.NONE", 4);
            Assert.Equal(new[] { "a1", "b1", "b2" }, seen);
        }
    }
}

// Stand-in for the maker's shared SplitTesting library: each split test puts the user into a
// group on first ask and keeps that group.
using System;
using System.Collections.Concurrent;

namespace SplitTesting
{
    public enum SplitTestGroup
    {
        A,
        B
    }

    /// <summary>
    /// Marks code that goes away when the named split test ends.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RemoveExperimentAttribute : Attribute
    {
        public RemoveExperimentAttribute(Type splitTest)
        {
            SplitTest = splitTest;
        }

        public Type SplitTest { get; }
    }

    public static class SplitTests
    {
        private static readonly ConcurrentDictionary<Type, SplitTestGroup> Groups = new ConcurrentDictionary<Type, SplitTestGroup>();
        private static readonly Random Random = new Random();

        public static SplitTestGroup GetSplitTestGroupFor<T>()
            => Groups.GetOrAdd(typeof(T), _ => { lock (Random) { return (SplitTestGroup)Random.Next(2); } });
    }
}

namespace SplitTesting.Tests
{
    public class RemoveBrandingStripeShoppingCartSplitTest
    {
    }
}

/*
 * Checks that Lister.AllAssemblies includes Lister's own assembly, yields the same sequence when
 * enumerated twice, and has no duplicate full names.
 */
using System.Linq;
using AssemblyLister;
using Xunit;

public class ListerTests {
    [Fact]
    public void ListsEveryReferenceOnce() {
        var listing = Lister.AllAssemblies;
        var all = listing.ToList();
        var names = all.Select(a => a.GetName().Name).ToHashSet();
        Assert.Contains(typeof(Lister).Assembly, all);
        Assert.Equal(all, listing);
        Assert.Equal(all.Count, all.Select(a => a.FullName).Distinct().Count());
        // Every reference of a listed assembly must itself be listed, matched by simple name only,
        // so versions may differ.
        Assert.All(all.SelectMany(a => a.GetReferencedAssemblies()), r => Assert.Contains(r.Name, names));
    }
}

/*
 * Tests EventFilter: applyFilter accepts a text containing any added keyword, case-sensitively,
 * and rejects every text while the filter is empty.
 */
using calnoria.filtering;
using Xunit;

namespace calnoria.tests
{
    public class EventFilterTests
    {
        [Fact]
        public void MatchesAnyKeywordCaseSensitively()
        {
            EventFilter f = new EventFilter();
            Assert.True(f.Empty);
            Assert.False(f.applyFilter("anything"));
            f.addFilter("Err");
            f.addFilter("warn");
            Assert.False(f.Empty);
            Assert.True(f.applyFilter("an Error"));
            Assert.True(f.applyFilter("a warning"));
            // "Err" does not match "error" because case differs.
            Assert.False(f.applyFilter("an error"));
        }

        [Fact]
        public void RemoveTakesOnlyTheFirstCaseInsensitiveMatch()
        {
            EventFilter f = new EventFilter();
            f.addFilter("Key");
            f.addFilter("key");
            // Removal ignores case but drops only the first match, "Key", leaving "key" in the
            // filter.
            f.removeFilter("KEY");
            Assert.False(f.applyFilter("Key"));
            Assert.True(f.applyFilter("key"));
            f.removeFilter("KEY");
            Assert.True(f.Empty);
        }
    }
}

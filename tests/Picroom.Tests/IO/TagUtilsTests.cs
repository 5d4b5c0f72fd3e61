/*
 * Checks TagUtils: SplitTags splits on the ASCII and full-width comma, trims and drops empty
 * parts; JoinTag appends only an absent tag; DeleteTag removes only the first match and leaves an
 * unmatched array equal.
 */
using Picroom.IO;
using Xunit;

namespace Picroom.Tests.IO
{
    public class TagUtilsTests
    {
        [Fact]
        public void SplitTagsOnBothCommasTrimsAndDropsEmpty()
        {
            Assert.Equal(new[] { "a", "b c", "d" }, TagUtils.SplitTags(", a ,，b c, ,d"));
        }

        [Fact]
        public void JoinTagAddsOnlyAbsentTag()
        {
            string[] tags = { "a" };
            Assert.Equal(new[] { "a", "b" }, TagUtils.JoinTag(tags, "b"));
            Assert.Equal(new[] { "a" }, TagUtils.JoinTag(tags, "a"));
        }

        [Fact]
        public void DeleteTagRemovesFirstMatch()
        {
            string[] tags = { "a", "b", "a" };
            Assert.Equal(new[] { "b", "a" }, TagUtils.DeleteTag(tags, "a"));
            Assert.Equal(tags, TagUtils.DeleteTag(tags, "x"));
        }
    }
}

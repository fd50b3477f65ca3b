/*
 * Tests the helpers against the nested Item class, whose type and both properties carry
 * Description attributes. Name and attribute lookups take either a closure over the shared _item
 * field or a lambda over an Item parameter. A method call in place of a property must throw
 * MemberException. The comparer tests fix how ByMembersEqualityComparer handles duplicates, nulls
 * and an empty member list. Every test builds its own comparer and only reads _item.
 */
using System.ComponentModel;
using System.Linq;
using PowerfulExtensions.Attributes;
using PowerfulExtensions.ClassMembers;
using PowerfulExtensions.Helpers;
using Xunit;

namespace PowerfulExtensions.Tests
{
    public class HelperTests
    {
        [Description("An item")]
        public class Item
        {
            [Description("Title")]
            public string Title { get; set; }

            [Description("Pages")]
            public int Pages { get; set; }
        }

        private readonly Item _item = new Item { Title = "A", Pages = 1 };

        [Fact]
        public void GetNameGivesTheMembersName()
        {
            Assert.Equal("Title", MemberHelper.GetName(() => _item.Title));
            Assert.Equal("Title", MemberHelper.GetName<Item>(x => x.Title));
            Assert.Equal("Pages", MemberHelper.GetName<Item>(x => x.Pages));
            // ToString is a method call rather than a property, so no member name can be taken
            // from it.
            Assert.Throws<MemberException>(() => MemberHelper.GetName<Item>(x => x.ToString()));
        }

        [Fact]
        public void GetAttributeGivesTheAttributePlaced()
        {
            // Here GetAttribute is used as an extension on a PropertyInfo from reflection.
            Assert.Equal("Title", typeof(Item).GetProperty("Title").GetAttribute<DescriptionAttribute>().Description);
            Assert.Equal("Title", AttributeHelper.GetAttribute<DescriptionAttribute>(() => _item.Title).Description);
            Assert.Equal("Pages", AttributeHelper.GetAttribute<DescriptionAttribute>(() => _item.Pages).Description);
            Assert.Equal("An item", AttributeHelper.GetAttribute<Item, DescriptionAttribute>().Description);
            Assert.Throws<MemberException>(() => AttributeHelper.GetAttribute<DescriptionAttribute>(() => _item.ToString()));
        }

        [Fact]
        public void DistinctByMembersKeepsOneOfEachGroupOfEquals()
        {
            var comparer = new ByMembersEqualityComparer<Item>(x => x.Title, x => x.Pages);
            var items = new[]
            {
                _item, new Item { Title = "A", Pages = 1 }, new Item { Title = "A", Pages = 2 },
                new Item { Pages = 1 }, new Item { Pages = 1 }
            };

            // Items 1 and 4 repeat the title and pages of items 0 and 3, so they are dropped, and
            // a null Title matches another null.
            Assert.Equal(new[] { items[0], items[2], items[3] }, items.Distinct(comparer));
            // Null paired with an item is unequal, while two nulls are equal.
            Assert.False(comparer.Equals(null, _item));
            Assert.True(comparer.Equals(null, null));
        }

        [Fact]
        public void ComparerWithoutMembersFallsBackToObjectEquals()
        {
            var comparer = new ByMembersEqualityComparer<Item>();

            Assert.True(comparer.Equals(_item, _item));
            // Item does not override Equals, so a copy with the same values is still unequal.
            Assert.False(comparer.Equals(_item, new Item { Title = "A", Pages = 1 }));
            // With no members given, the test expects the hash to be zero.
            Assert.Equal(0, comparer.GetHashCode(_item));
        }

        [Fact]
        public void ComparerHashesNullAsZeroAndEqualItemsAlike()
        {
            var comparer = new ByMembersEqualityComparer<Item>(x => x.Title, x => x.Pages);

            Assert.Equal(0, comparer.GetHashCode(null));
            // Items that are equal by member must hash alike, or Distinct could keep both.
            Assert.Equal(comparer.GetHashCode(_item), comparer.GetHashCode(new Item { Title = "A", Pages = 1 }));
        }
    }
}

/*
 * These tests build a small sample class with caption, category and description attributes, read
 * it back through TypeDescriptor, and check that each attribute surfaces as the descriptor's
 * DisplayName, Category or Description. They also check that a NumericLinkValue orders and prints
 * by its number.
 */
using System.ComponentModel;
using Com.Torsatra.ServiceManager.BaseUI;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.BaseUI
{
    /// <summary>
    /// The display attributes of a business object reach the grids and forms through the
    /// component model's property descriptors.
    /// </summary>
    public class DisplayAttributesTests
    {
        /// <summary>
        /// Row is never instantiated. Only its attributes are read, through the descriptors that
        /// TypeDescriptor builds for its type.
        /// </summary>
        private class Row
        {
            [CommonCategory, DisplayText("Hands"), DescriptionText("Hands played")]
            public NumericLinkValue Hands { get; set; }

            [FilterCategory, DisplayText("Player")]
            public string Player { get; set; }
        }

        [Fact]
        public void DescriptorsShowCaptionCategoryAndTooltip()
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(Row));

            Assert.Equal("Hands", properties["Hands"].DisplayName);
            Assert.Equal(CommonCategoryAttribute.Name, properties["Hands"].Category);
            Assert.Equal("Hands played", properties["Hands"].Description);
            // Player has no description attribute, so only its category is checked.
            Assert.Equal(FilterCategoryAttribute.Name, properties["Player"].Category);
        }

        [Fact]
        public void NumericLinksSortByTheirNumber()
        {
            // The second constructor argument differs between the two values, yet the order
            // follows the numbers: 10 compares above 9.
            Assert.True(new NumericLinkValue(10, true).CompareTo(new NumericLinkValue(9, false)) > 0);
            Assert.Equal("10", new NumericLinkValue(10, true).ToString());
        }
    }
}

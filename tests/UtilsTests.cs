using SpatialDimWpfDlg;
using Xunit;

namespace SpatialDimWpfDlg.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// The surface buttons show the last part of a material path, whichever separator it uses.
        /// </summary>
        [Fact]
        public void StripMaterialKeepsTheLastPartOfThePath()
        {
            Assert.Equal("c", Utils.stripMaterial("a\\b/c"));
            Assert.Equal("brick", Utils.stripMaterial("brick"));
            Assert.Equal("", Utils.stripMaterial("walls/"));
        }
    }
}

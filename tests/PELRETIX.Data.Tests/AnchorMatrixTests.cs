/*
 * Checks AnchorMatrix.getMatrix on 3x3 grids: group C with C1 puts 1 in each corner, slotted turns
 * the left-hand corners into 3, and unknown group Z gives one 1 in the centre.
 */
using Xunit;

namespace PELRETIX.Data.Tests
{
	public class AnchorMatrixTests
	{
		[Fact]
		public void GroupGivesItsLayoutAndSlottedAddsTheAugmentation()
		{
			var matrix = new AnchorMatrix();
			Assert.Equal(new[] { new[] { 1, 0, 1 }, new[] { 0, 0, 0 }, new[] { 1, 0, 1 } }, matrix.getMatrix("C", "C1"));

			matrix.slotted = true;
			Assert.Equal(new[] { new[] { 3, 0, 1 }, new[] { 0, 0, 0 }, new[] { 3, 0, 1 } }, matrix.getMatrix("C", "C1"));
		}

		[Fact]
		public void UnknownGroupGivesTheSingleAnchor()
		{
			var matrix = new AnchorMatrix();
			Assert.Equal(new[] { new[] { 0, 0, 0 }, new[] { 0, 1, 0 }, new[] { 0, 0, 0 } }, matrix.getMatrix("Z", ""));
		}
	}
}

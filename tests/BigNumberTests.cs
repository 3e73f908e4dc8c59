using Xunit;

public class BigNumberTests
{
	[Theory]
	[InlineData(3, 0, 2, 9, true)]   // a larger b wins whatever mB holds
	[InlineData(2.7f, 0, 2.3f, 0, true)]
	[InlineData(2.3f, 5, 2.7f, 4, false)]  // a smaller b loses whatever mB holds
	[InlineData(2, 2.7f, 2, 2.3f, true)]   // same b: mB decides
	[InlineData(2, 2.3f, 2, 2.7f, false)]
	[InlineData(2, 4, 2, 4, true)]   // equal: A is favoured
	[InlineData(1, 9, 2, 0, false)]
	public void IsABiggerThanB(float aB, float aMB, float bB, float bMB, bool expected)
	{
		Assert.Equal(expected, new BigNumber().IsABiggerThanB(new BigNumber(aB, aMB), new BigNumber(bB, bMB)));
	}
}

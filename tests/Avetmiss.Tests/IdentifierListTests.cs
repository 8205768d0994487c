/*
 * Checks that the language list is found by description (mandarin gives 7104, "Not stated" is
 * absent) and the country list by its code.
 */
using SelnoVel.Stars.Avetmiss;
using Xunit;

namespace Avetmiss.Tests
{
	public class IdentifierListTests
	{
		[Fact]
		public void LanguageIsFoundByDescriptionAndCountryByIdentifier()
		{
			Assert.True(LanguageIdentifierList.Instance.TryGetValue("mandarin", out var language));
			Assert.Equal((short)7104, language.Value);
			Assert.False(LanguageIdentifierList.Instance.ContainsKey("Not stated"));
			Assert.Equal("Australia", CountryIdentifierList.Instance["1101"].FullName);
		}
	}
}

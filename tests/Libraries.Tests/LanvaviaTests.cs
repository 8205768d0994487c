/*
 * Checks the Lanvavia export files and name converters. Portal files are tab-separated lines
 * joined by CRLF, and values holding a quote or tab are quoted. The tour group file rounds days to
 * quarters and money to cents. The converter tests check that country and visa names map to codes,
 * that surrounding spaces are ignored, and how unknown names and null are reported.
 */
using System;
using SelnoVel.Stars.Lanvavia;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class LanvaviaTests
    {
        [Fact]
        public void PortalFileWritesTabSeparatedLinesAndQuotesWhereNeeded()
        {
            var record = new LanvaviaPortalRecord
            {
                ProviderCode = "1234", LearnerOfficialFamilyName = "O\"Brien", LearnerOfficialGiven1Name = "Ana\tMaria",
                LearnerGenderCode = LanvaviaGender.Female, LearnerBirthDate = new DateTime(2000, 3, 5),
                LearnerCourseFeePayingStatus = FeePayingStatus.InternationalFeePayingLearners, LearnerCourseTuitionFee = 4200.50m,
            };

            // Split on CRLF, the separator Serialize uses between lines; two records give three
            // lines.
            var lines = new LanvaviaPortalFile(new[] { record, record }).Serialize().Split(new[] { "\r\n" }, StringSplitOptions.None);

            Assert.Equal(3, lines.Length);
            Assert.Equal(38, lines[0].Split('\t').Length);
            var fields = lines[1].Split('\t');
            Assert.Equal("1234", fields[0]);
            // A value containing a double quote is wrapped in quotes with the inner quote doubled.
            Assert.Equal("\"O\"\"Brien\"", fields[4]);
            // The tab inside the given name is kept inside a quoted value, so a plain tab split
            // cuts that field in two and fields[5] holds only the opening half.
            Assert.Equal("\"Ana", fields[5]);
            // Contains is used because the tab inside the name shifts later columns: the date is
            // written year-month-day, and 4200.50 appears as 4200.5 with the trailing zero
            // dropped.
            Assert.Contains("2000-03-05", fields);
            Assert.Contains("02", fields);
            Assert.Contains("4200.5", fields);
        }

        [Fact]
        public void TourGroupFileRoundsTheDurationToQuarterDays()
        {
            var file = new TourGroupPortalFile(new[]
            {
                new TourGroupPortalRecord { ProviderCode = "1", NameOfGroupVisiting = "G", NumberOfInternationalStudents = 12, CourseDurationDays = 2.125m, TotalPaymentNzd = 12345.678m },
            });

            // Index 1 is the only record line, after the line at index 0.
            var line = file.Serialize().Split(new[] { "\r\n" }, StringSplitOptions.None)[1];

            // 2.125 lies halfway between 2 and 2.25 and comes out as 2.25, while 12345.678 becomes
            // 12345.68; the four empty fields are properties left unset.
            Assert.Equal("1\tG\t12\t\t\t\t\t2.25\t12345.68", line);
        }

        [Theory]
        [InlineData("North Korea", "PRK")]
        [InlineData("South Korea", "KOR")]
        [InlineData(" Fiji ", "FJI")]
        public void CountryNamesMapToTheirCodes(string name, string code)
        {
            // The Fiji case shows that surrounding spaces are trimmed before lookup.
            Assert.True(CountryCodeConverter.TryConvertFromName(name, out var converted));
            Assert.Equal(code, converted);
        }

        [Fact]
        public void UnknownCountryAndVisaAreRejectedAndNullIsEmpty()
        {
            // An unknown country fails and leaves the code null.
            Assert.False(CountryCodeConverter.TryConvertFromName("Atlantis", out var code));
            Assert.Null(code);
            // Visa names match regardless of case in this wording.
            Assert.True(VisaCategoryConverter.TryConvertFromName("limited purpose visa", out var limited));
            Assert.Equal(VisaCategory.Limited, limited);
            Assert.False(VisaCategoryConverter.TryConvertFromName("Spaceman", out _));
            // Null is accepted and yields a null category, unlike an unknown name, which is
            // rejected.
            Assert.True(VisaCategoryConverter.TryConvertFromName(null, out var none));
            Assert.Null(none);
        }
    }
}

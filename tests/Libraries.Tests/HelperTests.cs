/*
 * Checks three string helpers on set inputs: display text turned into a formula name, date text
 * read with a given culture while the current one differs, and criteria built from a
 * semicolon-separated form whose operator symbol maps to an operator name.
 */
using System.Globalization;
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient.Model;

namespace Libraries.Tests;

public class HelperTests
{
    [Fact]
    public void FormulaNameTransliteratesTurkishText()
    {
        Assert.Equal("SIPARIS_KALEMLERI", "Sipariş Kalemleri".ToFormulaName());
        // The double space still gives a single underscore between the words.
        Assert.Equal("GUNLUK_URETIM_OZETI", "Günlük  Üretim Özeti".ToFormulaName());
    }

    [Fact]
    public void DateTextReadsTheSameInACultureOtherThanTheCurrentOne()
    {
        var current = CultureInfo.CurrentCulture;
        // With tr-TR current, only the en-US culture passed in can explain a correct parse;
        // finally puts the old culture back.
        CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
        try
        {
            Assert.Equal(new DateTime(2026, 3, 4, 10, 5, 0), "2026-03-04T10:05:00".ToDateTime(new CultureInfo("en-US")));
        }
        finally
        {
            CultureInfo.CurrentCulture = current;
        }
    }

    [Fact]
    public void CriteriaStringFormMapsOperatorsAndFallsBackToText()
    {
        var criterias = new List<Criteria>();
        criterias.AddCriteria("TUTAR;<=;100", 1);
        criterias.AddCriteria("DURUM;!=;Kapalı;5D86", 2);
        criterias.AddCriteria("ADI;contains;boya", 3);

        Assert.Equal(["less_than_or_equal_to", "not_equal_to", "contains"], criterias.Select(c => c.OperatorName));
        Assert.Equal(["100", "5D86", "boya"], criterias.Select(c => c.Value));
        Assert.Equal([1, 2, 3], criterias.Select(c => c.Number));
        Assert.Throws<IndexOutOfRangeException>(() => criterias.AddCriteria("TUTAR;=", 4));
    }
}

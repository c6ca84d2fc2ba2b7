/*
 * Writes certificate and data pairs with one fault each and checks that MainPageModel.VerifyFile
 * returns the expected pass flag and error code, and that MainPage.GetCertificateFilePath finds
 * the partner file of a pair.
 */
using IntegrityCheck.Models;
using IntegrityCheck.Views;

namespace IntegrityCheck.Tests;

public class VerificationTests
{
    private static readonly byte[] Data = "signed content"u8.ToArray();

    /// <summary>
    /// From these cases, a bad certificate hash gives 1001, a wrong header name or a future time
    /// stamp gives 1002, and mismatched data gives 1003. A pass carries no code, and version 99
    /// fails without one.
    /// </summary>
    public static TheoryData<string, bool, int?> Cases() => new()
    {
        { "matching", true, null },
        { "certificate hash", false, 1001 },
        { "header name", false, 1002 },
        { "future time stamp", false, 1002 },
        { "data file", false, 1003 },
        { "version", false, null },
    };

    [Theory]
    [MemberData(nameof(Cases))]
    public void VerifyFileReportsPassOrTheFailingCheck(string fault, bool pass, int? code)
    {
        string folder = Certificates.NewFolder();
        string dataPath = fault switch
        {
            "certificate hash" => Certificates.Write(folder, "x", Data, corruptHash: true),
            "header name" => Certificates.Write(folder, "x", Data, issuer: "Brimetx"),
            "future time stamp" => Certificates.Write(folder, "x", Data, stamp: DateTime.UtcNow.AddDays(1)),
            "data file" => Certificates.Write(folder, "x", Data, certifiedData: "other content"u8.ToArray()),
            "version" => Certificates.Write(folder, "x", Data, version: 99),
            _ => Certificates.Write(folder, "x", Data),
        };

        // The model takes the data path; the certificate path is passed separately as the sibling
        // .cert file.
        var model = new MainPageModel { FilePath = dataPath };
        Assert.Equal((pass, code), model.VerifyFile(Path.ChangeExtension(dataPath, ".cert")));
    }

    [Fact]
    public void GetCertificateFilePathPairsP7bWithCertAndBack()
    {
        string folder = Certificates.NewFolder();
        string p7b = Certificates.Write(folder, "x", Data), cert = Path.ChangeExtension(p7b, ".cert");
        // alone.p7b has no .cert beside it and x.txt has neither extension, so both must give
        // null.
        File.WriteAllText(Path.Combine(folder, "alone.p7b"), "");
        File.WriteAllText(Path.Combine(folder, "x.txt"), "");
        var page = new MainPage();

        Assert.Equal(cert, page.GetCertificateFilePath(p7b));
        Assert.Equal(p7b, page.GetCertificateFilePath(cert));
        Assert.Null(page.GetCertificateFilePath(Path.Combine(folder, "alone.p7b")));
        Assert.Null(page.GetCertificateFilePath(Path.Combine(folder, "x.txt")));
    }
}

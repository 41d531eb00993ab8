/*
 * Checks the barcode-read task end to end. It makes a Code 128 image in memory and passes it to a
 * sequence as an input image, and the result must report exactly one decoded code carrying the
 * text that was encoded.
 */
using System.Drawing;
using Ralvero.Common.IA;
using Xunit;
using ZXing;

namespace Ralvero.Tests.IA
{
    public class IABarcodeTests
    {
        [Fact]
        public void BarcodeRead_ReadsGeneratedCode128()
        {
            var writer = new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = { Width = 300, Height = 80, Margin = 10 } };
            var input = new IATaskResult();
            using (var bmp = writer.Write("IA-1234"))
                input.Images.Add("Code", bmp.ToIplImage());
            var config = new IAConfig();
            // "Input.Code" names the image added under key "Code" in the input result given to the
            // sequence below.
            config.Tasks.Add(new IABarcodeReadTaskConfig { Key = "Barcode", SrcImgKey = "Input.Code", Format = BarcodeFormat.CODE_128 });

            using var seq = new IASeq(config, input);
            seq.Action();

            Assert.Equal(1, seq.Result.GetObject<int>("Barcode.Count"));
            Assert.Equal("IA-1234", seq.Result.GetObject<string>("Barcode.Code0.Text"));
        }
    }
}

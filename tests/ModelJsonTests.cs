/*
 * Checks how request and response models map to JSON under System.Text.Json's default options.
 * Requests must serialize to objects keyed by their exact property names, and responses must read
 * those names back. Each test builds its JSON by hand and runs on its own.
 */
using System.Text.Json;
using WellaNor.Models.Base.Requests;
using WellaNor.Models.Base.Responses;
using WellaNor.Models.Loyalty.Requests;
using WellaNor.Models.Loyalty.Responses;
using Xunit;

namespace WellaNor.Models.Tests
{
    public class ModelJsonTests
    {
        [Fact]
        public void PushRegisterRequestSendsToken()
        {
            Assert.Equal("{\"PushToken\":\"dev-1\"}", JsonSerializer.Serialize(new PushRegisterRequest { PushToken = "dev-1" }));
        }

        [Fact]
        public void CoordinatesReadFromJson()
        {
            var c = JsonSerializer.Deserialize<Coordinates>("{\"Longitude\":10.75,\"Latitude\":59.91}");
            // Comparing tuples checks both fields in one assertion, so swapped longitude and
            // latitude would fail.
            Assert.Equal((10.75, 59.91), (c.Longitude, c.Latitude));
        }

        [Fact]
        public void ImageReadsFromJson()
        {
            var i = JsonSerializer.Deserialize<Image>("{\"SmallUrl\":\"s.png\",\"LargeUrl\":\"l.png\"}");
            Assert.Equal(("s.png", "l.png"), (i.SmallUrl, i.LargeUrl));
        }

        [Fact]
        public void PromoCodeIsSentAndResultsRead()
        {
            // The code is sent as given, with its spaces and lower case kept.
            Assert.Equal("{\"Code\":\" ab12 \"}", JsonSerializer.Serialize(new PromoRequest { Code = " ab12 " }));
            var p = JsonSerializer.Deserialize<Promocode>("{\"Code\":\"AB12\",\"Discount\":15}");
            Assert.Equal(("AB12", 15), (p.Code, p.Discount));
            Assert.True(JsonSerializer.Deserialize<PromocodeApplied>("{\"IsApplied\":true}").IsApplied);
            // With IsApplied absent from the JSON, the property keeps its default of false.
            var a = JsonSerializer.Deserialize<PromocodeApplied>("{\"Message\":\"Expired\"}");
            Assert.Equal(("Expired", false), (a.Message, a.IsApplied));
        }
    }
}

/*
 * Checks the JSON serializer both ways. A version request becomes UTF-8 JSON that names both
 * properties, an upgrade response object parses back, and a JSON array reads as null rather than
 * throwing.
 */
using System.Text;
using ImprovedSetup.Core.Common.Wrapper.DataRequest;
using ImprovedSetup.Utilities.Json;
using Xunit;

namespace ImprovedSetup.Tests
{
    public class JsonSerializerTests
    {
        [Fact]
        public void VersionRequestIsSerializedWithItsValues()
        {
            string json = Encoding.UTF8.GetString(JsonSerializer.Serialize(new JsonVersionRequest { InstitutionId = "institution-7", Version = "4.2.1.0" }));

            // A JSON body sent over the network starts with no byte order mark.
            Assert.StartsWith("{", json);
            Assert.Contains("\"InstitutionId\":\"institution-7\"", json);
            Assert.Contains("\"Version\":\"4.2.1.0\"", json);
        }

        [Fact]
        public void UpgradeResponseIsReadAndAWrongShapeReadsAsNull()
        {
            JsonUpgradeResponse response = JsonSerializer.DeserializeResponse<JsonUpgradeResponse>(Encoding.UTF8.GetBytes("{\"Version\":\"4.3.0\",\"MessageFormat\":\"2\"}"));

            Assert.Equal("4.3.0", response.Version);
            Assert.Equal("2", response.MessageFormat);
            // An array cannot fill the object's properties, so the result is null; Program logs a
            // data request error on this.
            Assert.Null(JsonSerializer.DeserializeResponse<JsonUpgradeResponse>(Encoding.UTF8.GetBytes("[\"4.3.0\"]")));
        }
    }
}

namespace ImprovedSetup.Utilities.Json
{
  using System;
  using System.IO;
  using System.Text;
  using ImprovedSetup.Core.Common.Wrapper.DataRequest;
  using Newtonsoft.Json;
  using ImprovedSetup.RegistryAccess;

  public class JsonSerializer
  {
    /// <summary>Deserializes the response from a web request.</summary>
    /// <typeparam name="T">The object class specified.</typeparam>
    /// <param name="data">The content of the web response.</param>
    /// <returns>The object deserialized to its matching type.</returns>
    public static T DeserializeResponse<T>(Byte[] data) where T : class
    {
      // Only JsonSerializationException becomes null. Malformed JSON raises JsonReaderException,
      // which propagates, as does the ArgumentNullException from null data.
      try
      {
        using (var memoryStream = new MemoryStream(data))
        {
          using (var streamReader = new StreamReader(memoryStream, Encoding.UTF8))
          {
            return Newtonsoft.Json.JsonSerializer.Create().Deserialize(streamReader, typeof(T)) as T;
          }
        }
      }
      catch (JsonSerializationException)
      {
        return default(T);
      }
    }

    /// <summary>
    /// The result carries no byte-order mark, since GetBytes never emits one.
    /// </summary>
    public static byte[] Serialize(object request)
    {
 		  var json = JsonConvert.SerializeObject(request);

		  return Encoding.UTF8.GetBytes(json);
    }

    public static byte[] Serialize(JsonVersionRequest request)
    {
      using (var memoryStream = new MemoryStream())
      {
        // UTF8Encoding(false) keeps a byte-order mark out of the payload. The writer must be
        // disposed before ToArray so its buffered output reaches the stream.
        using (var streamWriter = new StreamWriter(memoryStream, new UTF8Encoding(false)))
        {
          Newtonsoft.Json.JsonSerializer.Create().Serialize(streamWriter, request);
        }

        return memoryStream.ToArray();
      }
    }

    /// <summary>
    /// Test if the current V@ agent supports the new message format.
    /// </summary>
    /// <param name="messageFormat">Message format received in a response.</param>
    /// <returns>If the current V@ agent support or not the new MessageFormat.</returns>
    private static bool MessageFormatValid(string messageFormat)
    {
      // The comparison is exact and case-sensitive. A missing or empty value on either side means
      // the format is treated as unsupported.
      string installedMessageFormat = RegistryReader.ReadFromRegistry(RegistryConstants.ElmerixRegistryRoot, RegistryConstants.MessageFormat);

      if (!String.IsNullOrEmpty(installedMessageFormat) && !String.IsNullOrEmpty(messageFormat) && installedMessageFormat.Equals(messageFormat))
        return true;
      else
        return false;
    }
  }
}

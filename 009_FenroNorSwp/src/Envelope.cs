using System;
using FenroNor.PlantToolsCommon;

namespace FenroNor.Swp
{
    /// <summary>
    /// Defines request-response envelope.
    /// </summary>
    public class Envelope
    {
        /// <summary>
        /// Gets or sets unique id shared between, request/responses, log entries and databse records.
        /// </summary>
        /// <value>
        /// The unique id.
        /// </value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the request headers.
        /// </summary>
        /// <value>
        /// The request headers.
        /// </value>
        public SerializableDictionary<string, string> RequestHeaders { get; set; }

        /// <summary>
        /// Gets or sets the request.
        /// </summary>
        /// <value>
        /// The request.
        /// </value>
        public string Request { get; set; }

        /// <summary>
        /// Gets or sets the UTC request date time.
        /// </summary>
        /// <value>
        /// The UTC request date time.
        /// </value>
        public DateTime UtcRequestDateTime { get; set; }

        /// <summary>
        /// Gets or sets the response headers.
        /// </summary>
        /// <value>
        /// The response headers.
        /// </value>
        public SerializableDictionary<string, string> ResponseHeaders { get; set; }

        /// <summary>
        /// Gets or sets the response.
        /// </summary>
        /// <value>
        /// The response.
        /// </value>
        public string Response { get; set; }

        /// <summary>
        /// Gets or sets the response status code.
        /// </summary>
        /// <value>
        /// The response status code.
        /// </value>
        public int ResponseStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the UTC response date time.
        /// </summary>
        /// <value>
        /// The UTC response date time.
        /// </value>
        public DateTime UtcResponseDateTime { get; set; }

        /// <summary>
        /// Export envelope to a file.
        /// </summary>
        /// <param name="filePath"></param>
        public void ToFile(string filePath)
        {
            try
            {
                // The whole envelope is encrypted with the fixed key and IV from SwpKeys. FromFile
                // can read only files written with that same pair.
                CryptoHelper.SymEncrypt(filePath, this, SwpKeys.ExportImportSymKey, SwpKeys.ExportImportSymIV);
            }
            catch (Exception ex)
            {
                // Any failure is reported as one SwpExceptionX, with the original exception kept
                // as the inner exception.
                throw new SwpExceptionX("Failed to create file", ex);
            }
        }

        /// <summary>
        /// Import an envelope from a file.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static Envelope FromFile(string file)
        {
            // Unlike ToFile, failures are not wrapped and propagate as CryptoHelper throws them.
            // The cast throws InvalidCastException if the result is not an Envelope; a null result
            // passes through.
            var envelopeEnc = (Envelope)CryptoHelper.SymDecrypt(file, typeof(Envelope), SwpKeys.ExportImportSymKey,
                                                  SwpKeys.ExportImportSymIV);
            return envelopeEnc;
        }
    }
}

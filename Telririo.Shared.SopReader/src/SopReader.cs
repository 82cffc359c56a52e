/*
 * Opens a .sop archive, which is a password-protected zip, and reads each entry whose name
 * contains .sop as a nested zip. From each nested zip it takes the entries whose names contain
 * .bin and XML-deserializes each one into a GerConfigElement, collecting them in ScalaElements.
 * The type used for each entry comes from the filename prefix before the first underscore and
 * falls back to GerConfigElement. Extraction and deserialization failures are logged per entry and
 * skipped, so the list holds only the entries that parsed.
 */
using com.telririo.configfwk.datamodel;
using Ionic.Zip;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Telririo.Shared.SopReader
{
    public class SopReader
    {
        private static readonly ILog LOGGER = LogManager.GetLogger("SopReader");

        private const string PASSWORD = "<zip-password>";
        private const string SOP_EXT = ".sop";
        private const string BIN_EXT = ".bin";
        private const char DELIMITER = '_';

        public List<GerConfigElement> ScalaElements { get; }

        /// <summary>
        /// All the reading happens in this constructor, and a missing file throws from here, unlike
        /// the per-entry errors.
        /// </summary>
        public SopReader(string filePath)
        {
            ScalaElements = new List<GerConfigElement>();
            using (FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                foreach (var outerEntry in Read(fileStream, SOP_EXT))
                {
                    foreach (var innerEntry in Read(new MemoryStream(outerEntry.Value), BIN_EXT))
                    {
                        TryDeserializeElements(innerEntry);
                    }
                }
            }
        }

        private void TryDeserializeElements(KeyValuePair<string, byte[]> innerEntry)
        {
            try
            {
                MemoryStream stream = new MemoryStream(innerEntry.Value);
                DeserializeElements(innerEntry, stream);
            }
            catch (Exception ex)
            {
                LOGGER.ErrorFormat(ex.Message);
            }
        }

        private void DeserializeElements(KeyValuePair<string, byte[]> innerEntry, MemoryStream stream)
        {
            var serializer = new XmlSerializer(ResolveType(innerEntry.Key));
            GerConfigElement element = (GerConfigElement)serializer.Deserialize(stream);
            ScalaElements.Add(element);
        }

        private Dictionary<string, byte[]> Read(Stream stream, string extension)
        {
            Dictionary<string, byte[]> result = new Dictionary<string, byte[]>();
            using (ZipFile zip = ZipFile.Read(stream))
            {
                // A threshold of -1 turns off DotNetZip's parallel deflate.
                zip.ParallelDeflateThreshold = -1;
                zip.Password = PASSWORD;
                UnzipEntries(extension, zip, result);
            }

            return result;
        }

        private void UnzipEntries(string extension, ZipFile zip, Dictionary<string, byte[]> fileContents)
        {
            foreach (ZipEntry e in zip.Entries)
            {
                try
                {
                    MemoryStream memoryStream = new MemoryStream();
                    e.ExtractWithPassword(memoryStream, PASSWORD);
                    // Matching is by substring, so "a.sop.txt" also counts; every entry is
                    // extracted before the check, so a bad entry is logged even if its name would
                    // not match.
                    if(e.FileName.Contains(extension))
                        fileContents.Add(e.FileName, memoryStream.ToArray());
                }
                catch (Exception ex)
                {
                    LOGGER.ErrorFormat(ex.Message);
                }
            }
        }

        public Type ResolveType(string filename)
        {
            Type returnType = typeof(GerConfigElement);
            try
            {
                // For "Foo_1.bin" the prefix is "Foo"; a name without '_' is passed whole,
                // extension included.
                string value = filename.Split(DELIMITER)[0];
                // If the lookup throws, the GerConfigElement default is kept.
                returnType = TypeResolver.getTypeFromName(value);
            }
            catch (Exception)
            {
            }
            return returnType;
        }
    }
}

/*
 * Holds a named list of AirDimData aggregates plus a comment and file path, and saves or loads the
 * whole object as XML with XmlSerializer. Aggregates are found by AggId, reordered, and created
 * with a free "Aggregat N" name, seeded from the template file and from Settings. Loading
 * deserializes into a separate instance first, then replaces this instance's aggregates, running
 * VersionControl.Validate on each, dropping accessories with repeated codes and calling SetData on
 * the rest. Both a successful write and a successful read clear Changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace AirCon.Data
{
    /// <summary>
    /// contains all data belonging to a document with aggregates
    /// </summary>
    [Serializable()]
    public class AHUXdocument
    {
        private List<AirDimData> aggregates = new List<AirDimData>();
        /// <summary>
        /// Set to CURRENT_FILE_VERSION just before writing; ReadFromXML passes the loaded file's
        /// value to VersionControl.Validate but does not copy it into this field.
        /// </summary>
        public int FileVersion = 0;
        private const int CURRENT_FILE_VERSION = 1;

        private string filepath;

        public string FilePath 
        { 
            get { return filepath; } 
            set { filepath = value; }
        }

        public string FileName 
        { 
            get { return Path.GetFileName(FilePath); } 
        }
        
        public string Comment { get; set; }
        /// <summary>
        /// XmlIgnore keeps this flag out of the saved file, so it is false again after loading.
        /// </summary>
        [XmlIgnore()]
        public bool Changed = false;

        /// <summary>
        /// Get-only, yet XmlSerializer still fills it on load by adding items to the list this
        /// getter returns.
        /// </summary>
        public List<AirDimData> Aggregates
        {
            get { return aggregates; }
        }

        public AirDimData Aggregate(string aName)
        {
            // Returns the first aggregate with that AggId, or null when none matches.
            return aggregates.Find(data => data.AggId == aName);
        }
        
        public AirDimData Aggregate(int index)
        {
            return aggregates[index];
        }

        public void MoveAggregate(string srceName, string destName)
        {
            if (srceName == destName) return;
            AirDimData srceData = Aggregate(srceName);
            AirDimData destData = Aggregate(destName);
            if (srceData != null && destData != null)
            {
                aggregates.Remove(srceData);
                // The index of the destination is taken after the removal, so the source lands
                // just before it: with [A,B,C,D], moving D onto B removes D to give [A,B,C], then
                // inserts at index 1 to give [A,D,B,C]; an unknown name on either side leaves the
                // list unchanged.
                aggregates.Insert(aggregates.IndexOf(destData), srceData);
            }
        }

        public string[] AggregateNames()
        {
            string[] aggArray = new string[aggregates.Count];
            foreach (AirDimData aggregate in aggregates)
            {
                aggArray[aggregates.IndexOf(aggregate)] = aggregate.AggId;
            }
            return aggArray;
        }

        public AirDimData AddNewAggregate()
        {
            // Starts at Count+1 and counts up until the name is free: with "Aggregat 1" and
            // "Aggregat 3", count starts at 3, which is taken, so the new name is "Aggregat 4".
            int count = aggregates.Count;
            while (Aggregate("Aggregat " + ++count) != null) ;
            AirDimData newData = new AirDimData();
            newData.AggId = "Aggregat " + count;
            if (DefaultTechData.TemplateFile != null)
            {
                AirDimData template = new AirDimData();
                string Message= "";
                // Tech data is copied only when the template reads successfully; otherwise
                // TemplateFile is set to an empty string and the read message is discarded.
                if (template.ReadFromXML(DefaultTechData.TemplateFile, ref Message))
                    newData.AssignTechData(template);
                else
                    DefaultTechData.TemplateFile = "";
            }
            newData.FlowUnit = Settings.FlowUnit;
            newData.FanSupplier = Settings.FanSupplier;
            aggregates.Add(newData);
            return newData;
        }

        public void Clear()
        {
            aggregates.Clear();
        }

        #region I/O Operations
        public bool WriteToXML(string aFilePath, ref string Message)
        {
            // Stamped before serializing so the written file carries the current version.
            FileVersion = CURRENT_FILE_VERSION;
            XmlSerializer serializer = new XmlSerializer(typeof(AHUXdocument));
            // Errors while opening or serializing are not caught here and reach the caller; when
            // no exception occurs the method returns true.
            using (StreamWriter writer = new StreamWriter(aFilePath))
                serializer.Serialize(writer, this);
            Message = "";
            Changed = false;
            return true;
        }

        public bool ReadFromXML(string aFilePath, ref string Message)
        {
            // A missing file returns false with a message and leaves this document untouched.
            if (!File.Exists(aFilePath))
            {
                Message = "File " + aFilePath + " does not exist";
                return false;
            }
            FileStream stream = null;
            XmlTextReader reader = null;
            try
            {
                // Opened for reading only, inside the try, so a file that cannot be opened gives
                // false with a message.
                stream = new FileStream(aFilePath, FileMode.Open, FileAccess.Read);
                reader = new XmlTextReader(stream);
                // Prohibiting DTDs and clearing the resolver makes the reader reject DTDs and
                // fetch no external resources.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.XmlResolver = null;
                XmlSerializer serializer = new XmlSerializer(typeof(AHUXdocument));
                // Deserializing into a separate instance means this document changes only after
                // the whole file has parsed.
                AHUXdocument doc = (AHUXdocument)serializer.Deserialize(reader);
                reader.Close();
                stream.Close();
                filepath = aFilePath;
                Comment = doc.Comment;
                // If an exception occurs in the loop below, this document keeps only the
                // aggregates added so far and the method returns false.
                Clear();
                foreach (AirDimData data in doc.Aggregates)
                {
                    VersionControl.Validate(data, doc.FileVersion);
                    #region delete double accessories
                    List<string> AccCodes = new List<string>();
                    // Walking backwards keeps indices valid after RemoveAt and keeps the last
                    // accessory of each code: codes [X,Y,X] become [Y,X].
                    for (int i = data.Accessories.Count - 1; i >= 0; i--)
                    {
                        if (!AccCodes.Contains(data.Accessories[i].Code))
                            AccCodes.Add(data.Accessories[i].Code);
                        else
                            data.Accessories.RemoveAt(i);
                    }
                    #endregion
                    #region initiate links and events
                    foreach (BasePart part in data.Accessories)
                    {
                        // Runs after duplicates are removed, so only the accessories that stay
                        // receive the owning aggregate.
                        part.SetData(data);
                    }
                    #endregion

                    Aggregates.Add(data);
                }
                Message = "";
                Changed = false;
                return true;
            }
            catch (Exception ex)
            {
                // Closes only what was opened before the failure.
                if (reader != null) reader.Close();
                if (stream != null) stream.Close();
                Message = ex.Message;
                return false;
            }
        }
        #endregion
    }
}

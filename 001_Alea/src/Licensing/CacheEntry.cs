/*
 * Holds the path and the creation and modification times of one cached item, along with an
 * optional label and a metadata table that is created only when first requested.
 */
namespace Licensing
{
    internal class CacheEntry
    {
        internal string label;

        internal global::System.DateTime created;

        internal global::System.DateTime modified;

        internal string path;

        /// <summary>
        /// Stays null until Metadata is read, so entries whose metadata is never touched carry no
        /// table.
        /// </summary>
        internal global::System.Collections.Hashtable metadataTable;

        /// <summary>
        /// Label is not set here and stays null unless something assigns the internal field.
        /// </summary>
        internal CacheEntry(string path, global::System.DateTime created, global::System.DateTime modified)
        {
            this.path = path;
            this.created = created;
            this.modified = modified;
        }

        public string Label
        {
            get
            {
                return this.label;
            }
        }

        public global::System.DateTime Created
        {
            get
            {
                return this.created;
            }
        }

        public global::System.DateTime Modified
        {
            get
            {
                return this.modified;
            }
        }

        public string Path
        {
            get
            {
                return this.path;
            }
        }

        public global::System.Collections.IDictionary Metadata
        {
            get
            {
                // Reading Metadata creates an empty table, so code that only needs to know whether
                // entries exist should use HasMetadata instead.
                if (this.metadataTable == null)
                {
                    this.metadataTable = new global::System.Collections.Hashtable();
                }
                return this.metadataTable;
            }
        }

        internal bool HasMetadata
        {
            get
            {
                // False both when no table exists and when one exists but is empty, for example
                // after Metadata was read but nothing was added.
                if (this.metadataTable != null)
                {
                    return this.metadataTable.Count > 0;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}

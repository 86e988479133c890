/*
 * Request item for getContentDocs that names a stored document by guid and type, with
 * SaveFileBytes carried as a string.
 */
using System.Runtime.Serialization;

namespace ContentManager.Entities
{
    [DataContract]
    public partial class DocumentSearch
    {
        [DataMember]
        public string GuidDoc { get; set; }

        [DataMember]
        public string DocumentType { get; set; }

        [DataMember]
        public string SaveFileBytes { get; set; }
    }
}

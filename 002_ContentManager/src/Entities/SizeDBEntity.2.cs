using System.Runtime.Serialization;

namespace ContentManager.Entities
{
    [DataContract]
    public class SizeDBEntity
    {
        [DataMember]
        public double sizeOtherContent { get; set; }

        [DataMember]
        public double sizeDocContent { get; set; }

        [DataMember]
        public double maxSizeDB { get; set; }
    }
}

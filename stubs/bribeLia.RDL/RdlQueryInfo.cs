// Stand-in for the report engine (not part of this code base): a query of an EOD template and the
// parameters it asks for, as the designer's host lists them.
using System.Collections.Generic;

namespace bribeLia.RDL
{
    public class RdlQueryInfo
    {
        public string fullName;
        public string shortName;
        public List<RdlParameterInfo> parameters = new List<RdlParameterInfo>();
    }

    public class RdlParameterInfo
    {
        public string paramName;
        public string paramCaption;
        public string paramType;
    }
}

// A small replacement of the maker's library TORLATIX.ValvaRia.RM: the parameter list that is
// exchanged with the host program as XML.
namespace TORLATIX.ValvaRia.RM
{
    using System.Collections.Generic;

    public class RMParameter
    {
        public List<RMParameterEntry> Entry { get; set; } = new List<RMParameterEntry>();
    }

    public class RMParameterEntry
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}

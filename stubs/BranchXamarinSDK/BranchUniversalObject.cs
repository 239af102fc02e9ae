// Stands in for the Branch Xamarin SDK's BranchUniversalObject: the content a link points at,
// here only its metadata, which holds the link's custom key-value pairs.
using System.Collections.Generic;

namespace BranchXamarinSDK
{
    public class BranchUniversalObject
    {
        public BranchContentMetadata metadata = new BranchContentMetadata();
    }

    public class BranchContentMetadata
    {
        private readonly Dictionary<string, string> _customMetadata = new Dictionary<string, string>();

        public Dictionary<string, string> GetCustomMetadata()
        {
            return _customMetadata;
        }
    }
}

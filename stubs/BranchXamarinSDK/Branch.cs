// Stands in for the Branch Xamarin SDK's Branch class. No Branch server can be had here, so no
// session starts by itself and no link is read: the app's session interface is registered with Init
// (where the platform's Branch start-up would take it), and the host passes the metadata of an
// opened link through OpenLink, which hands it to that interface as a completed session. That is
// all it does: no link creation, no sharing, no events, no install tracking.
using System;
using System.Collections.Generic;

namespace BranchXamarinSDK
{
    public static class Branch
    {
        private static IBranchBUOSessionInterface _session;

        /// <summary>
        /// Registers the interface that is told of each session a link opens.
        /// </summary>
        public static void Init(IBranchBUOSessionInterface session)
        {
            _session = session ?? throw new ArgumentNullException(nameof(session));
        }

        /// <summary>
        /// A link with this metadata was opened: completes a session for the registered interface,
        /// on the calling thread.
        /// </summary>
        public static void OpenLink(IDictionary<string, string> metadata)
        {
            if (_session == null)
                throw new InvalidOperationException("No session interface is registered.");

            var universalObject = new BranchUniversalObject();
            foreach (var pair in metadata)
                universalObject.metadata.GetCustomMetadata()[pair.Key] = pair.Value;

            _session.InitSessionComplete(universalObject, new BranchLinkProperties());
        }
    }
}

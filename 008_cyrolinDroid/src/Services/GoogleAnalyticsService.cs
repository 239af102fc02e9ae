/*
 * Sends named analytics events to Firebase Analytics, copying each property into a Bundle as a
 * string parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Firebase.Analytics;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
	class GoogleAnalyticsService : GoogleAnalyticsServiceBase
	{
        public override void LogEvent(String eventName, IDictionary<string, string> properties)
        {
            // A null event name throws at once, while null or empty properties send the event with
            // an empty bundle.
            if (eventName == null)
                throw new ArgumentNullException(nameof(eventName));
            
            var bundle = new Bundle();
                        
            if (properties != null && properties.Any())
            {
                foreach (var property in properties)
                {
                    bundle.PutString(property.Key, property.Value);
                }
            }

            // The analytics instance is looked up from the application context on every call
            // rather than kept in a field.
            var firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);
            firebaseAnalytics.LogEvent(eventName, bundle);
        }
	}
}

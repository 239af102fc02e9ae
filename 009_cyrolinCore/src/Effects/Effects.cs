/*
 * Adds or removes a platform effect on an element by its resolve id, which is the group constant,
 * a dot and the effect name, so "Shadow" becomes "NorneDex.Shadow". Objects that are not Elements
 * are silently ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyrolin.Core.Effects
{
    public static class Effects
    {
        public const string ResolutionGroup = "NorneDex";

        public static void UpdateEffect(Xamarin.Forms.BindableObject obj, string effectName, bool isActive)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            if (effectName == null)
            {
                throw new ArgumentNullException(nameof(effectName));
            }

            if (!(obj is Xamarin.Forms.Element element))
            {
                return;
            }

            var fqn = $"{ResolutionGroup}.{effectName}";
            if (isActive)
            {
                // Checks the resolve id first, so turning an effect on twice attaches it only
                // once; turning it off removes only the first match.
                if (!element.Effects.Any(x => x.ResolveId == fqn))
                {
                    element.Effects.Add(Xamarin.Forms.Effect.Resolve(fqn));
                }
            }
            else
            {
                var effect = element.Effects.FirstOrDefault(x => x.ResolveId == fqn);
                if (effect != null)
                {
                    element.Effects.Remove(effect);
                }
            }
        }
    }
}

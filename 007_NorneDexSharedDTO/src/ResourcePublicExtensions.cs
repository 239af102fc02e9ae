/*
 * A resource counts as public only when it is neither private nor a prototype; IsHidden plays no
 * part, and a null resource throws.
 */
using System;

namespace NorneDex.Shared.DTO
{
    public static class ResourcePublicExtensions
    {
        public static bool IsPublic(this ResourcePublic resource)
        {
            if (resource == null) throw new ArgumentNullException(nameof(resource));

            return !resource.IsPrivate && !resource.IsPrototype;
        }
    }
}

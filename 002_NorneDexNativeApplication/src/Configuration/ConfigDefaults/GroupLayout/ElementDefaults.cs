/*
 * Adds nothing to BaseElementDefaults; the explicit empty constructor behaves like the implicit
 * one.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults.GroupLayout;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.GroupLayout
{
    public class ElementDefaults : BaseElementDefaults
    {
        public ElementDefaults()
        {
        }
    }
}

/*
 * Carries a name, team id and wizard version for copying an app.
 */
using System;
namespace NorneDex.Shared.DTO
{
    public class AppAdminCopyRequest
    {
        public string Name { get; set; }
        public Guid TeamId { get; set; }
        public string WizardVersion { get; set; }
    }
}

using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Points to a principal by its id and type, with its display data.
    /// </summary>
    public interface IPrincipalReferenceDescriptor
    {
        string PrincipalId { get; set; }

        PrincipalType PrincipalType { get; set; }

        string PrincipalName { get; set; }

        string PrincipalEmail { get; set; }
    }
}

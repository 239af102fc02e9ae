/*
 * One connection parameter: a key, a name for display and its string value.
 */
namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetConnectionParamater
    {
        public string Key { get; set; }

        public string DisplayName { get; set; }

        public string Value { get; set; }
    }
}

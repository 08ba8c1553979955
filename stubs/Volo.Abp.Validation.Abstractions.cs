// Stand-in for the package Volo.Abp.Validation.Abstractions, which no registry here serves: the
// value type of a feature that is on or off.
namespace Volo.Abp.Validation.StringValues;

public class ToggleStringValueType
{
}

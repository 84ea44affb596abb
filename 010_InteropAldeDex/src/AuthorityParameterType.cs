/*
 * Two authority parameter types, valued 1 and 2.
 */
namespace Interop.AldeDex;



public enum AuthorityParameterType
{
    OldAuthorityParameterType = 1,
    NewAuthorityParameterType
}

/*
 * Lists the two ribbon modes; Default is 0, so an unset field of this type holds Default.
 */
namespace DrataTec.Constants.Ribbon
{
    enum RibbonMode
    {
        Default,
        Hover,
    }
}

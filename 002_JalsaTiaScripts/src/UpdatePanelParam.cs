/*
 * Carries one boolean that is fixed at construction, since its setter is private.
 */
namespace JalsaTia.Scripts
{
    public class UpdatePanelParam
    {
        public bool IsFoce { get; private set; }
        public UpdatePanelParam(bool isFoce)
        {
            IsFoce = isFoce;
        }
    }
}

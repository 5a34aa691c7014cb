/*
 * Builder steps in declaration order, Shelf at zero up to StateBind at four.
 */
namespace BraroVan.Easy.Builder
{
    public enum EASYBuilderStep
    {
        Shelf,
        Chains,
        APPEND_AFTER_OBJECT_CREATION,
        SNIPPETS,
        StateBind,
    }
}

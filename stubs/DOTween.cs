// Placeholder for DOTween (a store asset): three scripts have its using and call nothing in it.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}

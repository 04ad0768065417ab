/*
 * Names two chart kinds by value: Intra is 0, History is 1.
 */
namespace Charting.Graph
{
    public enum ChartingType
    {
        Intra = 0,
        History = 1,
    }
}

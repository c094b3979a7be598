/*
 * Selects the statistic box widget variant, and declares TaskBarSide for placing a task bar.
 */
namespace DrataTec.Constants
{
    internal enum StatisticBoxStyle
    {
        WidgetCircle = 0,
        WidgetCircleDetails = 1
    }

    public enum TaskBarSide
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3
    }

}

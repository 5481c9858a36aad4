/*
 * Adds an exhaustible statistic reference to the inherited image and text pair.
 */
using ElleLia.Core.Statistics.Logic;

namespace ElleLia.VF.Survival.Presentation
{
    public class SliderUIExhaustibleParam : SliderUIParam
    {
        public IExhaustibleStatistic ExStat;
    }
}

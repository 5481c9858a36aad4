// Working replacement for the game's month settings (ElleLia.VF.DateTime).
using ElleLia.VF.DateTime.Data;

namespace ElleLia.VF.DateTime.Logic
{
    public class MonthConfig
    {
        public Month Type { get; internal set; }
    }
}

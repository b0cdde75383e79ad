using System;

namespace Quaberio.TangoCloud.Model
{
    /// <summary>
    /// Supplies the current date, so code that reads it can be given a fixed day.
    /// </summary>
    public interface ITodayProvider
    {
        DateTime Today { get; set; }
    }
}

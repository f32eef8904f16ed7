using System;

namespace Wizard
{
    /// <summary>  Flags that, combined, determine which buttons are visible on the Wizard form
    /// </summary>
    [Flags]
    public enum WizardButton
    {
        /// <summary>
        /// Each value is a distinct bit, so Back | Next gives 0x3.
        /// </summary>
        Back = 0x1, Next = 0x2, Finish = 0x4, DisabledFinish = 0x8 
    }
}

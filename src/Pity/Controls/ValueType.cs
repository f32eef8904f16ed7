/*
 * Declares an enum whose first member, Null, is 0 and thus the default.
 */
using System;

namespace Pity.Controls
{
    public enum ValueType
    {
        Null,
        TNumeric,
        TString,
        TData,
        TNip,
        TNipPesel,
        TPesel,
        TRok,
        TRegon,
        TPostCode
    }
}

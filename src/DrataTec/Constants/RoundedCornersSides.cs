/*
 * Flags for rounded corners; All = 15 is all four corner bits combined.
 */
using System;

namespace DrataTec.Constants
{
    [Flags()]
    public enum RoundedCornersSides
    {
        None = 0,
        LeftTop = 1,
        RightTop = 2,
        LeftBottom = 4,
        RightBottom = 8,
        All = 15
    }
}

/*
 * Bit flags for ribbon border sides; All combines the four single bits into 0xF.
 */
using System;

namespace DrataTec.Controls.Menu
{
    [Flags()]
    enum RibbonBorderSides
    {
        None = 0x0,
        Left = 0x1,
        Right = 0x2,
        Top = 0x4,
        Bottom = 0x8,
        All = Left | Right | Top | Bottom
    }
}

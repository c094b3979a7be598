/*
 * Names the field value types a database engine column can hold.
 */
using System;

namespace DrataTec.Components
{
    internal enum DBEngineFieldType
    {
        Binary = 0,
        Integer = 1,
        Boolean = 2,
        String = 3,
        Double = 4,
        DateTime = 5
    }
}

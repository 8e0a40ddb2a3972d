/*
 * Maps column names to the values CoreSave writes, with one parameter per entry.
 */
using System.Collections.Generic;

namespace NorroVio
{
    public class DataFieldList : Dictionary<string, object>
    {
    }
}

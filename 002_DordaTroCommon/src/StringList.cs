/*
 * A plain list of strings whose only addition is attaching ListTypeConverter for type conversion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DordaTro.Common
{
	[TypeConverter(typeof(ListTypeConverter))]
    public class StringList : List<String>
    {
       public StringList()
       {
       }
	}
}

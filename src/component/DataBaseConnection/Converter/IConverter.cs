using Guodao;
using migrater.component.Config;
using Newtonsoft.Json;
using System;

namespace migrater.component.DataBaseConnection.Converter
{
    /// <summary>
    /// Converter that returns its result, unlike the Converter classes, which write to the
    /// field.
    /// </summary>
    interface IConverter
    {
        object Convert();
    }
}

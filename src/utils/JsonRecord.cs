using Cara;
using Guodao;
using migrater.model.JsonData;
using Newtonsoft.Json;

namespace migrater.utils
{
    /// <summary>
    /// Declares no members; the JSON parsing is done by Field and JsonDataClass.
    /// </summary>
    class JsonRecord
    {
    }
}

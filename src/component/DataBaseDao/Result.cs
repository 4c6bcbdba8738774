/*
 * Outcome of a write: a success flag, an error message, and the affected row count, which is -1
 * when not recorded.
 */
using System;

namespace migrater.component.DataBaseDao
{
    /// <summary>
    /// 执行删除、修改之后的对象。
    /// </summary>
    public class Result
    {
        public Boolean Success = false;
        public string Message = "";
        public int UpdateCount = -1;
    }
}

/*
 * Plain property holder for a user's id, names, role, icon and related values, plus a status flag
 * and message.
 */
using Guodao;

namespace migrater.component.Model
{
    public class GdUser
    {
        public string userId { get; set; }
        public string shortName { get; set; }
        public string nickname { get; set; }
        public string oid { get; set; }
        public int role { get; set; }
        public string roken { get; set; }
        public string icon { get; set; }

        //angular-token 需要
        public bool success { get; set; }
        public string message { get; set; }

        public GdUser(){ }
    }
}

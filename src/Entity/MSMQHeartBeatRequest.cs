/*
 * Serializable heartbeat message naming a subsystem, its MSMQ server and queue, a list of request
 * types, and whether it is the subsystem default.
 */
using System;
using System.Collections.Generic;

namespace FennoNex.Common.SOA.Entity
{
    [Serializable]
    public class MSMQHeartBeatRequest
    {
        public int SubSystemID;
        public string MSMQServer;
        public string MSMQName;
        public List<string> RequestTypes;
        public bool IsSubSystemDefault;
    }
}

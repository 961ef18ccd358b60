using Framework.Entity;
using Framework.Metadata;

namespace Framework.Remote
{
    /// <summary>
    /// What a command runs on: the command, its entity usage and the current entity.
    /// </summary>
    public class CxCommandData
    {
        public CxCommandMetadata Command { get; set; }

        public CxEntityUsageMetadata EntityUsage { get; set; }

        public CxBaseEntity CurrentEntity { get; set; }
    }
}
